namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    partial class ucAliases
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
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.lblDateValue = new System.Windows.Forms.Label();
            this.lblTimeValue = new System.Windows.Forms.Label();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblSyncHead = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.grpErrors = new System.Windows.Forms.GroupBox();
            this.lstErrors = new System.Windows.Forms.ListBox();
            this.grpErrors.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(168, 30);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(78, 23);
            this.btnSetFilter.TabIndex = 54;
            this.btnSetFilter.Text = "Set Filter...";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
            // 
            // lblDateValue
            // 
            this.lblDateValue.AutoSize = true;
            this.lblDateValue.Location = new System.Drawing.Point(59, 73);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new System.Drawing.Size(13, 13);
            this.lblDateValue.TabIndex = 57;
            this.lblDateValue.Text = "--";
            // 
            // lblTimeValue
            // 
            this.lblTimeValue.AutoSize = true;
            this.lblTimeValue.Location = new System.Drawing.Point(59, 54);
            this.lblTimeValue.Name = "lblTimeValue";
            this.lblTimeValue.Size = new System.Drawing.Size(13, 13);
            this.lblTimeValue.TabIndex = 56;
            this.lblTimeValue.Text = "--";
            // 
            // btnReload
            // 
            this.btnReload.Location = new System.Drawing.Point(168, 55);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(78, 23);
            this.btnReload.TabIndex = 55;
            this.btnReload.Text = "Reload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(168, 5);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(78, 23);
            this.btnHome.TabIndex = 53;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new System.Drawing.Point(168, 80);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(78, 23);
            this.btnSync.TabIndex = 52;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(16, 73);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(37, 13);
            this.lblDate.TabIndex = 51;
            this.lblDate.Text = "Date:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(16, 54);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(38, 13);
            this.lblTime.TabIndex = 50;
            this.lblTime.Text = "Time:";
            // 
            // lblSyncHead
            // 
            this.lblSyncHead.AutoSize = true;
            this.lblSyncHead.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSyncHead.Location = new System.Drawing.Point(16, 35);
            this.lblSyncHead.Name = "lblSyncHead";
            this.lblSyncHead.Size = new System.Drawing.Size(109, 13);
            this.lblSyncHead.TabIndex = 49;
            this.lblSyncHead.Text = "Last synchronized";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(5, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(53, 16);
            this.lblHeader.TabIndex = 48;
            this.lblHeader.Text = "Aliases";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new System.Drawing.Point(8, 119);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new System.Drawing.Size(238, 134);
            this.grpErrors.TabIndex = 59;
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
            this.lstErrors.Size = new System.Drawing.Size(225, 108);
            this.lstErrors.TabIndex = 0;
            // 
            // ucAliases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.lblDateValue);
            this.Controls.Add(this.lblTimeValue);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSyncHead);
            this.Controls.Add(this.lblHeader);
            this.Name = "ucAliases";
            this.Size = new System.Drawing.Size(257, 404);
            this.Load += new System.EventHandler(this.ucAliases_Load);
            this.grpErrors.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::System.Windows.Forms.Button btnSetFilter;
        private global::System.Windows.Forms.Label lblDateValue;
        private global::System.Windows.Forms.Label lblTimeValue;
        private global::System.Windows.Forms.Button btnReload;
        private global::System.Windows.Forms.Button btnHome;
        private global::System.Windows.Forms.Button btnSync;
        private global::System.Windows.Forms.Label lblDate;
        private global::System.Windows.Forms.Label lblTime;
        private global::System.Windows.Forms.Label lblSyncHead;
        private global::System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.GroupBox grpErrors;
        private System.Windows.Forms.ListBox lstErrors;
    }
}
