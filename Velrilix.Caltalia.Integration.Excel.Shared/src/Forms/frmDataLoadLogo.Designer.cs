namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    partial class frmDataLoadLogo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataLoadLogo));
            this.label1 = new System.Windows.Forms.Label();
            this.pbDataLoad = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbDataLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(51, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Loading data...";
            this.label1.Visible = false;
            // 
            // pbDataLoad
            // 
            this.pbDataLoad.Image = ((System.Drawing.Image)(resources.GetObject("pbDataLoad.Image")));
            this.pbDataLoad.Location = new System.Drawing.Point(0, 0);
            this.pbDataLoad.Name = "pbDataLoad";
            this.pbDataLoad.Size = new System.Drawing.Size(209, 118);
            this.pbDataLoad.TabIndex = 1;
            this.pbDataLoad.TabStop = false;
            // 
            // frmDataLoadLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(207, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbDataLoad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDataLoadLogo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmDataLoadLogo";
            ((System.ComponentModel.ISupportInitialize)(this.pbDataLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbDataLoad;
    }
}
