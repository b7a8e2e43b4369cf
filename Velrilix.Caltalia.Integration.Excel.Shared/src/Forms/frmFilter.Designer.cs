namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    partial class frmFilter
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnSelectLocation = new System.Windows.Forms.Button();
            this.pnlLocationView = new System.Windows.Forms.Panel();
            this.tvwLocations = new System.Windows.Forms.TreeView();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblInfoMessage = new System.Windows.Forms.Label();
            this.pnlFilterControls = new System.Windows.Forms.Panel();
            this.pnlLocationView.SuspendLayout();
            this.pnlFilterControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyFilter.Location = new System.Drawing.Point(290, 429);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(75, 23);
            this.btnApplyFilter.TabIndex = 0;
            this.btnApplyFilter.Text = "&Apply";
            this.btnApplyFilter.UseVisualStyleBackColor = true;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(209, 429);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(3, 15);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(47, 13);
            this.lblLocation.TabIndex = 2;
            this.lblLocation.Text = "Location";
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocation.Location = new System.Drawing.Point(221, 11);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(100, 21);
            this.txtLocation.TabIndex = 3;
            // 
            // btnSelectLocation
            // 
            this.btnSelectLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectLocation.Location = new System.Drawing.Point(325, 11);
            this.btnSelectLocation.Name = "btnSelectLocation";
            this.btnSelectLocation.Size = new System.Drawing.Size(25, 20);
            this.btnSelectLocation.TabIndex = 4;
            this.btnSelectLocation.Text = "...";
            this.btnSelectLocation.UseVisualStyleBackColor = true;
            this.btnSelectLocation.Click += new System.EventHandler(this.btnSelectLocation_Click);
            // 
            // pnlLocationView
            // 
            this.pnlLocationView.Controls.Add(this.tvwLocations);
            this.pnlLocationView.Location = new System.Drawing.Point(5, 36);
            this.pnlLocationView.Name = "pnlLocationView";
            this.pnlLocationView.Size = new System.Drawing.Size(270, 16);
            this.pnlLocationView.TabIndex = 5;
            this.pnlLocationView.Visible = false;
            // 
            // tvwLocations
            // 
            this.tvwLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwLocations.Location = new System.Drawing.Point(0, 0);
            this.tvwLocations.Name = "tvwLocations";
            this.tvwLocations.Size = new System.Drawing.Size(270, 16);
            this.tvwLocations.TabIndex = 0;
            this.tvwLocations.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwLocations_NodeMouseDoubleClick);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(128, 429);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clea&r";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblInfoMessage
            // 
            this.lblInfoMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfoMessage.AutoSize = true;
            this.lblInfoMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblInfoMessage.Location = new System.Drawing.Point(3, 404);
            this.lblInfoMessage.Name = "lblInfoMessage";
            this.lblInfoMessage.Size = new System.Drawing.Size(233, 13);
            this.lblInfoMessage.TabIndex = 7;
            this.lblInfoMessage.Text = "Double click the Location node to select.";
            this.lblInfoMessage.Visible = false;
            // 
            // pnlFilterControls
            // 
            this.pnlFilterControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilterControls.AutoScroll = true;
            this.pnlFilterControls.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFilterControls.Controls.Add(this.btnSelectLocation);
            this.pnlFilterControls.Controls.Add(this.lblLocation);
            this.pnlFilterControls.Controls.Add(this.txtLocation);
            this.pnlFilterControls.Controls.Add(this.pnlLocationView);
            this.pnlFilterControls.Location = new System.Drawing.Point(6, 4);
            this.pnlFilterControls.Name = "pnlFilterControls";
            this.pnlFilterControls.Size = new System.Drawing.Size(363, 387);
            this.pnlFilterControls.TabIndex = 8;
            // 
            // frmFilter
            // 
            this.AcceptButton = this.btnApplyFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 461);
            this.Controls.Add(this.pnlFilterControls);
            this.Controls.Add(this.lblInfoMessage);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApplyFilter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(390, 200);
            this.Name = "frmFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Define Filter";
            this.pnlLocationView.ResumeLayout(false);
            this.pnlFilterControls.ResumeLayout(false);
            this.pnlFilterControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnApplyFilter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Button btnSelectLocation;
        private System.Windows.Forms.Panel pnlLocationView;
        private System.Windows.Forms.TreeView tvwLocations;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblInfoMessage;
        private System.Windows.Forms.Panel pnlFilterControls;
    }
}
