namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    partial class ucPDUBreaker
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
            this.btnHome = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblSyncHead = new System.Windows.Forms.Label();
            this.lblDB = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.lblDataBaseValue = new System.Windows.Forms.Label();
            this.lblDateValue = new System.Windows.Forms.Label();
            this.lblTimeValue = new System.Windows.Forms.Label();
            this.grpErrors = new System.Windows.Forms.GroupBox();
            this.lstErrors = new System.Windows.Forms.ListBox();
            this.btnCreateBreaker1 = new System.Windows.Forms.Button();
            this.btnCreateBreaker2 = new System.Windows.Forms.Button();
            this.btnCreateBreaker3 = new System.Windows.Forms.Button();
            this.btnClearBreakerPositions = new System.Windows.Forms.Button();
            this.chkMaintainGrouping = new System.Windows.Forms.CheckBox();
            this.grpBreakerManagement = new System.Windows.Forms.GroupBox();
            this.ucLoadManager = new Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager(true);
            this.grpErrors.SuspendLayout();
            this.grpBreakerManagement.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(167, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(78, 23);
            this.btnHome.TabIndex = 15;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new System.Drawing.Point(167, 135);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(78, 23);
            this.btnSync.TabIndex = 14;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(3, 71);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(37, 13);
            this.lblDate.TabIndex = 13;
            this.lblDate.Text = "Date:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(3, 52);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(38, 13);
            this.lblTime.TabIndex = 12;
            this.lblTime.Text = "Time:";
            // 
            // lblSyncHead
            // 
            this.lblSyncHead.AutoSize = true;
            this.lblSyncHead.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSyncHead.Location = new System.Drawing.Point(3, 33);
            this.lblSyncHead.Name = "lblSyncHead";
            this.lblSyncHead.Size = new System.Drawing.Size(109, 13);
            this.lblSyncHead.TabIndex = 11;
            this.lblSyncHead.Text = "Last synchronized";
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDB.Location = new System.Drawing.Point(3, 11);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(64, 13);
            this.lblDB.TabIndex = 10;
            this.lblDB.Text = "Database:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(3, 158);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(115, 16);
            this.lblHeader.TabIndex = 9;
            this.lblHeader.Text = "Breakers Assets";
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
            // lblDataBaseValue
            // 
            this.lblDataBaseValue.AutoSize = true;
            this.lblDataBaseValue.Location = new System.Drawing.Point(74, 11);
            this.lblDataBaseValue.Name = "lblDataBaseValue";
            this.lblDataBaseValue.Size = new System.Drawing.Size(15, 13);
            this.lblDataBaseValue.TabIndex = 36;
            this.lblDataBaseValue.Text = "--";
            // 
            // lblDateValue
            // 
            this.lblDateValue.AutoSize = true;
            this.lblDateValue.Location = new System.Drawing.Point(46, 71);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new System.Drawing.Size(15, 13);
            this.lblDateValue.TabIndex = 35;
            this.lblDateValue.Text = "--";
            // 
            // lblTimeValue
            // 
            this.lblTimeValue.AutoSize = true;
            this.lblTimeValue.Location = new System.Drawing.Point(46, 52);
            this.lblTimeValue.Name = "lblTimeValue";
            this.lblTimeValue.Size = new System.Drawing.Size(15, 13);
            this.lblTimeValue.TabIndex = 34;
            this.lblTimeValue.Text = "--";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new System.Drawing.Point(3, 500);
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
            // btnCreateBreaker1
            // 
            this.btnCreateBreaker1.Enabled = false;
            this.btnCreateBreaker1.Location = new System.Drawing.Point(21, 20);
            this.btnCreateBreaker1.Name = "btnCreateBreaker1";
            this.btnCreateBreaker1.Size = new System.Drawing.Size(190, 23);
            this.btnCreateBreaker1.TabIndex = 45;
            this.btnCreateBreaker1.Text = "Create 1 Ø Breaker";
            this.btnCreateBreaker1.UseVisualStyleBackColor = true;
            this.btnCreateBreaker1.Click += new System.EventHandler(this.btnCreateBreaker1_Click);
            // 
            // btnCreateBreaker2
            // 
            this.btnCreateBreaker2.Enabled = false;
            this.btnCreateBreaker2.Location = new System.Drawing.Point(21, 49);
            this.btnCreateBreaker2.Name = "btnCreateBreaker2";
            this.btnCreateBreaker2.Size = new System.Drawing.Size(190, 23);
            this.btnCreateBreaker2.TabIndex = 45;
            this.btnCreateBreaker2.Text = "Create 2 Ø Breaker Group";
            this.btnCreateBreaker2.UseVisualStyleBackColor = true;
            this.btnCreateBreaker2.Click += new System.EventHandler(this.btnCreateBreaker2_Click);
            // 
            // btnCreateBreaker3
            // 
            this.btnCreateBreaker3.Enabled = false;
            this.btnCreateBreaker3.Location = new System.Drawing.Point(21, 78);
            this.btnCreateBreaker3.Name = "btnCreateBreaker3";
            this.btnCreateBreaker3.Size = new System.Drawing.Size(190, 23);
            this.btnCreateBreaker3.TabIndex = 45;
            this.btnCreateBreaker3.Text = "Create 3 Ø Breaker Group";
            this.btnCreateBreaker3.UseVisualStyleBackColor = true;
            this.btnCreateBreaker3.Click += new System.EventHandler(this.btnCreateBreaker3_Click);
            // 
            // btnClearBreakerPositions
            // 
            this.btnClearBreakerPositions.Enabled = false;
            this.btnClearBreakerPositions.Location = new System.Drawing.Point(21, 130);
            this.btnClearBreakerPositions.Name = "btnClearBreakerPositions";
            this.btnClearBreakerPositions.Size = new System.Drawing.Size(190, 23);
            this.btnClearBreakerPositions.TabIndex = 46;
            this.btnClearBreakerPositions.Text = "Clear Breaker Positions";
            this.btnClearBreakerPositions.UseVisualStyleBackColor = true;
            this.btnClearBreakerPositions.Click += new System.EventHandler(this.btnClearBreakerPositions_Click);
            // 
            // chkMaintainGrouping
            // 
            this.chkMaintainGrouping.AutoSize = true;
            this.chkMaintainGrouping.Location = new System.Drawing.Point(21, 107);
            this.chkMaintainGrouping.Name = "chkMaintainGrouping";
            this.chkMaintainGrouping.Size = new System.Drawing.Size(151, 17);
            this.chkMaintainGrouping.TabIndex = 47;
            this.chkMaintainGrouping.Text = "Maintain breaker grouping";
            this.chkMaintainGrouping.UseVisualStyleBackColor = true;
            this.chkMaintainGrouping.Visible = false;
            // 
            // grpBreakerManagement
            // 
            this.grpBreakerManagement.Controls.Add(this.btnCreateBreaker1);
            this.grpBreakerManagement.Controls.Add(this.chkMaintainGrouping);
            this.grpBreakerManagement.Controls.Add(this.btnCreateBreaker3);
            this.grpBreakerManagement.Controls.Add(this.btnClearBreakerPositions);
            this.grpBreakerManagement.Controls.Add(this.btnCreateBreaker2);
            this.grpBreakerManagement.Location = new System.Drawing.Point(3, 178);
            this.grpBreakerManagement.Name = "grpBreakerManagement";
            this.grpBreakerManagement.Size = new System.Drawing.Size(242, 164);
            this.grpBreakerManagement.TabIndex = 48;
            this.grpBreakerManagement.TabStop = false;
            this.grpBreakerManagement.Text = "Breaker Management";
            // 
            // ucLoadManager
            // 
            this.ucLoadManager.Location = new System.Drawing.Point(16, 87);
            this.ucLoadManager.Name = "ucLoadManager";
            this.ucLoadManager.PageSize = 0;
            this.ucLoadManager.Size = new System.Drawing.Size(231, 66);
            this.ucLoadManager.TabIndex = 68;
            this.ucLoadManager.LoadDataClicked += new System.EventHandler<Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs>(this.ucLoadManager_LoadDataClicked);
            // 
            // ucPDUBreaker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBreakerManagement);
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.lblDataBaseValue);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.lblDateValue);
            this.Controls.Add(this.lblTimeValue);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSyncHead);
            this.Controls.Add(this.lblDB);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.ucLoadManager);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucPDUBreaker";
            this.Size = new System.Drawing.Size(248, 741);
            this.Load += new System.EventHandler(this.ucPDUBreaker_Load);
            this.grpErrors.ResumeLayout(false);
            this.grpBreakerManagement.ResumeLayout(false);
            this.grpBreakerManagement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblSyncHead;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnSetFilter;
        private System.Windows.Forms.Label lblDataBaseValue;
        private System.Windows.Forms.Label lblDateValue;
        private System.Windows.Forms.Label lblTimeValue;
        private System.Windows.Forms.GroupBox grpErrors;
        private System.Windows.Forms.ListBox lstErrors;
        private System.Windows.Forms.Button btnCreateBreaker1;
        private System.Windows.Forms.Button btnCreateBreaker2;
        private System.Windows.Forms.Button btnCreateBreaker3;
        private System.Windows.Forms.Button btnClearBreakerPositions;
        private System.Windows.Forms.CheckBox chkMaintainGrouping;
        private System.Windows.Forms.GroupBox grpBreakerManagement;
        private Velrilix.Caltalia.Integration.Excel.Shared.UserControls.ucLoadManager ucLoadManager;
    }
}
