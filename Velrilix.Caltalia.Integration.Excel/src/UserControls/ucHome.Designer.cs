namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    partial class ucHome
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
        {
            this.txtSettings = new System.Windows.Forms.Button();
            this.ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.btnGettingStarted = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblGettingStarted = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.cboAvailableGroups = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboAvailableSheets = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.ucLoadManager = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager(false);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSettings
            // 
            this.txtSettings.Location = new System.Drawing.Point(170, 68);
            this.txtSettings.Name = "txtSettings";
            this.txtSettings.Size = new System.Drawing.Size(77, 23);
            this.txtSettings.TabIndex = 5;
            this.txtSettings.Text = "Settings";
            this.txtSettings.UseVisualStyleBackColor = true;
            this.txtSettings.Click += new System.EventHandler(txtSettings_Click);
            // 
            // ofdImage
            // 
            this.ofdImage.Title = "Select Image...";
            // 
            // btnGettingStarted
            // 
            this.btnGettingStarted.Location = new System.Drawing.Point(170, 12);
            this.btnGettingStarted.Name = "btnGettingStarted";
            this.btnGettingStarted.Size = new System.Drawing.Size(77, 23);
            this.btnGettingStarted.TabIndex = 1;
            this.btnGettingStarted.Text = "Intro";
            this.btnGettingStarted.UseVisualStyleBackColor = true;
            this.btnGettingStarted.Click += new System.EventHandler(btnGettingStarted_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(170, 39);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(77, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(btnHelp_Click);
            // 
            // lblGettingStarted
            // 
            this.lblGettingStarted.AutoSize = true;
            this.lblGettingStarted.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGettingStarted.Location = new System.Drawing.Point(6, 17);
            this.lblGettingStarted.Name = "lblGettingStarted";
            this.lblGettingStarted.Size = new System.Drawing.Size(98, 13);
            this.lblGettingStarted.TabIndex = 0;
            this.lblGettingStarted.Text = "Getting Started:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(5, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "About caltalia DI:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(5, 123);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(134, 13);
            this.lblHeader.TabIndex = 6;
            this.lblHeader.Text = "caltalia Data Integration";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblGroup.Location = new System.Drawing.Point(3, 19);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(122, 13);
            this.lblGroup.TabIndex = 8;
            this.lblGroup.Text = "Select group to view";
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(148, 122);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(84, 24);
            this.btnSetFilter.TabIndex = 12;
            this.btnSetFilter.Text = "Set Filter";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Click += new System.EventHandler(btnSetFilter_Click);
            // 
            // cboAvailableGroups
            // 
            this.cboAvailableGroups.DropDownHeight = 200;
            this.cboAvailableGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAvailableGroups.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAvailableGroups.FormattingEnabled = true;
            this.cboAvailableGroups.IntegralHeight = false;
            this.cboAvailableGroups.Location = new System.Drawing.Point(5, 35);
            this.cboAvailableGroups.MaxDropDownItems = 20;
            this.cboAvailableGroups.Name = "cboAvailableGroups";
            this.cboAvailableGroups.Size = new System.Drawing.Size(227, 21);
            this.cboAvailableGroups.Sorted = true;
            this.cboAvailableGroups.TabIndex = 9;
            this.cboAvailableGroups.SelectedIndexChanged += new System.EventHandler(cboAvailableGroups_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(2, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Select sheet to view";
            // 
            // cboAvailableSheets
            // 
            this.cboAvailableSheets.DropDownHeight = 200;
            this.cboAvailableSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAvailableSheets.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAvailableSheets.FormattingEnabled = true;
            this.cboAvailableSheets.IntegralHeight = false;
            this.cboAvailableSheets.Location = new System.Drawing.Point(5, 82);
            this.cboAvailableSheets.MaxDropDownItems = 20;
            this.cboAvailableSheets.Name = "cboAvailableSheets";
            this.cboAvailableSheets.Size = new System.Drawing.Size(227, 21);
            this.cboAvailableSheets.TabIndex = 11;
            this.cboAvailableSheets.SelectedIndexChanged += new System.EventHandler(cboAvailableSheets_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ucLoadManager);
            this.panel1.Controls.Add(this.cboAvailableSheets);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cboAvailableGroups);
            this.panel1.Controls.Add(this.btnSetFilter);
            this.panel1.Controls.Add(this.lblGroup);
            this.panel1.Location = new System.Drawing.Point(8, 146);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 209);
            this.panel1.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "caltalia DI Settings:";
            // 
            // ucLoadManager
            // 
            this.ucLoadManager.Location = new System.Drawing.Point(5, 152);
            this.ucLoadManager.Name = "ucLoadManager";
            this.ucLoadManager.Size = new System.Drawing.Size(231, 46);
            this.ucLoadManager.TabIndex = 13;
            this.ucLoadManager.LoadDataClicked += new System.EventHandler<Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs>(this.ucLoadManager_LoadDataClicked);
            // 
            // ucHome
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblGettingStarted);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnGettingStarted);
            this.Controls.Add(this.txtSettings);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucHome";
            this.Size = new System.Drawing.Size(250, 577);
            this.Load += new System.EventHandler(this.ucHome_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button txtSettings;
        private System.Windows.Forms.OpenFileDialog ofdImage;
        private System.Windows.Forms.Button btnGettingStarted;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblGettingStarted;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Button btnSetFilter;
        private System.Windows.Forms.ComboBox cboAvailableGroups;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboAvailableSheets;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private Shared.UserControls.ucLoadManager ucLoadManager;
    }
}
