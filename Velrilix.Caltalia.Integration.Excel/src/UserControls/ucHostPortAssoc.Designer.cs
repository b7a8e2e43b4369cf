namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    partial class ucHostPortAssoc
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
            this.components = new System.ComponentModel.Container();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.cboHostName = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboBox();
            this.grpHostPortAssoc = new System.Windows.Forms.GroupBox();
            this.cboHostAO = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboIPAddress = new System.Windows.Forms.ComboBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.cboNetworkPort = new System.Windows.Forms.ComboBox();
            this.lblNetworkPort = new System.Windows.Forms.Label();
            this.cboNetworkCardName = new System.Windows.Forms.ComboBox();
            this.lblNetworkCardName = new System.Windows.Forms.Label();
            this.lblHostName = new System.Windows.Forms.Label();
            this.grpErrors = new System.Windows.Forms.GroupBox();
            this.lstErrors = new System.Windows.Forms.ListBox();
            this.ucLoadManager = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpHostPortAssoc.SuspendLayout();
            this.grpErrors.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new System.Drawing.Point(168, 104);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(78, 23);
            this.btnSync.TabIndex = 4;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(168, 30);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(78, 23);
            this.btnSetFilter.TabIndex = 2;
            this.btnSetFilter.Text = "Set Filter...";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(168, 5);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(78, 23);
            this.btnHome.TabIndex = 1;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblHeader.Location = new System.Drawing.Point(5, 8);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(117, 16);
            this.lblHeader.TabIndex = 58;
            this.lblHeader.Text = "Maps~Host-Port";
            // 
            // cboHostName
            // 
            this.cboHostName.AllowResizeDropDown = true;
            this.cboHostName.BoundColumn = null;
            this.cboHostName.BoundID = null;
            this.cboHostName.ComboType = default(Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboType);
            this.cboHostName.ControlInfo = null;
            this.cboHostName.ControlSize = new System.Drawing.Size(400, 400);
            this.cboHostName.Credentials = null;
            this.cboHostName.DropSize = new System.Drawing.Size(121, 106);
            this.cboHostName.Entity = null;
            this.cboHostName.FormattingEnabled = true;
            this.cboHostName.ListTable = null;
            this.cboHostName.Location = new System.Drawing.Point(20, 34);
            this.cboHostName.LookupColumn = null;
            this.cboHostName.LookUpName = null;
            this.cboHostName.Name = "cboHostName";
            this.cboHostName.SheetName = null;
            this.cboHostName.Size = new System.Drawing.Size(198, 21);
            this.cboHostName.TabIndex = 5;
            this.cboHostName.UseLookUpFunction = false;
            this.cboHostName.UseLookupMultiValueEntry = false;
            this.cboHostName.DropDown += new System.EventHandler(this.cboHostName_DropDown);
            this.cboHostName.TextChanged += new System.EventHandler(this.cboHostName_SelectionChangeCommitted);
            // 
            // grpHostPortAssoc
            // 
            this.grpHostPortAssoc.Controls.Add(this.cboHostAO);
            this.grpHostPortAssoc.Controls.Add(this.label2);
            this.grpHostPortAssoc.Controls.Add(this.cboIPAddress);
            this.grpHostPortAssoc.Controls.Add(this.lblIPAddress);
            this.grpHostPortAssoc.Controls.Add(this.cboNetworkPort);
            this.grpHostPortAssoc.Controls.Add(this.lblNetworkPort);
            this.grpHostPortAssoc.Controls.Add(this.cboNetworkCardName);
            this.grpHostPortAssoc.Controls.Add(this.lblNetworkCardName);
            this.grpHostPortAssoc.Controls.Add(this.cboHostName);
            this.grpHostPortAssoc.Controls.Add(this.lblHostName);
            this.grpHostPortAssoc.Location = new System.Drawing.Point(8, 140);
            this.grpHostPortAssoc.Name = "grpHostPortAssoc";
            this.grpHostPortAssoc.Size = new System.Drawing.Size(238, 260);
            this.grpHostPortAssoc.TabIndex = 63;
            this.grpHostPortAssoc.TabStop = false;
            this.grpHostPortAssoc.Text = "Host - Port Association";
            // 
            // cboHostAO
            // 
            this.cboHostAO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHostAO.FormattingEnabled = true;
            this.cboHostAO.Items.AddRange(new object[] {
            "",
            "Active Operational",
            "Planned Procurement",
            "Planned Pre-Procurement"});
            this.cboHostAO.Location = new System.Drawing.Point(20, 80);
            this.cboHostAO.Name = "cboHostAO";
            this.cboHostAO.Size = new System.Drawing.Size(198, 21);
            this.cboHostAO.TabIndex = 55;
            this.cboHostAO.SelectionChangeCommitted += new System.EventHandler(this.cboHostAO_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Host Operational Status";
            // 
            // cboIPAddress
            // 
            this.cboIPAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIPAddress.FormattingEnabled = true;
            this.cboIPAddress.Location = new System.Drawing.Point(20, 126);
            this.cboIPAddress.Name = "cboIPAddress";
            this.cboIPAddress.Size = new System.Drawing.Size(198, 21);
            this.cboIPAddress.TabIndex = 6;
            this.cboIPAddress.DropDown += new System.EventHandler(this.cboIPAddress_DropDown);
            this.cboIPAddress.SelectionChangeCommitted += new System.EventHandler(this.cboIPAddress_SelectionChangeCommitted);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(17, 111);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(98, 13);
            this.lblIPAddress.TabIndex = 53;
            this.lblIPAddress.Text = "IP Address (Usage)";
            // 
            // cboNetworkPort
            // 
            this.cboNetworkPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNetworkPort.FormattingEnabled = true;
            this.cboNetworkPort.Location = new System.Drawing.Point(20, 218);
            this.cboNetworkPort.Name = "cboNetworkPort";
            this.cboNetworkPort.Size = new System.Drawing.Size(198, 21);
            this.cboNetworkPort.TabIndex = 8;
            this.cboNetworkPort.DropDown += new System.EventHandler(this.cboNetworkPort_DropDown);
            this.cboNetworkPort.SelectionChangeCommitted += new System.EventHandler(this.cboNetworkPort_SelectionChangeCommitted);
            // 
            // lblNetworkPort
            // 
            this.lblNetworkPort.AutoSize = true;
            this.lblNetworkPort.Location = new System.Drawing.Point(17, 203);
            this.lblNetworkPort.Name = "lblNetworkPort";
            this.lblNetworkPort.Size = new System.Drawing.Size(100, 13);
            this.lblNetworkPort.TabIndex = 53;
            this.lblNetworkPort.Text = "Network Port Name";
            // 
            // cboNetworkCardName
            // 
            this.cboNetworkCardName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNetworkCardName.FormattingEnabled = true;
            this.cboNetworkCardName.Location = new System.Drawing.Point(20, 172);
            this.cboNetworkCardName.Name = "cboNetworkCardName";
            this.cboNetworkCardName.Size = new System.Drawing.Size(198, 21);
            this.cboNetworkCardName.TabIndex = 7;
            this.cboNetworkCardName.DropDown += new System.EventHandler(this.cboNetworkCardName_DropDown);
            this.cboNetworkCardName.SelectionChangeCommitted += new System.EventHandler(this.cboNetworkCardName_SelectionChangeCommitted);
            // 
            // lblNetworkCardName
            // 
            this.lblNetworkCardName.AutoSize = true;
            this.lblNetworkCardName.Location = new System.Drawing.Point(17, 157);
            this.lblNetworkCardName.Name = "lblNetworkCardName";
            this.lblNetworkCardName.Size = new System.Drawing.Size(103, 13);
            this.lblNetworkCardName.TabIndex = 53;
            this.lblNetworkCardName.Text = "Network Card Name";
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new System.Drawing.Point(17, 19);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(60, 13);
            this.lblHostName.TabIndex = 53;
            this.lblHostName.Text = "Host Name";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new System.Drawing.Point(8, 410);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new System.Drawing.Size(238, 197);
            this.grpErrors.TabIndex = 64;
            this.grpErrors.TabStop = false;
            this.grpErrors.Text = "Errors to be resolved";
            this.grpErrors.Visible = false;
            // 
            // lstErrors
            // 
            this.lstErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstErrors.FormattingEnabled = true;
            this.lstErrors.HorizontalScrollbar = true;
            this.lstErrors.Location = new System.Drawing.Point(6, 19);
            this.lstErrors.Name = "lstErrors";
            this.lstErrors.Size = new System.Drawing.Size(226, 160);
            this.lstErrors.TabIndex = 9;
            this.lstErrors.Visible = false;
            this.lstErrors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstErrors_MouseDown);
            // 
            // ucLoadManager
            // 
            this.ucLoadManager.CurrentPage = 0;
            this.ucLoadManager.Location = new System.Drawing.Point(16, 56);
            this.ucLoadManager.Name = "ucLoadManager";
            this.ucLoadManager.PageSize = 0;
            this.ucLoadManager.Size = new System.Drawing.Size(231, 66);
            this.ucLoadManager.TabIndex = 67;
            this.ucLoadManager.LoadDataClicked += new System.EventHandler<Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs>(this.ucLoadManager_LoadDataClicked);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportErrorsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(141, 26);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // exportErrorsToolStripMenuItem
            // 
            this.exportErrorsToolStripMenuItem.Name = "exportErrorsToolStripMenuItem";
            this.exportErrorsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exportErrorsToolStripMenuItem.Text = "Export Errors";
            // 
            // ucHostPortAssoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.grpHostPortAssoc);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.ucLoadManager);
            this.Name = "ucHostPortAssoc";
            this.Size = new System.Drawing.Size(253, 629);
            this.Load += new System.EventHandler(this.ucHostPortAssoc_Load);
            this.grpHostPortAssoc.ResumeLayout(false);
            this.grpHostPortAssoc.PerformLayout();
            this.grpErrors.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnSetFilter;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.GroupBox grpHostPortAssoc;
        private System.Windows.Forms.ComboBox cboNetworkPort;
        private System.Windows.Forms.Label lblNetworkPort;
        private System.Windows.Forms.ComboBox cboNetworkCardName;
        private System.Windows.Forms.Label lblNetworkCardName;
        private Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboBox cboHostName;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.ComboBox cboIPAddress;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.GroupBox grpErrors;
        private System.Windows.Forms.ListBox lstErrors;
        private System.Windows.Forms.ComboBox cboHostAO;
        private System.Windows.Forms.Label label2;
        private Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager ucLoadManager;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportErrorsToolStripMenuItem;
    }
}
