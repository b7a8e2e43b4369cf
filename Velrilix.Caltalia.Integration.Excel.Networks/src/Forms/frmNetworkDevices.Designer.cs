namespace Velrilix.Caltalia.Integration.Excel.Networks.Forms
{
    partial class frmNetworkDevices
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlNetworkCard = new System.Windows.Forms.Panel();
            this.lblAN = new System.Windows.Forms.Label();
            this.lblPAN = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.cboPAsset = new System.Windows.Forms.ComboBox();
            this.lblParentAsset = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.cboCabinet = new System.Windows.Forms.ComboBox();
            this.cboNetworkMaterial = new System.Windows.Forms.ComboBox();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.txtAssetName = new System.Windows.Forms.TextBox();
            this.lblLocationGroup = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblCabinet = new System.Windows.Forms.Label();
            this.lblNetworkMaterial = new System.Windows.Forms.Label();
            this.lblTag = new System.Windows.Forms.Label();
            this.lblAssetName = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblValidate = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlNetworkCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNetworkCard
            // 
            this.pnlNetworkCard.Controls.Add(this.lblAN);
            this.pnlNetworkCard.Controls.Add(this.lblPAN);
            this.pnlNetworkCard.Controls.Add(this.txtLocation);
            this.pnlNetworkCard.Controls.Add(this.cboPAsset);
            this.pnlNetworkCard.Controls.Add(this.lblParentAsset);
            this.pnlNetworkCard.Controls.Add(this.txtSerialNumber);
            this.pnlNetworkCard.Controls.Add(this.cboCabinet);
            this.pnlNetworkCard.Controls.Add(this.cboNetworkMaterial);
            this.pnlNetworkCard.Controls.Add(this.txtTag);
            this.pnlNetworkCard.Controls.Add(this.txtAssetName);
            this.pnlNetworkCard.Controls.Add(this.lblLocationGroup);
            this.pnlNetworkCard.Controls.Add(this.lblSerialNumber);
            this.pnlNetworkCard.Controls.Add(this.lblCabinet);
            this.pnlNetworkCard.Controls.Add(this.lblNetworkMaterial);
            this.pnlNetworkCard.Controls.Add(this.lblTag);
            this.pnlNetworkCard.Controls.Add(this.lblAssetName);
            this.pnlNetworkCard.Location = new System.Drawing.Point(0, 22);
            this.pnlNetworkCard.Name = "pnlNetworkCard";
            this.pnlNetworkCard.Size = new System.Drawing.Size(360, 192);
            this.pnlNetworkCard.TabIndex = 0;
            // 
            // lblAN
            // 
            this.lblAN.AutoSize = true;
            this.lblAN.ForeColor = System.Drawing.Color.Black;
            this.lblAN.Location = new System.Drawing.Point(132, 36);
            this.lblAN.Name = "lblAN";
            this.lblAN.Size = new System.Drawing.Size(13, 13);
            this.lblAN.TabIndex = 145;
            this.lblAN.Text = "*";
            // 
            // lblPAN
            // 
            this.lblPAN.AutoSize = true;
            this.lblPAN.ForeColor = System.Drawing.Color.Black;
            this.lblPAN.Location = new System.Drawing.Point(132, 9);
            this.lblPAN.Name = "lblPAN";
            this.lblPAN.Size = new System.Drawing.Size(13, 13);
            this.lblPAN.TabIndex = 144;
            this.lblPAN.Text = "*";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(146, 164);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(211, 21);
            this.txtLocation.TabIndex = 143;
            // 
            // cboPAsset
            // 
            this.cboPAsset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPAsset.FormattingEnabled = true;
            this.cboPAsset.Location = new System.Drawing.Point(146, 9);
            this.cboPAsset.Name = "cboPAsset";
            this.cboPAsset.Size = new System.Drawing.Size(211, 21);
            this.cboPAsset.TabIndex = 1;
            this.cboPAsset.SelectedIndexChanged += new System.EventHandler(this.cboPAsset_SelectedIndexChanged);
            // 
            // lblParentAsset
            // 
            this.lblParentAsset.AutoSize = true;
            this.lblParentAsset.Location = new System.Drawing.Point(12, 13);
            this.lblParentAsset.Name = "lblParentAsset";
            this.lblParentAsset.Size = new System.Drawing.Size(99, 13);
            this.lblParentAsset.TabIndex = 142;
            this.lblParentAsset.Text = "Parent Asset Name";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(146, 138);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(211, 21);
            this.txtSerialNumber.TabIndex = 6;
            // 
            // cboCabinet
            // 
            this.cboCabinet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCabinet.FormattingEnabled = true;
            this.cboCabinet.Location = new System.Drawing.Point(146, 112);
            this.cboCabinet.Name = "cboCabinet";
            this.cboCabinet.Size = new System.Drawing.Size(211, 21);
            this.cboCabinet.TabIndex = 5;
            this.cboCabinet.SelectedIndexChanged += new System.EventHandler(this.cboCabinet_SelectedIndexChanged);
            // 
            // cboNetworkMaterial
            // 
            this.cboNetworkMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNetworkMaterial.FormattingEnabled = true;
            this.cboNetworkMaterial.Location = new System.Drawing.Point(146, 86);
            this.cboNetworkMaterial.Name = "cboNetworkMaterial";
            this.cboNetworkMaterial.Size = new System.Drawing.Size(211, 21);
            this.cboNetworkMaterial.TabIndex = 4;
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(146, 61);
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(211, 21);
            this.txtTag.TabIndex = 3;
            // 
            // txtAssetName
            // 
            this.txtAssetName.Location = new System.Drawing.Point(146, 36);
            this.txtAssetName.Name = "txtAssetName";
            this.txtAssetName.Size = new System.Drawing.Size(211, 21);
            this.txtAssetName.TabIndex = 2;
            // 
            // lblLocationGroup
            // 
            this.lblLocationGroup.AutoSize = true;
            this.lblLocationGroup.Location = new System.Drawing.Point(12, 168);
            this.lblLocationGroup.Name = "lblLocationGroup";
            this.lblLocationGroup.Size = new System.Drawing.Size(79, 13);
            this.lblLocationGroup.TabIndex = 7;
            this.lblLocationGroup.Text = "Location Group";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(12, 142);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(73, 13);
            this.lblSerialNumber.TabIndex = 6;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // lblCabinet
            // 
            this.lblCabinet.AutoSize = true;
            this.lblCabinet.Location = new System.Drawing.Point(12, 116);
            this.lblCabinet.Name = "lblCabinet";
            this.lblCabinet.Size = new System.Drawing.Size(44, 13);
            this.lblCabinet.TabIndex = 3;
            this.lblCabinet.Text = "Cabinet";
            // 
            // lblNetworkMaterial
            // 
            this.lblNetworkMaterial.AutoSize = true;
            this.lblNetworkMaterial.Location = new System.Drawing.Point(12, 90);
            this.lblNetworkMaterial.Name = "lblNetworkMaterial";
            this.lblNetworkMaterial.Size = new System.Drawing.Size(88, 13);
            this.lblNetworkMaterial.TabIndex = 2;
            this.lblNetworkMaterial.Text = "Network Material";
            // 
            // lblTag
            // 
            this.lblTag.AutoSize = true;
            this.lblTag.Location = new System.Drawing.Point(12, 65);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(25, 13);
            this.lblTag.TabIndex = 1;
            this.lblTag.Text = "Tag";
            // 
            // lblAssetName
            // 
            this.lblAssetName.AutoSize = true;
            this.lblAssetName.Location = new System.Drawing.Point(12, 40);
            this.lblAssetName.Name = "lblAssetName";
            this.lblAssetName.Size = new System.Drawing.Size(64, 13);
            this.lblAssetName.TabIndex = 0;
            this.lblAssetName.Text = "Asset Name";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(195, 219);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblValidate
            // 
            this.lblValidate.AutoSize = true;
            this.lblValidate.ForeColor = System.Drawing.Color.Red;
            this.lblValidate.Location = new System.Drawing.Point(12, 3);
            this.lblValidate.Name = "lblValidate";
            this.lblValidate.Size = new System.Drawing.Size(35, 13);
            this.lblValidate.TabIndex = 2;
            this.lblValidate.Text = "label1";
            this.lblValidate.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(282, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNetworkDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 257);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblValidate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.pnlNetworkCard);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNetworkDevices";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmNetworkDevices";
            this.Load += new System.EventHandler(this.frmNetworkDevices_Load);
            this.pnlNetworkCard.ResumeLayout(false);
            this.pnlNetworkCard.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlNetworkCard;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.Label lblAssetName;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblCabinet;
        private System.Windows.Forms.Label lblNetworkMaterial;
        private System.Windows.Forms.Label lblLocationGroup;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.TextBox txtAssetName;
        private System.Windows.Forms.ComboBox cboNetworkMaterial;
        private System.Windows.Forms.ComboBox cboCabinet;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.ComboBox cboPAsset;
        private System.Windows.Forms.Label lblParentAsset;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblValidate;
        private System.Windows.Forms.Label lblPAN;
        private System.Windows.Forms.Label lblAN;
        private System.Windows.Forms.Button btnCancel;

        
    }
}
