namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    partial class ucAssetPortAssoc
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
            this.grpAssetPortAssoc = new System.Windows.Forms.GroupBox();
            this.cboIPAddress = new System.Windows.Forms.ComboBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.cboNetworkPort = new System.Windows.Forms.ComboBox();
            this.lblNetworkPort = new System.Windows.Forms.Label();
            this.cboNetworkCardName = new System.Windows.Forms.ComboBox();
            this.lblNetworkCardName = new System.Windows.Forms.Label();
            this.cboAssetType = new System.Windows.Forms.ComboBox();
            this.cboAssetName = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboBox();
            this.lblAssetType = new System.Windows.Forms.Label();
            this.lblHostName = new System.Windows.Forms.Label();
            this.cboAssetOperationalStatus = new System.Windows.Forms.ComboBox();
            this.lblAssetOperationalStatus = new System.Windows.Forms.Label();
            this.grpErrors = new System.Windows.Forms.GroupBox();
            this.lstErrors = new System.Windows.Forms.ListBox();
            this.ucLoadManager = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpAssetPortAssoc.SuspendLayout();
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
            this.lblHeader.Size = new System.Drawing.Size(154, 16);
            this.lblHeader.TabIndex = 58;
            this.lblHeader.Text = "Maps~Asset IP  - Port";
            // 
            // grpAssetPortAssoc
            // 
            this.grpAssetPortAssoc.Controls.Add(this.cboIPAddress);
            this.grpAssetPortAssoc.Controls.Add(this.lblIPAddress);
            this.grpAssetPortAssoc.Controls.Add(this.cboNetworkPort);
            this.grpAssetPortAssoc.Controls.Add(this.lblNetworkPort);
            this.grpAssetPortAssoc.Controls.Add(this.cboNetworkCardName);
            this.grpAssetPortAssoc.Controls.Add(this.lblNetworkCardName);
            this.grpAssetPortAssoc.Controls.Add(this.cboAssetType);
            this.grpAssetPortAssoc.Controls.Add(this.cboAssetName);
            this.grpAssetPortAssoc.Controls.Add(this.lblAssetType);
            this.grpAssetPortAssoc.Controls.Add(this.lblHostName);
            this.grpAssetPortAssoc.Controls.Add(this.cboAssetOperationalStatus);
            this.grpAssetPortAssoc.Controls.Add(this.lblAssetOperationalStatus);
            this.grpAssetPortAssoc.Location = new System.Drawing.Point(8, 140);
            this.grpAssetPortAssoc.Name = "grpAssetPortAssoc";
            this.grpAssetPortAssoc.Size = new System.Drawing.Size(238, 353);
            this.grpAssetPortAssoc.TabIndex = 63;
            this.grpAssetPortAssoc.TabStop = false;
            this.grpAssetPortAssoc.Text = "Asset IP Address - Port Association";
            // 
            // cboIPAddress
            // 
            this.cboIPAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIPAddress.FormattingEnabled = true;
            this.cboIPAddress.Location = new System.Drawing.Point(21, 210);
            this.cboIPAddress.Name = "cboIPAddress";
            this.cboIPAddress.Size = new System.Drawing.Size(198, 21);
            this.cboIPAddress.TabIndex = 6;
            this.cboIPAddress.DropDown += new System.EventHandler(this.cboIPAddress_DropDown);
            this.cboIPAddress.SelectionChangeCommitted += new System.EventHandler(this.cboIPAddress_SelectionChangeCommitted);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(21, 188);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(98, 13);
            this.lblIPAddress.TabIndex = 53;
            this.lblIPAddress.Text = "IP Address (Usage)";
            // 
            // cboNetworkPort
            // 
            this.cboNetworkPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNetworkPort.FormattingEnabled = true;
            this.cboNetworkPort.Location = new System.Drawing.Point(21, 317);
            this.cboNetworkPort.Name = "cboNetworkPort";
            this.cboNetworkPort.Size = new System.Drawing.Size(198, 21);
            this.cboNetworkPort.TabIndex = 8;
            this.cboNetworkPort.DropDown += new System.EventHandler(this.cboNetworkPort_DropDown);
            this.cboNetworkPort.SelectionChangeCommitted += new System.EventHandler(this.cboNetworkPort_SelectionChangeCommitted);
            // 
            // lblNetworkPort
            // 
            this.lblNetworkPort.AutoSize = true;
            this.lblNetworkPort.Location = new System.Drawing.Point(21, 295);
            this.lblNetworkPort.Name = "lblNetworkPort";
            this.lblNetworkPort.Size = new System.Drawing.Size(100, 13);
            this.lblNetworkPort.TabIndex = 53;
            this.lblNetworkPort.Text = "Network Port Name";
            // 
            // cboNetworkCardName
            // 
            this.cboNetworkCardName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNetworkCardName.FormattingEnabled = true;
            this.cboNetworkCardName.Location = new System.Drawing.Point(21, 264);
            this.cboNetworkCardName.Name = "cboNetworkCardName";
            this.cboNetworkCardName.Size = new System.Drawing.Size(198, 21);
            this.cboNetworkCardName.TabIndex = 7;
            this.cboNetworkCardName.DropDown += new System.EventHandler(this.cboNetworkCardName_DropDown);
            this.cboNetworkCardName.SelectionChangeCommitted += new System.EventHandler(this.cboNetworkCardName_SelectionChangeCommitted);
            // 
            // lblNetworkCardName
            // 
            this.lblNetworkCardName.AutoSize = true;
            this.lblNetworkCardName.Location = new System.Drawing.Point(21, 242);
            this.lblNetworkCardName.Name = "lblNetworkCardName";
            this.lblNetworkCardName.Size = new System.Drawing.Size(103, 13);
            this.lblNetworkCardName.TabIndex = 53;
            this.lblNetworkCardName.Text = "Network Card Name";
            // 
            // cboAssetType
            // 
            this.cboAssetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAssetType.FormattingEnabled = true;
            this.cboAssetType.Location = new System.Drawing.Point(21, 48);
            this.cboAssetType.Name = "cboAssetType";
            this.cboAssetType.Size = new System.Drawing.Size(198, 21);
            this.cboAssetType.Sorted = true;
            this.cboAssetType.TabIndex = 5;
            this.cboAssetType.SelectionChangeCommitted += new System.EventHandler(this.cboMaterialType_SelectionChangeCommitted);
            // 
            // cboAssetName
            // 
            this.cboAssetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAssetName.FormattingEnabled = true;
            this.cboAssetName.Location = new System.Drawing.Point(21, 99);
            this.cboAssetName.Name = "cboAssetName";
            this.cboAssetName.Size = new System.Drawing.Size(198, 21);
            this.cboAssetName.TabIndex = 5;
            this.cboAssetName.DropDown += new System.EventHandler(this.cboAssetName_DropDown);
            this.cboAssetName.TextChanged += new System.EventHandler(this.cboAssetName_SelectionChangeCommitted);
            // 
            // lblAssetType
            // 
            this.lblAssetType.AutoSize = true;
            this.lblAssetType.Location = new System.Drawing.Point(21, 26);
            this.lblAssetType.Name = "lblAssetType";
            this.lblAssetType.Size = new System.Drawing.Size(60, 13);
            this.lblAssetType.TabIndex = 53;
            this.lblAssetType.Text = "Asset Type";
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new System.Drawing.Point(21, 77);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(64, 13);
            this.lblHostName.TabIndex = 53;
            this.lblHostName.Text = "Asset Name";
            // 
            // cboAssetOperationalStatus
            // 
            this.cboAssetOperationalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAssetOperationalStatus.FormattingEnabled = true;
            this.cboAssetOperationalStatus.Location = new System.Drawing.Point(21, 153);
            this.cboAssetOperationalStatus.Name = "cboAssetOperationalStatus";
            this.cboAssetOperationalStatus.Size = new System.Drawing.Size(198, 21);
            this.cboAssetOperationalStatus.TabIndex = 5;
            this.cboAssetOperationalStatus.DropDown += new System.EventHandler(this.cboAssetOperationalStatus_DropDown);
            this.cboAssetOperationalStatus.SelectionChangeCommitted += new System.EventHandler(this.cboAssetOperationalStatus_SelectionChangeCommitted);
            // 
            // lblAssetOperationalStatus
            // 
            this.lblAssetOperationalStatus.AutoSize = true;
            this.lblAssetOperationalStatus.Location = new System.Drawing.Point(21, 131);
            this.lblAssetOperationalStatus.Name = "lblAssetOperationalStatus";
            this.lblAssetOperationalStatus.Size = new System.Drawing.Size(94, 13);
            this.lblAssetOperationalStatus.TabIndex = 53;
            this.lblAssetOperationalStatus.Text = "Operational Status";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new System.Drawing.Point(8, 499);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new System.Drawing.Size(238, 218);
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
            this.lstErrors.Size = new System.Drawing.Size(226, 173);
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
            this.ucLoadManager.TabIndex = 65;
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
            // ucAssetPortAssoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.grpAssetPortAssoc);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.ucLoadManager);
            this.Name = "ucAssetPortAssoc";
            this.Size = new System.Drawing.Size(253, 685);
            this.Load += new System.EventHandler(this.ucAssetPortAssoc_Load);
            this.grpAssetPortAssoc.ResumeLayout(false);
            this.grpAssetPortAssoc.PerformLayout();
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
        private System.Windows.Forms.GroupBox grpAssetPortAssoc;
        private System.Windows.Forms.ComboBox cboNetworkPort;
        private System.Windows.Forms.Label lblNetworkPort;
        private System.Windows.Forms.ComboBox cboNetworkCardName;
        private System.Windows.Forms.Label lblNetworkCardName;
        private Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboBox cboAssetName;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.ComboBox cboIPAddress;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.GroupBox grpErrors;
        private System.Windows.Forms.ListBox lstErrors;
        private System.Windows.Forms.ComboBox cboAssetType;
        private System.Windows.Forms.Label lblAssetType;
        private System.Windows.Forms.ComboBox cboAssetOperationalStatus;
        private System.Windows.Forms.Label lblAssetOperationalStatus;
        private Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager ucLoadManager;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportErrorsToolStripMenuItem;
    }
}
