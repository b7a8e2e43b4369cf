namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    partial class ucChassisMounting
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
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.grpChassis = new System.Windows.Forms.GroupBox();
            this.cboChassisAO = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboOrientation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboChassis = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboBox();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.grpMountedAsset = new System.Windows.Forms.GroupBox();
            this.cboMaAO = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboAsset = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.CustomComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSync = new System.Windows.Forms.Button();
            this.grpErrors = new System.Windows.Forms.GroupBox();
            this.lstErrors = new System.Windows.Forms.ListBox();
            this.ucLoadManager = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager(true);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpChassis.SuspendLayout();
            this.grpMountedAsset.SuspendLayout();
            this.grpErrors.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(168, 30);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(78, 23);
            this.btnSetFilter.TabIndex = 44;
            this.btnSetFilter.Text = "Set Filter...";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(168, 5);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(78, 23);
            this.btnHome.TabIndex = 43;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(5, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(120, 16);
            this.lblHeader.TabIndex = 37;
            this.lblHeader.Text = "Chassis Mounting";
            // 
            // grpChassis
            // 
            this.grpChassis.Controls.Add(this.cboChassisAO);
            this.grpChassis.Controls.Add(this.label2);
            this.grpChassis.Controls.Add(this.cboOrientation);
            this.grpChassis.Controls.Add(this.label1);
            this.grpChassis.Controls.Add(this.cboChassis);
            this.grpChassis.Controls.Add(this.lblManufacturer);
            this.grpChassis.Location = new System.Drawing.Point(12, 143);
            this.grpChassis.Name = "grpChassis";
            this.grpChassis.Size = new System.Drawing.Size(223, 166);
            this.grpChassis.TabIndex = 55;
            this.grpChassis.TabStop = false;
            this.grpChassis.Text = "Chassis";
            // 
            // cboChassisAO
            // 
            this.cboChassisAO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChassisAO.FormattingEnabled = true;
            this.cboChassisAO.Items.AddRange(new object[] {
            "",
            "Active Operational",
            "Planned Procurement",
            "Planned Pre-Procurement"});
            this.cboChassisAO.Location = new System.Drawing.Point(14, 128);
            this.cboChassisAO.Name = "cboChassisAO";
            this.cboChassisAO.Size = new System.Drawing.Size(188, 21);
            this.cboChassisAO.TabIndex = 51;
            this.cboChassisAO.SelectionChangeCommitted += new System.EventHandler(this.cboChassisAO_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Chassis Asset Operational Status";
            // 
            // cboOrientation
            // 
            this.cboOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrientation.FormattingEnabled = true;
            this.cboOrientation.Items.AddRange(new object[] {
            "Front",
            "Back"});
            this.cboOrientation.Location = new System.Drawing.Point(13, 81);
            this.cboOrientation.Name = "cboOrientation";
            this.cboOrientation.Size = new System.Drawing.Size(188, 21);
            this.cboOrientation.TabIndex = 48;
            this.cboOrientation.SelectionChangeCommitted += new System.EventHandler(this.cboOrientation_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Orientation";
            // 
            // cboChassis
            // 
            this.cboChassis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChassis.FormattingEnabled = true;
            this.cboChassis.Location = new System.Drawing.Point(13, 35);
            this.cboChassis.Name = "cboChassis";
            this.cboChassis.Size = new System.Drawing.Size(189, 21);
            this.cboChassis.TabIndex = 48;
            this.cboChassis.TextChanged += new System.EventHandler(this.cboChassis_SelectionChangeCommitted);
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.Location = new System.Drawing.Point(9, 19);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(103, 13);
            this.lblManufacturer.TabIndex = 47;
            this.lblManufacturer.Text = "Chassis Asset Name";
            // 
            // grpMountedAsset
            // 
            this.grpMountedAsset.Controls.Add(this.cboMaAO);
            this.grpMountedAsset.Controls.Add(this.label3);
            this.grpMountedAsset.Controls.Add(this.cboAsset);
            this.grpMountedAsset.Controls.Add(this.label6);
            this.grpMountedAsset.Location = new System.Drawing.Point(13, 320);
            this.grpMountedAsset.Name = "grpMountedAsset";
            this.grpMountedAsset.Size = new System.Drawing.Size(223, 114);
            this.grpMountedAsset.TabIndex = 56;
            this.grpMountedAsset.TabStop = false;
            this.grpMountedAsset.Text = "Mounted Asset";
            // 
            // cboMaAO
            // 
            this.cboMaAO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaAO.FormattingEnabled = true;
            this.cboMaAO.Items.AddRange(new object[] {
            "",
            "Active Operational",
            "Planned Procurement",
            "Planned Pre-Procurement"});
            this.cboMaAO.Location = new System.Drawing.Point(13, 77);
            this.cboMaAO.Name = "cboMaAO";
            this.cboMaAO.Size = new System.Drawing.Size(188, 21);
            this.cboMaAO.TabIndex = 53;
            this.cboMaAO.SelectionChangeCommitted += new System.EventHandler(this.cboMaAO_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 13);
            this.label3.TabIndex = 52;
            this.label3.Text = "Mounted Asset Operational Status";
            // 
            // cboAsset
            // 
            this.cboAsset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAsset.FormattingEnabled = true;
            this.cboAsset.Location = new System.Drawing.Point(14, 32);
            this.cboAsset.Name = "cboAsset";
            this.cboAsset.Size = new System.Drawing.Size(189, 21);
            this.cboAsset.TabIndex = 51;
            this.cboAsset.TextChanged += new System.EventHandler(this.cboAsset_SelectionChangeCommitted);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 13);
            this.label6.TabIndex = 50;
            this.label6.Text = "Mounted Asset Name";
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new System.Drawing.Point(168, 104);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(78, 23);
            this.btnSync.TabIndex = 57;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new System.Drawing.Point(14, 447);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new System.Drawing.Size(219, 187);
            this.grpErrors.TabIndex = 58;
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
            this.lstErrors.Size = new System.Drawing.Size(207, 160);
            this.lstErrors.TabIndex = 5;
            this.lstErrors.Visible = false;
            this.lstErrors.SelectedIndexChanged += new System.EventHandler(this.lstErrors_SelectedIndexChanged);
            this.lstErrors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstErrors_MouseDown);
            // 
            // ucLoadManager
            // 
            this.ucLoadManager.Location = new System.Drawing.Point(16, 56);
            this.ucLoadManager.Name = "ucLoadManager";
            this.ucLoadManager.PageSize = 0;
            this.ucLoadManager.Size = new System.Drawing.Size(231, 66);
            this.ucLoadManager.TabIndex = 66;
            this.ucLoadManager.LoadDataClicked += new System.EventHandler<Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs>(this.ucLoadManager_LoadDataClicked);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportErrorsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // exportErrorsToolStripMenuItem
            // 
            this.exportErrorsToolStripMenuItem.Name = "exportErrorsToolStripMenuItem";
            this.exportErrorsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exportErrorsToolStripMenuItem.Text = "Export Errors";
            // 
            // ucChassisMounting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.grpChassis);
            this.Controls.Add(this.grpMountedAsset);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.ucLoadManager);
            this.Name = "ucChassisMounting";
            this.Size = new System.Drawing.Size(252, 660);
            this.Load += new System.EventHandler(this.ucChassisMounting_Load);
            this.grpChassis.ResumeLayout(false);
            this.grpChassis.PerformLayout();
            this.grpMountedAsset.ResumeLayout(false);
            this.grpMountedAsset.PerformLayout();
            this.grpErrors.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSetFilter;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblManufacturer;
        private Shared.UserControls.CustomComboBox cboChassis;
        private Shared.UserControls.CustomComboBox cboAsset;
        private System.Windows.Forms.GroupBox grpChassis;
        private System.Windows.Forms.GroupBox grpMountedAsset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.GroupBox grpErrors;
        private System.Windows.Forms.ListBox lstErrors;
        private System.Windows.Forms.ComboBox cboOrientation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboChassisAO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboMaAO;
        private System.Windows.Forms.Label label3;
        private Shared.UserControls.ucLoadManager ucLoadManager;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportErrorsToolStripMenuItem;
    }
}
