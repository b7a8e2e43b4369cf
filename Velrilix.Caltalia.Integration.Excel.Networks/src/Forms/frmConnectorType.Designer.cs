namespace Velrilix.Caltalia.Integration.Excel.Networks.Forms
{
    partial class frmConnectorType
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
            lblInput = new System.Windows.Forms.Label();
            txtInput = new System.Windows.Forms.TextBox();
            btnAdd = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            lblValidate = new System.Windows.Forms.Label();
            lblAst = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblInput
            // 
            lblInput.AutoSize = true;
            lblInput.Location = new System.Drawing.Point(5, 28);
            lblInput.Name = "lblInput";
            lblInput.Size = new System.Drawing.Size(57, 13);
            lblInput.TabIndex = 0;
            lblInput.Text = "Connector Type";
            // 
            // txtInput
            // 
            txtInput.Location = new System.Drawing.Point(118, 24);
            txtInput.Name = "txtInput";
            txtInput.Size = new System.Drawing.Size(100, 21);
            txtInput.TabIndex = 1;
            // 
            // btnAdd
            // 
            btnAdd.Location = new System.Drawing.Point(90, 52);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(57, 23);
            btnAdd.TabIndex = 2;
            btnAdd.Text = "Add";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(162, 52);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(57, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // lblValidate
            // 
            lblValidate.AutoSize = true;
            lblValidate.ForeColor = System.Drawing.Color.Red;
            lblValidate.Location = new System.Drawing.Point(5, 4);
            lblValidate.Name = "lblValidate";
            lblValidate.Size = new System.Drawing.Size(35, 13);
            lblValidate.TabIndex = 14;
            lblValidate.Text = "label1";
            lblValidate.Visible = false;
            // 
            // lblAst
            // 
            lblAst.AutoSize = true;
            lblAst.ForeColor = System.Drawing.Color.Black;
            lblAst.Location = new System.Drawing.Point(103, 24);
            lblAst.Name = "lblAst";
            lblAst.Size = new System.Drawing.Size(13, 13);
            lblAst.TabIndex = 148;
            lblAst.Text = "*";
            // 
            // frmConnectorType
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(226, 81);
            Controls.Add(lblInput);
            Controls.Add(lblAst);
            Controls.Add(lblValidate);
            Controls.Add(btnCancel);
            Controls.Add(btnAdd);
            Controls.Add(txtInput);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmConnectorType";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "frmInputBox";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblValidate;
        private System.Windows.Forms.Label lblAst;


    }
}
