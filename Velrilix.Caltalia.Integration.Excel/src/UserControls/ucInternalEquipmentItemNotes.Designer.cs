namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    partial class ucInternalEquipmentItemNotes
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
            this.components = new System.ComponentModel.Container();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.cboAssetName = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboBox();
            this.grpEquipment = new System.Windows.Forms.GroupBox();
            this.cboItemName = new System.Windows.Forms.ComboBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.cboOperationalStatus = new System.Windows.Forms.ComboBox();
            this.lblOperationalStatus = new System.Windows.Forms.Label();
            this.lblAssetName = new System.Windows.Forms.Label();
            this.grpErrors = new System.Windows.Forms.GroupBox();
            this.lstErrors = new System.Windows.Forms.ListBox();
            this.ucLoadManager = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager(true);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpEquipment.SuspendLayout();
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
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(5, 8);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(148, 16);
            this.lblHeader.TabIndex = 58;
            this.lblHeader.Text = "Equip. Item Notes";
            // 
            // grpEquipment
            // 
            this.grpEquipment.Controls.Add(this.cboItemName);
            this.grpEquipment.Controls.Add(this.lblItemName);
            this.grpEquipment.Controls.Add(this.cboOperationalStatus);
            this.grpEquipment.Controls.Add(this.lblOperationalStatus);
            this.grpEquipment.Controls.Add(this.cboAssetName);
            this.grpEquipment.Controls.Add(this.lblAssetName);
            this.grpEquipment.Location = new System.Drawing.Point(8, 140);
            this.grpEquipment.Name = "grpEquipment";
            this.grpEquipment.Size = new System.Drawing.Size(238, 197);
            this.grpEquipment.TabIndex = 63;
            this.grpEquipment.TabStop = false;
            this.grpEquipment.Text = "Lookups";
            // 
            // cboItemName
            // 
            this.cboItemName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItemName.FormattingEnabled = true;
            this.cboItemName.Location = new System.Drawing.Point(21, 150);
            this.cboItemName.Name = "cboItemName";
            this.cboItemName.Size = new System.Drawing.Size(198, 21);
            this.cboItemName.TabIndex = 6;
            this.cboItemName.DropDown += new System.EventHandler(this.cboItemName_DropDown);
            this.cboItemName.SelectionChangeCommitted += new System.EventHandler(this.cboItemName_SelectionChangeCommitted);
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(21, 128);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(58, 13);
            this.lblItemName.TabIndex = 53;
            this.lblItemName.Text = "Item Name";
            // 
            // cboOperationalStatus
            // 
            this.cboOperationalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperationalStatus.FormattingEnabled = true;
            this.cboOperationalStatus.Location = new System.Drawing.Point(21, 101);
            this.cboOperationalStatus.Name = "cboOperationalStatus";
            this.cboOperationalStatus.Size = new System.Drawing.Size(198, 21);
            this.cboOperationalStatus.TabIndex = 5;
            this.cboOperationalStatus.DropDown += new System.EventHandler(this.cboOperationalStatus_DropDown);
            this.cboOperationalStatus.SelectionChangeCommitted += new System.EventHandler(this.cboOperationalStatus_SelectionChangeCommitted);
            // 
            // lblOperationalStatus
            // 
            this.lblOperationalStatus.AutoSize = true;
            this.lblOperationalStatus.Location = new System.Drawing.Point(21, 79);
            this.lblOperationalStatus.Name = "lblOperationalStatus";
            this.lblOperationalStatus.Size = new System.Drawing.Size(94, 13);
            this.lblOperationalStatus.TabIndex = 53;
            this.lblOperationalStatus.Text = "Operational Status";
            // 
            // cboAssetName
            // 
            this.cboAssetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAssetName.FormattingEnabled = true;
            this.cboAssetName.Location = new System.Drawing.Point(21, 47);
            this.cboAssetName.Name = "cboAssetName";
            this.cboAssetName.Size = new System.Drawing.Size(198, 21);
            this.cboAssetName.TabIndex = 5;
            this.cboAssetName.DropDown += new System.EventHandler(this.cboAssetName_DropDown);
            this.cboAssetName.TextChanged += new System.EventHandler(this.cboAssetName_SelectionChangeCommitted);
            // 
            // lblAssetName
            // 
            this.lblAssetName.AutoSize = true;
            this.lblAssetName.Location = new System.Drawing.Point(21, 25);
            this.lblAssetName.Name = "lblAssetName";
            this.lblAssetName.Size = new System.Drawing.Size(64, 13);
            this.lblAssetName.TabIndex = 53;
            this.lblAssetName.Text = "Asset Name";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new System.Drawing.Point(8, 343);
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
            this.exportErrorToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(141, 26);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // exportErrorToolStripMenuItem
            // 
            this.exportErrorToolStripMenuItem.Name = "exportErrorToolStripMenuItem";
            this.exportErrorToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exportErrorToolStripMenuItem.Text = "Export Errors";
            // 
            // ucInternalEquipmentItemNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.grpEquipment);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.ucLoadManager);
            this.Name = "ucInternalEquipmentItemNotes";
            this.Size = new System.Drawing.Size(253, 629);
            this.Load += new System.EventHandler(this.ucInternalEquipmentItemNotes_Load);
            this.grpEquipment.ResumeLayout(false);
            this.grpEquipment.PerformLayout();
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
        private Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboBox cboAssetName;
        private System.Windows.Forms.GroupBox grpEquipment;
        private System.Windows.Forms.Label lblAssetName;
        private System.Windows.Forms.ComboBox cboItemName;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.GroupBox grpErrors;
        private System.Windows.Forms.ListBox lstErrors;
        private System.Windows.Forms.ComboBox cboOperationalStatus;
        private System.Windows.Forms.Label lblOperationalStatus;
        private Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager ucLoadManager;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportErrorToolStripMenuItem;
    }
}
