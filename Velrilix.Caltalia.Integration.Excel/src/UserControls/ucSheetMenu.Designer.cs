namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    partial class ucSheetMenu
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
            this.lblDataBaseValue = new System.Windows.Forms.Label();
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.lblSyncHead = new System.Windows.Forms.Label();
            this.lblDB = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.grpErrors = new System.Windows.Forms.GroupBox();
            this.lstErrors = new System.Windows.Forms.ListBox();
            this.btnViewImage = new System.Windows.Forms.Button();
            this.lblInfoMessage = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.ucLoadManager = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager(true);
            this.lbMetric = new System.Windows.Forms.Label();
            this.grpErrors.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDataBaseValue
            // 
            this.lblDataBaseValue.AutoSize = true;
            this.lblDataBaseValue.Location = new System.Drawing.Point(74, 11);
            this.lblDataBaseValue.Name = "lblDataBaseValue";
            this.lblDataBaseValue.Size = new System.Drawing.Size(15, 13);
            this.lblDataBaseValue.TabIndex = 44;
            this.lblDataBaseValue.Text = "--";
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(167, 31);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(78, 23);
            this.btnSetFilter.TabIndex = 40;
            this.btnSetFilter.Text = "Set Filter...";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(167, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(78, 23);
            this.btnHome.TabIndex = 39;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new System.Drawing.Point(167, 103);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(78, 23);
            this.btnSync.TabIndex = 38;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // lblSyncHead
            // 
            this.lblSyncHead.AutoSize = true;
            this.lblSyncHead.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSyncHead.Location = new System.Drawing.Point(3, 36);
            this.lblSyncHead.Name = "lblSyncHead";
            this.lblSyncHead.Size = new System.Drawing.Size(109, 13);
            this.lblSyncHead.TabIndex = 35;
            this.lblSyncHead.Text = "Last synchronized";
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDB.Location = new System.Drawing.Point(3, 11);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(64, 13);
            this.lblDB.TabIndex = 34;
            this.lblDB.Text = "Database:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoEllipsis = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(8, 128);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(153, 18);
            this.lblHeader.TabIndex = 45;
            this.lblHeader.Text = "SheetName";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new System.Drawing.Point(6, 496);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new System.Drawing.Size(239, 171);
            this.grpErrors.TabIndex = 46;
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
            this.lstErrors.Location = new System.Drawing.Point(6, 20);
            this.lstErrors.Name = "lstErrors";
            this.lstErrors.Size = new System.Drawing.Size(227, 134);
            this.lstErrors.TabIndex = 5;
            this.lstErrors.Visible = false;
            this.lstErrors.DoubleClick += new System.EventHandler(this.lstErrors_DoubleClick);
            this.lstErrors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstErrors_MouseDown);
            // 
            // btnViewImage
            // 
            this.btnViewImage.Enabled = false;
            this.btnViewImage.Location = new System.Drawing.Point(167, 132);
            this.btnViewImage.Name = "btnViewImage";
            this.btnViewImage.Size = new System.Drawing.Size(78, 23);
            this.btnViewImage.TabIndex = 47;
            this.btnViewImage.Text = "View Image";
            this.btnViewImage.UseVisualStyleBackColor = true;
            this.btnViewImage.Click += new System.EventHandler(this.btnViewImage_Click);
            // 
            // lblInfoMessage
            // 
            this.lblInfoMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoMessage.Location = new System.Drawing.Point(8, 160);
            this.lblInfoMessage.Name = "lblInfoMessage";
            this.lblInfoMessage.Size = new System.Drawing.Size(242, 40);
            this.lblInfoMessage.TabIndex = 48;
            this.lblInfoMessage.Text = "* Please ensure that you have backed up your database prior to synchronizing your data.";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExport});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(141, 26);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // menuExport
            // 
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new System.Drawing.Size(140, 22);
            this.menuExport.Text = "Export Errors";
            // 
            // ucLoadManager
            // 
            this.ucLoadManager.Location = new System.Drawing.Point(16, 56);
            this.ucLoadManager.Name = "ucLoadManager";
            this.ucLoadManager.PageSize = 0;
            this.ucLoadManager.Size = new System.Drawing.Size(231, 66);
            this.ucLoadManager.TabIndex = 49;
            this.ucLoadManager.LoadDataClicked += new System.EventHandler<Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs>(this.ucLoadManager_LoadDataClicked);
            // 
            // lbMetric
            // 
            this.lbMetric.AutoSize = true;
            this.lbMetric.Location = new System.Drawing.Point(8, 201);
            this.lbMetric.Name = "lbMetric";
            this.lbMetric.Size = new System.Drawing.Size(238, 13);
            this.lbMetric.TabIndex = 50;
            this.lbMetric.Text = "Length is displayed in \"mm\" and weight is in \"kg\" ";
            // 
            // ucSheetMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbMetric);
            this.Controls.Add(this.btnViewImage);
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblDataBaseValue);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.lblSyncHead);
            this.Controls.Add(this.lblDB);
            this.Controls.Add(this.lblInfoMessage);
            this.Controls.Add(this.ucLoadManager);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucSheetMenu";
            this.Size = new System.Drawing.Size(250, 723);
            this.Load += new System.EventHandler(this.ucSheetMenu_Load);
            this.grpErrors.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDataBaseValue;
        private System.Windows.Forms.Button btnSetFilter;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Label lblSyncHead;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.GroupBox grpErrors;
        private System.Windows.Forms.ListBox lstErrors;
        private System.Windows.Forms.Button btnViewImage;
        private System.Windows.Forms.Label lblInfoMessage;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuExport;
        private Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager ucLoadManager;
        private System.Windows.Forms.Label lbMetric;
    }
}
