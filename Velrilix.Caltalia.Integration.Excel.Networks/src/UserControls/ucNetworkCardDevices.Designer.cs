namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    partial class ucNetworkCardDevices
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
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblDB = new System.Windows.Forms.Label();
            this.lblSyncHead = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.lblTimeValue = new System.Windows.Forms.Label();
            this.lblDateValue = new System.Windows.Forms.Label();
            this.lblDataBaseValue = new System.Windows.Forms.Label();
            this.grpErrors = new System.Windows.Forms.GroupBox();
            this.lstErrors = new System.Windows.Forms.ListBox();
            this.pnlDefinitions = new System.Windows.Forms.Panel();
            this.ucLoadManager = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager(true);
            this.grpErrors.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(3, 152);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(130, 13);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = global::Velrilix.Caltalia.Integration.Excel.Networks.UserControls.ucNetworkCardDevices._sheetName;
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDB.Location = new System.Drawing.Point(3, 11);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(64, 13);
            this.lblDB.TabIndex = 2;
            this.lblDB.Text = "Database:";
            // 
            // lblSyncHead
            // 
            this.lblSyncHead.AutoSize = true;
            this.lblSyncHead.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSyncHead.Location = new System.Drawing.Point(3, 33);
            this.lblSyncHead.Name = "lblSyncHead";
            this.lblSyncHead.Size = new System.Drawing.Size(109, 13);
            this.lblSyncHead.TabIndex = 3;
            this.lblSyncHead.Text = "Last synchronized";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(3, 52);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(38, 13);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "Time:";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(3, 71);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(37, 13);
            this.lblDate.TabIndex = 5;
            this.lblDate.Text = "Date:";
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new System.Drawing.Point(167, 135);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(78, 23);
            this.btnSync.TabIndex = 6;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(167, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(78, 23);
            this.btnHome.TabIndex = 8;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(167, 31);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(78, 23);
            this.btnSetFilter.TabIndex = 22;
            this.btnSetFilter.Text = "Set Filter...";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
            // 
            // lblTimeValue
            // 
            this.lblTimeValue.AutoSize = true;
            this.lblTimeValue.Location = new System.Drawing.Point(47, 52);
            this.lblTimeValue.Name = "lblTimeValue";
            this.lblTimeValue.Size = new System.Drawing.Size(15, 13);
            this.lblTimeValue.TabIndex = 26;
            this.lblTimeValue.Text = "--";
            // 
            // lblDateValue
            // 
            this.lblDateValue.AutoSize = true;
            this.lblDateValue.Location = new System.Drawing.Point(47, 71);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new System.Drawing.Size(15, 13);
            this.lblDateValue.TabIndex = 26;
            this.lblDateValue.Text = "--";
            // 
            // lblDataBaseValue
            // 
            this.lblDataBaseValue.AutoSize = true;
            this.lblDataBaseValue.Location = new System.Drawing.Point(75, 11);
            this.lblDataBaseValue.Name = "lblDataBaseValue";
            this.lblDataBaseValue.Size = new System.Drawing.Size(15, 13);
            this.lblDataBaseValue.TabIndex = 27;
            this.lblDataBaseValue.Text = "--";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new System.Drawing.Point(3, 501);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new System.Drawing.Size(242, 134);
            this.grpErrors.TabIndex = 44;
            this.grpErrors.TabStop = false;
            this.grpErrors.Text = "Errors to be resolved";
            this.grpErrors.Visible = false;
            // 
            // lstErrors
            // 
            this.lstErrors.FormattingEnabled = true;
            this.lstErrors.HorizontalScrollbar = true;
            this.lstErrors.Location = new System.Drawing.Point(7, 19);
            this.lstErrors.Name = "lstErrors";
            this.lstErrors.Size = new System.Drawing.Size(229, 108);
            this.lstErrors.TabIndex = 35;
            // 
            // pnlDefinitions
            // 
            this.pnlDefinitions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDefinitions.Location = new System.Drawing.Point(3, 178);
            this.pnlDefinitions.Name = "pnlDefinitions";
            this.pnlDefinitions.Size = new System.Drawing.Size(241, 1);
            this.pnlDefinitions.TabIndex = 7;
            // 
            // ucLoadManager
            // 
            this.ucLoadManager.Location = new System.Drawing.Point(16, 87);
            this.ucLoadManager.Name = "ucLoadManager";
            this.ucLoadManager.PageSize = 0;
            this.ucLoadManager.Size = new System.Drawing.Size(231, 66);
            this.ucLoadManager.TabIndex = 67;
            this.ucLoadManager.LoadDataClicked += new System.EventHandler<Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs>(this.ucLoadManager_LoadDataClicked);
            // 
            // ucNetworkCardDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.lblDataBaseValue);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.lblDateValue);
            this.Controls.Add(this.lblTimeValue);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.pnlDefinitions);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSyncHead);
            this.Controls.Add(this.lblDB);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.ucLoadManager);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucNetworkCardDevices";
            this.Size = new System.Drawing.Size(250, 708);
            this.Load += new System.EventHandler(this.ucNetworkCardDevices_Load);
            this.grpErrors.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.Label lblSyncHead;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Button btnSetFilter;
        private System.Windows.Forms.Label lblTimeValue;
        private System.Windows.Forms.Label lblDateValue;
        private System.Windows.Forms.Label lblDataBaseValue;
        private System.Windows.Forms.GroupBox grpErrors;
        private System.Windows.Forms.ListBox lstErrors;
        private System.Windows.Forms.Panel pnlDefinitions;
        private Shared.UserControls.ucLoadManager ucLoadManager;
    }
}
