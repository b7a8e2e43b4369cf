namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    partial class ucHostResolution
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
            this.btnBindAsset = new System.Windows.Forms.Button();
            this.btnBindOtherAsset = new System.Windows.Forms.Button();
            this.grpBinding = new System.Windows.Forms.GroupBox();
            this.grpBinding.SuspendLayout();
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
            this.lblDateValue.Visible = false;
            // 
            // lblTimeValue
            // 
            this.lblTimeValue.AutoSize = true;
            this.lblTimeValue.Location = new System.Drawing.Point(59, 54);
            this.lblTimeValue.Name = "lblTimeValue";
            this.lblTimeValue.Size = new System.Drawing.Size(13, 13);
            this.lblTimeValue.TabIndex = 56;
            this.lblTimeValue.Text = "--";
            this.lblTimeValue.Visible = false;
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
            this.btnSync.Visible = false;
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
            this.lblDate.Visible = false;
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
            this.lblTime.Visible = false;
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
            this.lblSyncHead.Visible = false;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(5, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(118, 16);
            this.lblHeader.TabIndex = 48;
            this.lblHeader.Text = "Hosts to Resolve";
            // 
            // btnBindAsset
            // 
            this.btnBindAsset.Enabled = false;
            this.btnBindAsset.Location = new System.Drawing.Point(11, 19);
            this.btnBindAsset.Name = "btnBindAsset";
            this.btnBindAsset.Size = new System.Drawing.Size(215, 23);
            this.btnBindAsset.TabIndex = 0;
            this.btnBindAsset.Text = "Bind to selected host";
            this.btnBindAsset.UseVisualStyleBackColor = true;
            this.btnBindAsset.Click += new System.EventHandler(this.btnBindAsset_Click);
            // 
            // btnBindOtherAsset
            // 
            this.btnBindOtherAsset.Enabled = false;
            this.btnBindOtherAsset.Location = new System.Drawing.Point(11, 62);
            this.btnBindOtherAsset.Name = "btnBindOtherAsset";
            this.btnBindOtherAsset.Size = new System.Drawing.Size(215, 23);
            this.btnBindOtherAsset.TabIndex = 58;
            this.btnBindOtherAsset.Text = "Bind to other host";
            this.btnBindOtherAsset.UseVisualStyleBackColor = true;
            this.btnBindOtherAsset.Click += new System.EventHandler(this.btnBindOtherAsset_Click);
            // 
            // grpBinding
            // 
            this.grpBinding.Controls.Add(this.btnBindAsset);
            this.grpBinding.Controls.Add(this.btnBindOtherAsset);
            this.grpBinding.Location = new System.Drawing.Point(8, 119);
            this.grpBinding.Name = "grpBinding";
            this.grpBinding.Size = new System.Drawing.Size(238, 100);
            this.grpBinding.TabIndex = 59;
            this.grpBinding.TabStop = false;
            this.grpBinding.Text = "Binding";
            // 
            // ucHostResolution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBinding);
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
            this.Name = "ucHostResolution";
            this.Size = new System.Drawing.Size(257, 404);
            this.grpBinding.ResumeLayout(false);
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
        private global::System.Windows.Forms.Button btnBindAsset;
        private global::System.Windows.Forms.Button btnBindOtherAsset;
        private System.Windows.Forms.GroupBox grpBinding;
    }
}
