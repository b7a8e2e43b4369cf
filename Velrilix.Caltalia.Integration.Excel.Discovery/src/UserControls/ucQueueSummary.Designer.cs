namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    partial class ucQueueSummary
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
            this.btnReload = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.cboManufacturer = new System.Windows.Forms.ComboBox();
            this.grpCreate = new System.Windows.Forms.GroupBox();
            this.btnCreateAlias = new System.Windows.Forms.Button();
            this.grpDiscovered = new System.Windows.Forms.GroupBox();
            this.txtAliasManufacturer = new System.Windows.Forms.TextBox();
            this.txtAliasModel = new System.Windows.Forms.TextBox();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.grpCaltalia = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboModel = new System.Windows.Forms.ComboBox();
            this.cboAliasMaterialType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grpCreateNewMaterial = new System.Windows.Forms.GroupBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.txtManufacturer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnProcessQueue = new System.Windows.Forms.Button();
            this.grpCreate.SuspendLayout();
            this.grpDiscovered.SuspendLayout();
            this.grpCaltalia.SuspendLayout();
            this.grpCreateNewMaterial.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(168, 30);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(78, 23);
            this.btnSetFilter.TabIndex = 44;
            this.btnSetFilter.Text = "Set Filter...";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
            // 
            // btnReload
            // 
            this.btnReload.Location = new System.Drawing.Point(168, 55);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(78, 23);
            this.btnReload.TabIndex = 45;
            this.btnReload.Text = "Reload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(168, 5);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(78, 23);
            this.btnHome.TabIndex = 43;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new System.Drawing.Point(5, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(113, 16);
            this.lblHeader.TabIndex = 37;
            this.lblHeader.Text = "Queue Summary";
            // 
            // cboManufacturer
            // 
            this.cboManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboManufacturer.FormattingEnabled = true;
            this.cboManufacturer.Location = new System.Drawing.Point(9, 32);
            this.cboManufacturer.Name = "cboManufacturer";
            this.cboManufacturer.Size = new System.Drawing.Size(207, 21);
            this.cboManufacturer.TabIndex = 46;
            this.cboManufacturer.SelectedValueChanged += new System.EventHandler(this.cboManufacturer_SelectedValueChanged);
            // 
            // grpCreate
            // 
            this.grpCreate.Controls.Add(this.btnCreateAlias);
            this.grpCreate.Controls.Add(this.grpDiscovered);
            this.grpCreate.Controls.Add(this.grpCaltalia);
            this.grpCreate.Location = new System.Drawing.Point(3, 94);
            this.grpCreate.Name = "grpCreate";
            this.grpCreate.Size = new System.Drawing.Size(243, 324);
            this.grpCreate.TabIndex = 47;
            this.grpCreate.TabStop = false;
            this.grpCreate.Text = "Create alias against existing material";
            // 
            // btnCreateAlias
            // 
            this.btnCreateAlias.Location = new System.Drawing.Point(18, 295);
            this.btnCreateAlias.Name = "btnCreateAlias";
            this.btnCreateAlias.Size = new System.Drawing.Size(208, 23);
            this.btnCreateAlias.TabIndex = 53;
            this.btnCreateAlias.Text = "Create Alias";
            this.btnCreateAlias.UseVisualStyleBackColor = true;
            this.btnCreateAlias.Click += new System.EventHandler(this.btnCreateAlias_Click);
            // 
            // grpDiscovered
            // 
            this.grpDiscovered.Controls.Add(this.txtAliasManufacturer);
            this.grpDiscovered.Controls.Add(this.txtAliasModel);
            this.grpDiscovered.Controls.Add(this.lblManufacturer);
            this.grpDiscovered.Controls.Add(this.lblModel);
            this.grpDiscovered.Location = new System.Drawing.Point(9, 19);
            this.grpDiscovered.Name = "grpDiscovered";
            this.grpDiscovered.Size = new System.Drawing.Size(223, 101);
            this.grpDiscovered.TabIndex = 55;
            this.grpDiscovered.TabStop = false;
            this.grpDiscovered.Text = "Discovered Value";
            // 
            // txtAliasManufacturer
            // 
            this.txtAliasManufacturer.Location = new System.Drawing.Point(8, 34);
            this.txtAliasManufacturer.Name = "txtAliasManufacturer";
            this.txtAliasManufacturer.ReadOnly = true;
            this.txtAliasManufacturer.Size = new System.Drawing.Size(208, 20);
            this.txtAliasManufacturer.TabIndex = 53;
            // 
            // txtAliasModel
            // 
            this.txtAliasModel.Location = new System.Drawing.Point(8, 73);
            this.txtAliasModel.Name = "txtAliasModel";
            this.txtAliasModel.ReadOnly = true;
            this.txtAliasModel.Size = new System.Drawing.Size(207, 20);
            this.txtAliasModel.TabIndex = 53;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.Location = new System.Drawing.Point(7, 18);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(70, 13);
            this.lblManufacturer.TabIndex = 47;
            this.lblManufacturer.Text = "Manufacturer";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(5, 57);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(36, 13);
            this.lblModel.TabIndex = 50;
            this.lblModel.Text = "Model";
            // 
            // grpCaltalia
            // 
            this.grpCaltalia.Controls.Add(this.cboManufacturer);
            this.grpCaltalia.Controls.Add(this.label5);
            this.grpCaltalia.Controls.Add(this.cboModel);
            this.grpCaltalia.Controls.Add(this.cboAliasMaterialType);
            this.grpCaltalia.Controls.Add(this.label6);
            this.grpCaltalia.Controls.Add(this.label4);
            this.grpCaltalia.Location = new System.Drawing.Point(9, 139);
            this.grpCaltalia.Name = "grpCaltalia";
            this.grpCaltalia.Size = new System.Drawing.Size(223, 143);
            this.grpCaltalia.TabIndex = 56;
            this.grpCaltalia.TabStop = false;
            this.grpCaltalia.Text = "caltalia Value";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 47;
            this.label5.Text = "Manufacturer";
            // 
            // cboModel
            // 
            this.cboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModel.FormattingEnabled = true;
            this.cboModel.Location = new System.Drawing.Point(8, 112);
            this.cboModel.Name = "cboModel";
            this.cboModel.Size = new System.Drawing.Size(208, 21);
            this.cboModel.TabIndex = 51;
            this.cboModel.SelectedIndexChanged += new System.EventHandler(this.cboModel_SelectedIndexChanged);
            // 
            // cboAliasMaterialType
            // 
            this.cboAliasMaterialType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAliasMaterialType.FormattingEnabled = true;
            this.cboAliasMaterialType.Location = new System.Drawing.Point(8, 72);
            this.cboAliasMaterialType.Name = "cboAliasMaterialType";
            this.cboAliasMaterialType.Size = new System.Drawing.Size(208, 21);
            this.cboAliasMaterialType.TabIndex = 49;
            this.cboAliasMaterialType.SelectedIndexChanged += new System.EventHandler(this.cboAliasMaterialType_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 50;
            this.label6.Text = "Model";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "Material Type";
            // 
            // grpCreateNewMaterial
            // 
            this.grpCreateNewMaterial.Controls.Add(this.lblDesc);
            this.grpCreateNewMaterial.Controls.Add(this.txtModel);
            this.grpCreateNewMaterial.Controls.Add(this.txtManufacturer);
            this.grpCreateNewMaterial.Controls.Add(this.label2);
            this.grpCreateNewMaterial.Controls.Add(this.label1);
            this.grpCreateNewMaterial.Location = new System.Drawing.Point(3, 436);
            this.grpCreateNewMaterial.Name = "grpCreateNewMaterial";
            this.grpCreateNewMaterial.Size = new System.Drawing.Size(243, 157);
            this.grpCreateNewMaterial.TabIndex = 53;
            this.grpCreateNewMaterial.TabStop = false;
            this.grpCreateNewMaterial.Text = "Create new material";
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(9, 20);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(216, 40);
            this.lblDesc.TabIndex = 54;
            this.lblDesc.Text = "To create a new material copy the details below into the Data BDM for the specfic" +
    " material type to be created.";
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(9, 123);
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(223, 20);
            this.txtModel.TabIndex = 53;
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Location = new System.Drawing.Point(9, 84);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.ReadOnly = true;
            this.txtManufacturer.Size = new System.Drawing.Size(223, 20);
            this.txtManufacturer.TabIndex = 53;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Model";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Manufacturer";
            // 
            // btnProcessQueue
            // 
            this.btnProcessQueue.Location = new System.Drawing.Point(12, 619);
            this.btnProcessQueue.Name = "btnProcessQueue";
            this.btnProcessQueue.Size = new System.Drawing.Size(223, 23);
            this.btnProcessQueue.TabIndex = 54;
            this.btnProcessQueue.Text = "Process Discover Queue";
            this.btnProcessQueue.UseVisualStyleBackColor = true;
            this.btnProcessQueue.Click += new System.EventHandler(this.btnProcessQueue_Click);
            // 
            // ucQueueSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnProcessQueue);
            this.Controls.Add(this.grpCreateNewMaterial);
            this.Controls.Add(this.grpCreate);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.lblHeader);
            this.Name = "ucQueueSummary";
            this.Size = new System.Drawing.Size(252, 660);
            this.Load += new System.EventHandler(this.ucQueueSummary_Load);
            this.grpCreate.ResumeLayout(false);
            this.grpDiscovered.ResumeLayout(false);
            this.grpDiscovered.PerformLayout();
            this.grpCaltalia.ResumeLayout(false);
            this.grpCaltalia.PerformLayout();
            this.grpCreateNewMaterial.ResumeLayout(false);
            this.grpCreateNewMaterial.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnSetFilter;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ComboBox cboManufacturer;
        private System.Windows.Forms.GroupBox grpCreate;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.ComboBox cboModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Button btnCreateAlias;
        private System.Windows.Forms.GroupBox grpCreateNewMaterial;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.TextBox txtManufacturer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAliasModel;
        private System.Windows.Forms.TextBox txtAliasManufacturer;
        private System.Windows.Forms.ComboBox cboAliasMaterialType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnProcessQueue;
        private System.Windows.Forms.GroupBox grpDiscovered;
        private System.Windows.Forms.GroupBox grpCaltalia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblDesc;
    }
}
