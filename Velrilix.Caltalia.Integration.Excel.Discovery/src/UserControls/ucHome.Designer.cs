namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    partial class ucHome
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
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAssocAssetsDesc = new System.Windows.Forms.Label();
            this.btnLoadAssocAssets = new System.Windows.Forms.Button();
            this.lblAssocAssets = new System.Windows.Forms.Label();
            this.lblAssetResolutionDesc = new System.Windows.Forms.Label();
            this.btnLoadAssetResolution = new System.Windows.Forms.Button();
            this.lblAssetResolution = new System.Windows.Forms.Label();
            this.lblExclusionsDesc = new System.Windows.Forms.Label();
            this.btnLoadExclusions = new System.Windows.Forms.Button();
            this.lblExclusions = new System.Windows.Forms.Label();
            this.lblAliasesDesc = new System.Windows.Forms.Label();
            this.btnLoadAliases = new System.Windows.Forms.Button();
            this.lblAliases = new System.Windows.Forms.Label();
            this.lblQueueSummaryDesc = new System.Windows.Forms.Label();
            this.btnQueueSummary = new System.Windows.Forms.Button();
            this.lblQueueSummary = new System.Windows.Forms.Label();
            this.lblHostResolutionDesc = new System.Windows.Forms.Label();
            this.btnLoadHostResolution = new System.Windows.Forms.Button();
            this.lblHostResolution = new System.Windows.Forms.Label();
            this.lblAssocHostsDesc = new System.Windows.Forms.Label();
            this.btnLoadAssocHosts = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCollectorStatusDesc = new System.Windows.Forms.Label();
            this.btnLoadCollectorStatus = new System.Windows.Forms.Button();
            this.lblCollectorStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(4, 26);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(141, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Discover Import Sheets";
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(173, 21);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(76, 22);
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(173, 49);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(77, 23);
            this.btnHelp.TabIndex = 28;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 1);
            this.panel1.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label1.Location = new System.Drawing.Point(2, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "caltalia Discover BDM";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(4, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "About caltalia Discover BDM";
            // 
            // lblAssocAssetsDesc
            // 
            this.lblAssocAssetsDesc.AutoSize = true;
            this.lblAssocAssetsDesc.Location = new System.Drawing.Point(9, 231);
            this.lblAssocAssetsDesc.Name = "lblAssocAssetsDesc";
            this.lblAssocAssetsDesc.Size = new System.Drawing.Size(100, 13);
            this.lblAssocAssetsDesc.TabIndex = 55;
            this.lblAssocAssetsDesc.Text = "lblAssocAssetsDesc";
            // 
            // btnLoadAssocAssets
            // 
            this.btnLoadAssocAssets.Location = new System.Drawing.Point(172, 212);
            this.btnLoadAssocAssets.Name = "btnLoadAssocAssets";
            this.btnLoadAssocAssets.Size = new System.Drawing.Size(75, 23);
            this.btnLoadAssocAssets.TabIndex = 54;
            this.btnLoadAssocAssets.Text = "Load";
            this.btnLoadAssocAssets.UseVisualStyleBackColor = true;
            this.btnLoadAssocAssets.Click += new System.EventHandler(this.btnLoadAssocAssets_Click);
            // 
            // lblAssocAssets
            // 
            this.lblAssocAssets.AutoSize = true;
            this.lblAssocAssets.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssocAssets.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblAssocAssets.Location = new System.Drawing.Point(4, 217);
            this.lblAssocAssets.Name = "lblAssocAssets";
            this.lblAssocAssets.Size = new System.Drawing.Size(110, 13);
            this.lblAssocAssets.TabIndex = 53;
            this.lblAssocAssets.Text = "Associated Assets";
            // 
            // lblAssetResolutionDesc
            // 
            this.lblAssetResolutionDesc.AutoSize = true;
            this.lblAssetResolutionDesc.Location = new System.Drawing.Point(9, 354);
            this.lblAssetResolutionDesc.Name = "lblAssetResolutionDesc";
            this.lblAssetResolutionDesc.Size = new System.Drawing.Size(117, 13);
            this.lblAssetResolutionDesc.TabIndex = 47;
            this.lblAssetResolutionDesc.Text = "lblAssetResolutionDesc";
            // 
            // btnLoadAssetResolution
            // 
            this.btnLoadAssetResolution.Location = new System.Drawing.Point(172, 335);
            this.btnLoadAssetResolution.Name = "btnLoadAssetResolution";
            this.btnLoadAssetResolution.Size = new System.Drawing.Size(75, 23);
            this.btnLoadAssetResolution.TabIndex = 41;
            this.btnLoadAssetResolution.Text = "Load";
            this.btnLoadAssetResolution.UseVisualStyleBackColor = true;
            this.btnLoadAssetResolution.Click += new System.EventHandler(this.btnLoadAssetResolution_Click);
            // 
            // lblAssetResolution
            // 
            this.lblAssetResolution.AutoSize = true;
            this.lblAssetResolution.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssetResolution.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblAssetResolution.Location = new System.Drawing.Point(4, 340);
            this.lblAssetResolution.Name = "lblAssetResolution";
            this.lblAssetResolution.Size = new System.Drawing.Size(108, 13);
            this.lblAssetResolution.TabIndex = 35;
            this.lblAssetResolution.Text = "Assets to Resolve";
            // 
            // lblExclusionsDesc
            // 
            this.lblExclusionsDesc.AutoSize = true;
            this.lblExclusionsDesc.Location = new System.Drawing.Point(9, 488);
            this.lblExclusionsDesc.Name = "lblExclusionsDesc";
            this.lblExclusionsDesc.Size = new System.Drawing.Size(116, 13);
            this.lblExclusionsDesc.TabIndex = 61;
            this.lblExclusionsDesc.Text = "lblAssetExclusionsDesc";
            // 
            // btnLoadExclusions
            // 
            this.btnLoadExclusions.Location = new System.Drawing.Point(172, 469);
            this.btnLoadExclusions.Name = "btnLoadExclusions";
            this.btnLoadExclusions.Size = new System.Drawing.Size(75, 23);
            this.btnLoadExclusions.TabIndex = 60;
            this.btnLoadExclusions.Text = "Load";
            this.btnLoadExclusions.UseVisualStyleBackColor = true;
            this.btnLoadExclusions.Click += new System.EventHandler(this.btnLoadExclusions_Click);
            // 
            // lblExclusions
            // 
            this.lblExclusions.AutoSize = true;
            this.lblExclusions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExclusions.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblExclusions.Location = new System.Drawing.Point(4, 474);
            this.lblExclusions.Name = "lblExclusions";
            this.lblExclusions.Size = new System.Drawing.Size(65, 13);
            this.lblExclusions.TabIndex = 59;
            this.lblExclusions.Text = "Exclusions";
            // 
            // lblAliasesDesc
            // 
            this.lblAliasesDesc.AutoSize = true;
            this.lblAliasesDesc.Location = new System.Drawing.Point(9, 555);
            this.lblAliasesDesc.Name = "lblAliasesDesc";
            this.lblAliasesDesc.Size = new System.Drawing.Size(73, 13);
            this.lblAliasesDesc.TabIndex = 64;
            this.lblAliasesDesc.Text = "lblAliasesDesc";
            // 
            // btnLoadAliases
            // 
            this.btnLoadAliases.Location = new System.Drawing.Point(172, 536);
            this.btnLoadAliases.Name = "btnLoadAliases";
            this.btnLoadAliases.Size = new System.Drawing.Size(75, 23);
            this.btnLoadAliases.TabIndex = 63;
            this.btnLoadAliases.Text = "Load";
            this.btnLoadAliases.UseVisualStyleBackColor = true;
            this.btnLoadAliases.Click += new System.EventHandler(this.btnLoadAliases_Click);
            // 
            // lblAliases
            // 
            this.lblAliases.AutoSize = true;
            this.lblAliases.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAliases.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblAliases.Location = new System.Drawing.Point(4, 541);
            this.lblAliases.Name = "lblAliases";
            this.lblAliases.Size = new System.Drawing.Size(47, 13);
            this.lblAliases.TabIndex = 62;
            this.lblAliases.Text = "Aliases";
            // 
            // lblQueueSummaryDesc
            // 
            this.lblQueueSummaryDesc.AutoSize = true;
            this.lblQueueSummaryDesc.Location = new System.Drawing.Point(9, 166);
            this.lblQueueSummaryDesc.Name = "lblQueueSummaryDesc";
            this.lblQueueSummaryDesc.Size = new System.Drawing.Size(116, 13);
            this.lblQueueSummaryDesc.TabIndex = 67;
            this.lblQueueSummaryDesc.Text = "lblQueueSummaryDesc";
            // 
            // btnQueueSummary
            // 
            this.btnQueueSummary.Location = new System.Drawing.Point(172, 150);
            this.btnQueueSummary.Name = "btnQueueSummary";
            this.btnQueueSummary.Size = new System.Drawing.Size(75, 23);
            this.btnQueueSummary.TabIndex = 66;
            this.btnQueueSummary.Text = "Load";
            this.btnQueueSummary.UseVisualStyleBackColor = true;
            this.btnQueueSummary.Click += new System.EventHandler(this.btnQueueSummary_Click);
            // 
            // lblQueueSummary
            // 
            this.lblQueueSummary.AutoSize = true;
            this.lblQueueSummary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQueueSummary.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblQueueSummary.Location = new System.Drawing.Point(4, 152);
            this.lblQueueSummary.Name = "lblQueueSummary";
            this.lblQueueSummary.Size = new System.Drawing.Size(101, 13);
            this.lblQueueSummary.TabIndex = 65;
            this.lblQueueSummary.Text = "Queue Summary";
            // 
            // lblHostResolutionDesc
            // 
            this.lblHostResolutionDesc.AutoSize = true;
            this.lblHostResolutionDesc.Location = new System.Drawing.Point(9, 420);
            this.lblHostResolutionDesc.Name = "lblHostResolutionDesc";
            this.lblHostResolutionDesc.Size = new System.Drawing.Size(112, 13);
            this.lblHostResolutionDesc.TabIndex = 70;
            this.lblHostResolutionDesc.Text = "lblHostResolutionDesc";
            // 
            // btnLoadHostResolution
            // 
            this.btnLoadHostResolution.Location = new System.Drawing.Point(172, 401);
            this.btnLoadHostResolution.Name = "btnLoadHostResolution";
            this.btnLoadHostResolution.Size = new System.Drawing.Size(75, 23);
            this.btnLoadHostResolution.TabIndex = 69;
            this.btnLoadHostResolution.Text = "Load";
            this.btnLoadHostResolution.UseVisualStyleBackColor = true;
            this.btnLoadHostResolution.Click += new System.EventHandler(this.btnLoadHostResolution_Click);
            // 
            // lblHostResolution
            // 
            this.lblHostResolution.AutoSize = true;
            this.lblHostResolution.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHostResolution.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblHostResolution.Location = new System.Drawing.Point(4, 406);
            this.lblHostResolution.Name = "lblHostResolution";
            this.lblHostResolution.Size = new System.Drawing.Size(102, 13);
            this.lblHostResolution.TabIndex = 68;
            this.lblHostResolution.Text = "Hosts to Resolve";
            // 
            // lblAssocHostsDesc
            // 
            this.lblAssocHostsDesc.AutoSize = true;
            this.lblAssocHostsDesc.Location = new System.Drawing.Point(9, 291);
            this.lblAssocHostsDesc.Name = "lblAssocHostsDesc";
            this.lblAssocHostsDesc.Size = new System.Drawing.Size(95, 13);
            this.lblAssocHostsDesc.TabIndex = 73;
            this.lblAssocHostsDesc.Text = "lblAssocHostsDesc";
            // 
            // btnLoadAssocHosts
            // 
            this.btnLoadAssocHosts.Location = new System.Drawing.Point(172, 272);
            this.btnLoadAssocHosts.Name = "btnLoadAssocHosts";
            this.btnLoadAssocHosts.Size = new System.Drawing.Size(75, 23);
            this.btnLoadAssocHosts.TabIndex = 72;
            this.btnLoadAssocHosts.Text = "Load";
            this.btnLoadAssocHosts.UseVisualStyleBackColor = true;
            this.btnLoadAssocHosts.Click += new System.EventHandler(this.btnLoadAssocHosts_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label4.Location = new System.Drawing.Point(4, 277);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 71;
            this.label4.Text = "Associated Hosts";
            // 
            // lblCollectorStatusDesc
            // 
            this.lblCollectorStatusDesc.AutoSize = true;
            this.lblCollectorStatusDesc.Location = new System.Drawing.Point(9, 630);
            this.lblCollectorStatusDesc.Name = "lblCollectorStatusDesc";
            this.lblCollectorStatusDesc.Size = new System.Drawing.Size(35, 13);
            this.lblCollectorStatusDesc.TabIndex = 67;
            this.lblCollectorStatusDesc.Text = "label3";
            // 
            // btnLoadCollectorStatus
            // 
            this.btnLoadCollectorStatus.Location = new System.Drawing.Point(172, 612);
            this.btnLoadCollectorStatus.Name = "btnLoadCollectorStatus";
            this.btnLoadCollectorStatus.Size = new System.Drawing.Size(75, 23);
            this.btnLoadCollectorStatus.TabIndex = 66;
            this.btnLoadCollectorStatus.Text = "Load";
            this.btnLoadCollectorStatus.UseVisualStyleBackColor = true;
            this.btnLoadCollectorStatus.Click += new System.EventHandler(this.btnLoadCollectorStatus_Click);
            // 
            // lblCollectorStatus
            // 
            this.lblCollectorStatus.AutoSize = true;
            this.lblCollectorStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCollectorStatus.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblCollectorStatus.Location = new System.Drawing.Point(4, 617);
            this.lblCollectorStatus.Name = "lblCollectorStatus";
            this.lblCollectorStatus.Size = new System.Drawing.Size(97, 13);
            this.lblCollectorStatus.TabIndex = 65;
            this.lblCollectorStatus.Text = "Collector Status";
            // 
            // ucHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCollectorStatusDesc);
            this.Controls.Add(this.btnLoadCollectorStatus);
            this.Controls.Add(this.lblCollectorStatus);
            this.Controls.Add(this.lblAssocHostsDesc);
            this.Controls.Add(this.btnLoadAssocHosts);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblHostResolutionDesc);
            this.Controls.Add(this.btnLoadHostResolution);
            this.Controls.Add(this.lblHostResolution);
            this.Controls.Add(this.lblQueueSummaryDesc);
            this.Controls.Add(this.btnQueueSummary);
            this.Controls.Add(this.lblQueueSummary);
            this.Controls.Add(this.lblAliasesDesc);
            this.Controls.Add(this.btnLoadAliases);
            this.Controls.Add(this.lblAliases);
            this.Controls.Add(this.lblExclusionsDesc);
            this.Controls.Add(this.btnLoadExclusions);
            this.Controls.Add(this.lblExclusions);
            this.Controls.Add(this.lblAssocAssetsDesc);
            this.Controls.Add(this.btnLoadAssocAssets);
            this.Controls.Add(this.lblAssocAssets);
            this.Controls.Add(this.lblAssetResolutionDesc);
            this.Controls.Add(this.btnLoadAssetResolution);
            this.Controls.Add(this.lblAssetResolution);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucHome";
            this.Size = new System.Drawing.Size(250, 695);
            this.Load += new System.EventHandler(this.ucHome_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblAssocAssetsDesc;
        private System.Windows.Forms.Button btnLoadAssocAssets;
        private System.Windows.Forms.Label lblAssocAssets;
        private System.Windows.Forms.Label lblAssetResolutionDesc;
        private System.Windows.Forms.Button btnLoadAssetResolution;
        private System.Windows.Forms.Label lblAssetResolution;
        private System.Windows.Forms.Label lblExclusionsDesc;
        private System.Windows.Forms.Button btnLoadExclusions;
        private System.Windows.Forms.Label lblExclusions;
        private System.Windows.Forms.Label lblAliasesDesc;
        private System.Windows.Forms.Button btnLoadAliases;
        private System.Windows.Forms.Label lblAliases;
        private System.Windows.Forms.Label lblQueueSummaryDesc;
        private System.Windows.Forms.Button btnQueueSummary;
        private System.Windows.Forms.Label lblQueueSummary;
        private System.Windows.Forms.Label lblHostResolutionDesc;
        private System.Windows.Forms.Button btnLoadHostResolution;
        private System.Windows.Forms.Label lblHostResolution;
        private System.Windows.Forms.Label lblAssocHostsDesc;
        private System.Windows.Forms.Button btnLoadAssocHosts;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCollectorStatusDesc;
        private System.Windows.Forms.Button btnLoadCollectorStatus;
        private System.Windows.Forms.Label lblCollectorStatus;
    }
}
