namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    partial class ucHome
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDescPanels = new System.Windows.Forms.Label();
            this.btnLoadPanels = new System.Windows.Forms.Button();
            this.lblPanels = new System.Windows.Forms.Label();
            this.lblDescBreakerAssetMap = new System.Windows.Forms.Label();
            this.btnLoadBreakerAssetMap = new System.Windows.Forms.Button();
            this.lblBreakerAssetMap = new System.Windows.Forms.Label();
            this.lblDescPowerstrips = new System.Windows.Forms.Label();
            this.lblDescReceptacles = new System.Windows.Forms.Label();
            this.lblDescPDU = new System.Windows.Forms.Label();
            this.btnLoadPowerstrips = new System.Windows.Forms.Button();
            this.btnLoadReceptacles = new System.Windows.Forms.Button();
            this.btnLoadPDU = new System.Windows.Forms.Button();
            this.lblPowerstrips = new System.Windows.Forms.Label();
            this.lblReceptacles = new System.Windows.Forms.Label();
            this.lblPDU = new System.Windows.Forms.Label();
            this.lblDescAssetToAssetMap = new System.Windows.Forms.Label();
            this.btnLoadAssetToAssetMap = new System.Windows.Forms.Button();
            this.lblAssetToAssetMap = new System.Windows.Forms.Label();
            this.lblBreakerDesc = new System.Windows.Forms.Label();
            this.btnLoadBreakers = new System.Windows.Forms.Button();
            this.lblBreaker = new System.Windows.Forms.Label();
            this.lblUtil = new System.Windows.Forms.Label();
            this.btnLoadUtil = new System.Windows.Forms.Button();
            this.lblDescUtil = new System.Windows.Forms.Label();
            this.lblUps = new System.Windows.Forms.Label();
            this.btnLoadUps = new System.Windows.Forms.Button();
            this.lblDescUps = new System.Windows.Forms.Label();
            this.lblAuxiliary = new System.Windows.Forms.Label();
            this.btnLoadAuxiliary = new System.Windows.Forms.Button();
            this.lblDescAuxiliary = new System.Windows.Forms.Label();
            this.lblStaticSwitch = new System.Windows.Forms.Label();
            this.btnLoadStaticSwitch = new System.Windows.Forms.Button();
            this.lblDescStaticSwitch = new System.Windows.Forms.Label();
            this.lblDescPowerstripsOutletsNaming = new System.Windows.Forms.Label();
            this.btnLoadPowerstripsOutletsNaming = new System.Windows.Forms.Button();
            this.lblPowerstripsOutletsNaming = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(4, 26);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(127, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Power Import Sheets";
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(173, 21);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(76, 22);
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(173, 49);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(77, 23);
            this.btnHelp.TabIndex = 28;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 1);
            this.panel1.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(2, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "caltalia Power BDM";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(4, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "About caltalia Power BDM";
            // 
            // lblDescPanels
            // 
            this.lblDescPanels.AutoSize = true;
            this.lblDescPanels.Location = new System.Drawing.Point(9, 393);
            this.lblDescPanels.Name = "lblDescPanels";
            this.lblDescPanels.Size = new System.Drawing.Size(40, 13);
            this.lblDescPanels.TabIndex = 55;
            this.lblDescPanels.Text = "lblDesc";
            // 
            // btnLoadPanels
            // 
            this.btnLoadPanels.Location = new System.Drawing.Point(172, 380);
            this.btnLoadPanels.Name = "btnLoadPanels";
            this.btnLoadPanels.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPanels.TabIndex = 54;
            this.btnLoadPanels.Text = "Load";
            this.btnLoadPanels.UseVisualStyleBackColor = true;
            this.btnLoadPanels.Click += new System.EventHandler(this.btnLoadPanels_Click);
            // 
            // lblPanels
            // 
            this.lblPanels.AutoSize = true;
            this.lblPanels.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPanels.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPanels.Location = new System.Drawing.Point(4, 378);
            this.lblPanels.Name = "lblPanels";
            this.lblPanels.Size = new System.Drawing.Size(64, 13);
            this.lblPanels.TabIndex = 53;
            this.lblPanels.Text = "PDU Panel";
            // 
            // lblDescBreakerAssetMap
            // 
            this.lblDescBreakerAssetMap.AutoSize = true;
            this.lblDescBreakerAssetMap.Location = new System.Drawing.Point(9, 759);
            this.lblDescBreakerAssetMap.Name = "lblDescBreakerAssetMap";
            this.lblDescBreakerAssetMap.Size = new System.Drawing.Size(40, 13);
            this.lblDescBreakerAssetMap.TabIndex = 52;
            this.lblDescBreakerAssetMap.Text = "lblDesc";
            // 
            // btnLoadBreakerAssetMap
            // 
            this.btnLoadBreakerAssetMap.Location = new System.Drawing.Point(172, 746);
            this.btnLoadBreakerAssetMap.Name = "btnLoadBreakerAssetMap";
            this.btnLoadBreakerAssetMap.Size = new System.Drawing.Size(75, 23);
            this.btnLoadBreakerAssetMap.TabIndex = 51;
            this.btnLoadBreakerAssetMap.Text = "Load";
            this.btnLoadBreakerAssetMap.UseVisualStyleBackColor = true;
            this.btnLoadBreakerAssetMap.Click += new System.EventHandler(this.btnLoadBreakerAssetMap_Click);
            // 
            // lblBreakerAssetMap
            // 
            this.lblBreakerAssetMap.AutoSize = true;
            this.lblBreakerAssetMap.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBreakerAssetMap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblBreakerAssetMap.Location = new System.Drawing.Point(4, 744);
            this.lblBreakerAssetMap.Name = "lblBreakerAssetMap";
            this.lblBreakerAssetMap.Size = new System.Drawing.Size(130, 13);
            this.lblBreakerAssetMap.TabIndex = 50;
            this.lblBreakerAssetMap.Text = "PDU Breaker -> Asset";
            // 
            // lblDescPowerstrips
            // 
            this.lblDescPowerstrips.AutoSize = true;
            this.lblDescPowerstrips.Location = new System.Drawing.Point(9, 637);
            this.lblDescPowerstrips.Name = "lblDescPowerstrips";
            this.lblDescPowerstrips.Size = new System.Drawing.Size(40, 13);
            this.lblDescPowerstrips.TabIndex = 44;
            this.lblDescPowerstrips.Text = "lblDesc";
            // 
            // lblDescReceptacles
            // 
            this.lblDescReceptacles.AutoSize = true;
            this.lblDescReceptacles.Location = new System.Drawing.Point(9, 576);
            this.lblDescReceptacles.Name = "lblDescReceptacles";
            this.lblDescReceptacles.Size = new System.Drawing.Size(40, 13);
            this.lblDescReceptacles.TabIndex = 49;
            this.lblDescReceptacles.Text = "lblDesc";
            // 
            // lblDescPDU
            // 
            this.lblDescPDU.AutoSize = true;
            this.lblDescPDU.Location = new System.Drawing.Point(9, 332);
            this.lblDescPDU.Name = "lblDescPDU";
            this.lblDescPDU.Size = new System.Drawing.Size(40, 13);
            this.lblDescPDU.TabIndex = 47;
            this.lblDescPDU.Text = "lblDesc";
            // 
            // btnLoadPowerstrips
            // 
            this.btnLoadPowerstrips.Location = new System.Drawing.Point(172, 624);
            this.btnLoadPowerstrips.Name = "btnLoadPowerstrips";
            this.btnLoadPowerstrips.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPowerstrips.TabIndex = 38;
            this.btnLoadPowerstrips.Text = "Load";
            this.btnLoadPowerstrips.UseVisualStyleBackColor = true;
            this.btnLoadPowerstrips.Click += new System.EventHandler(this.btnLoadPowerstrips_Click);
            // 
            // btnLoadReceptacles
            // 
            this.btnLoadReceptacles.Location = new System.Drawing.Point(172, 563);
            this.btnLoadReceptacles.Name = "btnLoadReceptacles";
            this.btnLoadReceptacles.Size = new System.Drawing.Size(75, 23);
            this.btnLoadReceptacles.TabIndex = 43;
            this.btnLoadReceptacles.Text = "Load";
            this.btnLoadReceptacles.UseVisualStyleBackColor = true;
            this.btnLoadReceptacles.Click += new System.EventHandler(this.btnLoadReceptacles_Click);
            // 
            // btnLoadPDU
            // 
            this.btnLoadPDU.Location = new System.Drawing.Point(172, 319);
            this.btnLoadPDU.Name = "btnLoadPDU";
            this.btnLoadPDU.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPDU.TabIndex = 41;
            this.btnLoadPDU.Text = "Load";
            this.btnLoadPDU.UseVisualStyleBackColor = true;
            this.btnLoadPDU.Click += new System.EventHandler(this.btnLoadPDU_Click);
            // 
            // lblPowerstrips
            // 
            this.lblPowerstrips.AutoSize = true;
            this.lblPowerstrips.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerstrips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPowerstrips.Location = new System.Drawing.Point(4, 622);
            this.lblPowerstrips.Name = "lblPowerstrips";
            this.lblPowerstrips.Size = new System.Drawing.Size(72, 13);
            this.lblPowerstrips.TabIndex = 32;
            this.lblPowerstrips.Text = "Power Strip";
            // 
            // lblReceptacles
            // 
            this.lblReceptacles.AutoSize = true;
            this.lblReceptacles.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceptacles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblReceptacles.Location = new System.Drawing.Point(4, 561);
            this.lblReceptacles.Name = "lblReceptacles";
            this.lblReceptacles.Size = new System.Drawing.Size(71, 13);
            this.lblReceptacles.TabIndex = 37;
            this.lblReceptacles.Text = "Receptacle";
            // 
            // lblPDU
            // 
            this.lblPDU.AutoSize = true;
            this.lblPDU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPDU.Location = new System.Drawing.Point(4, 317);
            this.lblPDU.Name = "lblPDU";
            this.lblPDU.Size = new System.Drawing.Size(30, 13);
            this.lblPDU.TabIndex = 35;
            this.lblPDU.Text = "PDU";
            // 
            // lblDescAssetToAssetMap
            // 
            this.lblDescAssetToAssetMap.AutoSize = true;
            this.lblDescAssetToAssetMap.Location = new System.Drawing.Point(9, 820);
            this.lblDescAssetToAssetMap.Name = "lblDescAssetToAssetMap";
            this.lblDescAssetToAssetMap.Size = new System.Drawing.Size(40, 13);
            this.lblDescAssetToAssetMap.TabIndex = 58;
            this.lblDescAssetToAssetMap.Text = "lblDesc";
            // 
            // btnLoadAssetToAssetMap
            // 
            this.btnLoadAssetToAssetMap.Location = new System.Drawing.Point(172, 807);
            this.btnLoadAssetToAssetMap.Name = "btnLoadAssetToAssetMap";
            this.btnLoadAssetToAssetMap.Size = new System.Drawing.Size(75, 23);
            this.btnLoadAssetToAssetMap.TabIndex = 57;
            this.btnLoadAssetToAssetMap.Text = "Load";
            this.btnLoadAssetToAssetMap.UseVisualStyleBackColor = true;
            this.btnLoadAssetToAssetMap.Click += new System.EventHandler(this.btnLoadAssetToAssetMap_Click);
            // 
            // lblAssetToAssetMap
            // 
            this.lblAssetToAssetMap.AutoSize = true;
            this.lblAssetToAssetMap.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssetToAssetMap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblAssetToAssetMap.Location = new System.Drawing.Point(4, 805);
            this.lblAssetToAssetMap.Name = "lblAssetToAssetMap";
            this.lblAssetToAssetMap.Size = new System.Drawing.Size(91, 13);
            this.lblAssetToAssetMap.TabIndex = 56;
            this.lblAssetToAssetMap.Text = "Asset -> Asset";
            // 
            // lblBreakerDesc
            // 
            this.lblBreakerDesc.AutoSize = true;
            this.lblBreakerDesc.Location = new System.Drawing.Point(9, 454);
            this.lblBreakerDesc.Name = "lblBreakerDesc";
            this.lblBreakerDesc.Size = new System.Drawing.Size(40, 13);
            this.lblBreakerDesc.TabIndex = 61;
            this.lblBreakerDesc.Text = "lblDesc";
            // 
            // btnLoadBreakers
            // 
            this.btnLoadBreakers.Location = new System.Drawing.Point(172, 441);
            this.btnLoadBreakers.Name = "btnLoadBreakers";
            this.btnLoadBreakers.Size = new System.Drawing.Size(75, 23);
            this.btnLoadBreakers.TabIndex = 60;
            this.btnLoadBreakers.Text = "Load";
            this.btnLoadBreakers.UseVisualStyleBackColor = true;
            this.btnLoadBreakers.Click += new System.EventHandler(this.btnLoadBreakers_Click);
            // 
            // lblBreaker
            // 
            this.lblBreaker.AutoSize = true;
            this.lblBreaker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBreaker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblBreaker.Location = new System.Drawing.Point(4, 439);
            this.lblBreaker.Name = "lblBreaker";
            this.lblBreaker.Size = new System.Drawing.Size(78, 13);
            this.lblBreaker.TabIndex = 59;
            this.lblBreaker.Text = "PDU Breaker";
            // 
            // lblUtil
            // 
            this.lblUtil.AutoSize = true;
            this.lblUtil.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUtil.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblUtil.Location = new System.Drawing.Point(4, 145);
            this.lblUtil.Name = "lblUtil";
            this.lblUtil.Size = new System.Drawing.Size(41, 13);
            this.lblUtil.TabIndex = 35;
            this.lblUtil.Text = "Utility";
            // 
            // btnLoadUtil
            // 
            this.btnLoadUtil.Location = new System.Drawing.Point(172, 145);
            this.btnLoadUtil.Name = "btnLoadUtil";
            this.btnLoadUtil.Size = new System.Drawing.Size(75, 23);
            this.btnLoadUtil.TabIndex = 41;
            this.btnLoadUtil.Text = "Load";
            this.btnLoadUtil.UseVisualStyleBackColor = true;
            this.btnLoadUtil.Click += new System.EventHandler(this.btnLoadUtil_Click);
            // 
            // lblDescUtil
            // 
            this.lblDescUtil.AutoSize = true;
            this.lblDescUtil.Location = new System.Drawing.Point(9, 158);
            this.lblDescUtil.Name = "lblDescUtil";
            this.lblDescUtil.Size = new System.Drawing.Size(40, 13);
            this.lblDescUtil.TabIndex = 47;
            this.lblDescUtil.Text = "lblDesc";
            // 
            // lblUps
            // 
            this.lblUps.AutoSize = true;
            this.lblUps.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblUps.Location = new System.Drawing.Point(3, 202);
            this.lblUps.Name = "lblUps";
            this.lblUps.Size = new System.Drawing.Size(29, 13);
            this.lblUps.TabIndex = 35;
            this.lblUps.Text = "UPS";
            // 
            // btnLoadUps
            // 
            this.btnLoadUps.Location = new System.Drawing.Point(171, 202);
            this.btnLoadUps.Name = "btnLoadUps";
            this.btnLoadUps.Size = new System.Drawing.Size(75, 23);
            this.btnLoadUps.TabIndex = 41;
            this.btnLoadUps.Text = "Load";
            this.btnLoadUps.UseVisualStyleBackColor = true;
            this.btnLoadUps.Click += new System.EventHandler(this.btnLoadUps_Click);
            // 
            // lblDescUps
            // 
            this.lblDescUps.AutoSize = true;
            this.lblDescUps.Location = new System.Drawing.Point(8, 215);
            this.lblDescUps.Name = "lblDescUps";
            this.lblDescUps.Size = new System.Drawing.Size(40, 13);
            this.lblDescUps.TabIndex = 47;
            this.lblDescUps.Text = "lblDesc";
            // 
            // lblAuxiliary
            // 
            this.lblAuxiliary.AutoSize = true;
            this.lblAuxiliary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuxiliary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblAuxiliary.Location = new System.Drawing.Point(4, 259);
            this.lblAuxiliary.Name = "lblAuxiliary";
            this.lblAuxiliary.Size = new System.Drawing.Size(57, 13);
            this.lblAuxiliary.TabIndex = 35;
            this.lblAuxiliary.Text = "Auxiliary";
            // 
            // btnLoadAuxiliary
            // 
            this.btnLoadAuxiliary.Location = new System.Drawing.Point(172, 259);
            this.btnLoadAuxiliary.Name = "btnLoadAuxiliary";
            this.btnLoadAuxiliary.Size = new System.Drawing.Size(75, 23);
            this.btnLoadAuxiliary.TabIndex = 41;
            this.btnLoadAuxiliary.Text = "Load";
            this.btnLoadAuxiliary.UseVisualStyleBackColor = true;
            this.btnLoadAuxiliary.Click += new System.EventHandler(this.btnLoadAuxiliary_Click);
            // 
            // lblDescAuxiliary
            // 
            this.lblDescAuxiliary.AutoSize = true;
            this.lblDescAuxiliary.Location = new System.Drawing.Point(9, 272);
            this.lblDescAuxiliary.Name = "lblDescAuxiliary";
            this.lblDescAuxiliary.Size = new System.Drawing.Size(40, 13);
            this.lblDescAuxiliary.TabIndex = 47;
            this.lblDescAuxiliary.Text = "lblDesc";
            // 
            // lblStaticSwitch
            // 
            this.lblStaticSwitch.AutoSize = true;
            this.lblStaticSwitch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStaticSwitch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblStaticSwitch.Location = new System.Drawing.Point(4, 500);
            this.lblStaticSwitch.Name = "lblStaticSwitch";
            this.lblStaticSwitch.Size = new System.Drawing.Size(80, 13);
            this.lblStaticSwitch.TabIndex = 35;
            this.lblStaticSwitch.Text = "Static Switch";
            // 
            // btnLoadStaticSwitch
            // 
            this.btnLoadStaticSwitch.Location = new System.Drawing.Point(172, 502);
            this.btnLoadStaticSwitch.Name = "btnLoadStaticSwitch";
            this.btnLoadStaticSwitch.Size = new System.Drawing.Size(75, 23);
            this.btnLoadStaticSwitch.TabIndex = 41;
            this.btnLoadStaticSwitch.Text = "Load";
            this.btnLoadStaticSwitch.UseVisualStyleBackColor = true;
            this.btnLoadStaticSwitch.Click += new System.EventHandler(this.btnLoadStaticSwitch_Click);
            // 
            // lblDescStaticSwitch
            // 
            this.lblDescStaticSwitch.AutoSize = true;
            this.lblDescStaticSwitch.Location = new System.Drawing.Point(9, 515);
            this.lblDescStaticSwitch.Name = "lblDescStaticSwitch";
            this.lblDescStaticSwitch.Size = new System.Drawing.Size(40, 13);
            this.lblDescStaticSwitch.TabIndex = 47;
            this.lblDescStaticSwitch.Text = "lblDesc";
            // 
            // lblDescPowerstripsOutletsNaming
            // 
            this.lblDescPowerstripsOutletsNaming.AutoSize = true;
            this.lblDescPowerstripsOutletsNaming.Location = new System.Drawing.Point(9, 698);
            this.lblDescPowerstripsOutletsNaming.Name = "lblDescPowerstripsOutletsNaming";
            this.lblDescPowerstripsOutletsNaming.Size = new System.Drawing.Size(40, 13);
            this.lblDescPowerstripsOutletsNaming.TabIndex = 64;
            this.lblDescPowerstripsOutletsNaming.Text = "lblDesc";
            // 
            // btnLoadPowerstripsOutletsNaming
            // 
            this.btnLoadPowerstripsOutletsNaming.Location = new System.Drawing.Point(172, 685);
            this.btnLoadPowerstripsOutletsNaming.Name = "btnLoadPowerstripsOutletsNaming";
            this.btnLoadPowerstripsOutletsNaming.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPowerstripsOutletsNaming.TabIndex = 63;
            this.btnLoadPowerstripsOutletsNaming.Text = "Load";
            this.btnLoadPowerstripsOutletsNaming.UseVisualStyleBackColor = true;
            this.btnLoadPowerstripsOutletsNaming.Click += new System.EventHandler(this.btnLoadPowerstripsOutletsNaming_Click);
            // 
            // lblPowerstripsOutletsNaming
            // 
            this.lblPowerstripsOutletsNaming.AutoSize = true;
            this.lblPowerstripsOutletsNaming.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerstripsOutletsNaming.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPowerstripsOutletsNaming.Location = new System.Drawing.Point(4, 683);
            this.lblPowerstripsOutletsNaming.Name = "lblPowerstripsOutletsNaming";
            this.lblPowerstripsOutletsNaming.Size = new System.Drawing.Size(155, 13);
            this.lblPowerstripsOutletsNaming.TabIndex = 62;
            this.lblPowerstripsOutletsNaming.Text = "Power Strip Outlet Naming";
            // 
            // ucHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDescPowerstripsOutletsNaming);
            this.Controls.Add(this.btnLoadPowerstripsOutletsNaming);
            this.Controls.Add(this.lblPowerstripsOutletsNaming);
            this.Controls.Add(this.lblBreakerDesc);
            this.Controls.Add(this.btnLoadBreakers);
            this.Controls.Add(this.lblBreaker);
            this.Controls.Add(this.lblDescAssetToAssetMap);
            this.Controls.Add(this.btnLoadAssetToAssetMap);
            this.Controls.Add(this.lblAssetToAssetMap);
            this.Controls.Add(this.lblDescPanels);
            this.Controls.Add(this.btnLoadPanels);
            this.Controls.Add(this.lblPanels);
            this.Controls.Add(this.lblDescBreakerAssetMap);
            this.Controls.Add(this.btnLoadBreakerAssetMap);
            this.Controls.Add(this.lblBreakerAssetMap);
            this.Controls.Add(this.lblDescPowerstrips);
            this.Controls.Add(this.lblDescReceptacles);
            this.Controls.Add(this.lblDescAuxiliary);
            this.Controls.Add(this.lblDescUps);
            this.Controls.Add(this.lblDescStaticSwitch);
            this.Controls.Add(this.lblDescUtil);
            this.Controls.Add(this.lblDescPDU);
            this.Controls.Add(this.btnLoadPowerstrips);
            this.Controls.Add(this.btnLoadReceptacles);
            this.Controls.Add(this.btnLoadAuxiliary);
            this.Controls.Add(this.btnLoadUps);
            this.Controls.Add(this.btnLoadStaticSwitch);
            this.Controls.Add(this.btnLoadUtil);
            this.Controls.Add(this.btnLoadPDU);
            this.Controls.Add(this.lblAuxiliary);
            this.Controls.Add(this.lblPowerstrips);
            this.Controls.Add(this.lblUps);
            this.Controls.Add(this.lblReceptacles);
            this.Controls.Add(this.lblStaticSwitch);
            this.Controls.Add(this.lblUtil);
            this.Controls.Add(this.lblPDU);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucHome";
            this.Size = new System.Drawing.Size(250, 848);
            this.Load += new System.EventHandler(this.ucHome_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDescPanels;
        private System.Windows.Forms.Button btnLoadPanels;
        private System.Windows.Forms.Label lblPanels;
        private System.Windows.Forms.Label lblDescBreakerAssetMap;
        private System.Windows.Forms.Button btnLoadBreakerAssetMap;
        private System.Windows.Forms.Label lblBreakerAssetMap;
        private System.Windows.Forms.Label lblDescPowerstrips;
        private System.Windows.Forms.Label lblDescReceptacles;
        private System.Windows.Forms.Label lblDescPDU;
        private System.Windows.Forms.Button btnLoadPowerstrips;
        private System.Windows.Forms.Button btnLoadReceptacles;
        private System.Windows.Forms.Button btnLoadPDU;
        private System.Windows.Forms.Label lblPowerstrips;
        private System.Windows.Forms.Label lblReceptacles;
        private System.Windows.Forms.Label lblPDU;
        private System.Windows.Forms.Label lblDescAssetToAssetMap;
        private System.Windows.Forms.Button btnLoadAssetToAssetMap;
        private System.Windows.Forms.Label lblAssetToAssetMap;
        private System.Windows.Forms.Label lblBreakerDesc;
        private System.Windows.Forms.Button btnLoadBreakers;
        private System.Windows.Forms.Label lblBreaker;
        private System.Windows.Forms.Label lblUtil;
        private System.Windows.Forms.Button btnLoadUtil;
        private System.Windows.Forms.Label lblDescUtil;
        private System.Windows.Forms.Label lblUps;
        private System.Windows.Forms.Button btnLoadUps;
        private System.Windows.Forms.Label lblDescUps;
        private System.Windows.Forms.Label lblAuxiliary;
        private System.Windows.Forms.Button btnLoadAuxiliary;
        private System.Windows.Forms.Label lblDescAuxiliary;
        private System.Windows.Forms.Label lblStaticSwitch;
        private System.Windows.Forms.Button btnLoadStaticSwitch;
        private System.Windows.Forms.Label lblDescStaticSwitch;
        private System.Windows.Forms.Label lblDescPowerstripsOutletsNaming;
        private System.Windows.Forms.Button btnLoadPowerstripsOutletsNaming;
        private System.Windows.Forms.Label lblPowerstripsOutletsNaming;
    }
}
