using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using System;
using System.Data;

namespace Velrilix.Caltalia.Integration.Excel.Shared.UserControls
{
    partial class ucLocationFilterDropDown
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public static CustomComboType[] DoesntContainCabinet = new CustomComboType[] { CustomComboType.MountedAssetCombo, CustomComboType.CabinetCombo };

        public static string[] SheetsThatDontContainCabinet = new string[] { "BusinessGroupCabinetAssetMap", "SupportGroupCabinetAssetMap", "CustomFieldCabinet", "NoteCabinet" };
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bSearch = new System.Windows.Forms.Button();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbCabinet = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bLocation = new System.Windows.Forms.Button();
            this.lLocation = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbItems = new System.Windows.Forms.ListBox();
            this.bNext = new System.Windows.Forms.Button();
            this.bPrevious = new System.Windows.Forms.Button();
            this.lPage = new System.Windows.Forms.Label();
            this.tvLocationTree = new System.Windows.Forms.TreeView();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.bSearch);
            this.groupBox1.Controls.Add(this.tbFilter);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbCabinet);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.bLocation);
            this.groupBox1.Controls.Add(this.lLocation);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(393, 101);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter by:";
            // 
            // bSearch
            // 
            this.bSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSearch.Location = new System.Drawing.Point(330, 44);
            this.bSearch.Name = "bSearch";
            this.bSearch.Size = new System.Drawing.Size(54, 49);
            this.bSearch.TabIndex = 4;
            this.bSearch.Text = "Search";
            this.bSearch.UseVisualStyleBackColor = true;
            this.bSearch.Click += new System.EventHandler(this.bSearch_Click);
            // 
            // tbFilter
            // 
            this.tbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilter.Location = new System.Drawing.Point(69, 72);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(255, 20);
            this.tbFilter.TabIndex = 6;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Filter";
            // 
            // cbCabinet
            // 
            this.cbCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCabinet.DropDownHeight = 100;
            this.cbCabinet.FormattingEnabled = true;
            this.cbCabinet.IntegralHeight = false;
            this.cbCabinet.Location = new System.Drawing.Point(69, 45);
            this.cbCabinet.Name = "cbCabinet";
            this.cbCabinet.Size = new System.Drawing.Size(255, 21);
            this.cbCabinet.TabIndex = 5;
            this.cbCabinet.DropDownClosed += new System.EventHandler(this.cbCabinet_DropDownClosed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Cabinet";
            // 
            // bLocation
            // 
            this.bLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bLocation.Location = new System.Drawing.Point(330, 16);
            this.bLocation.Name = "bLocation";
            this.bLocation.Size = new System.Drawing.Size(54, 23);
            this.bLocation.TabIndex = 3;
            this.bLocation.Text = "...";
            this.bLocation.UseVisualStyleBackColor = true;
            this.bLocation.Click += new System.EventHandler(this.bLocation_Click);
            // 
            // lLocation
            // 
            this.lLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lLocation.Location = new System.Drawing.Point(69, 16);
            this.lLocation.Name = "lLocation";
            this.lLocation.Size = new System.Drawing.Size(255, 23);
            this.lLocation.TabIndex = 9;
            this.lLocation.Text = "World";
            this.lLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Location";
            // 
            // lbItems
            // 
            this.lbItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbItems.FormattingEnabled = true;
            this.lbItems.Location = new System.Drawing.Point(4, 109);
            this.lbItems.Name = "lbItems";
            this.lbItems.ScrollAlwaysVisible = true;
            this.lbItems.Size = new System.Drawing.Size(393, 251);
            this.lbItems.TabIndex = 0;
            this.lbItems.SelectedIndexChanged += new System.EventHandler(this.lbItems_SelectedIndexChanged);
            // 
            // bNext
            // 
            this.bNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bNext.Enabled = false;
            this.bNext.Location = new System.Drawing.Point(365, 374);
            this.bNext.Name = "bNext";
            this.bNext.Size = new System.Drawing.Size(21, 23);
            this.bNext.TabIndex = 2;
            this.bNext.Text = ">";
            this.bNext.UseVisualStyleBackColor = true;
            this.bNext.Click += new System.EventHandler(this.bNext_Click);
            // 
            // bPrevious
            // 
            this.bPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrevious.Enabled = false;
            this.bPrevious.Location = new System.Drawing.Point(318, 374);
            this.bPrevious.Name = "bPrevious";
            this.bPrevious.Size = new System.Drawing.Size(18, 23);
            this.bPrevious.TabIndex = 1;
            this.bPrevious.Text = "<";
            this.bPrevious.UseVisualStyleBackColor = true;
            this.bPrevious.Click += new System.EventHandler(this.bPrevious_Click);
            // 
            // lPage
            // 
            this.lPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lPage.AutoSize = true;
            this.lPage.Location = new System.Drawing.Point(345, 379);
            this.lPage.Name = "lPage";
            this.lPage.Size = new System.Drawing.Size(13, 13);
            this.lPage.TabIndex = 12;
            this.lPage.Text = "1";
            // 
            // tvLocationTree
            // 
            this.tvLocationTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvLocationTree.Location = new System.Drawing.Point(4, 171);
            this.tvLocationTree.Name = "tvLocationTree";
            this.tvLocationTree.Size = new System.Drawing.Size(205, 221);
            this.tvLocationTree.TabIndex = 13;
            this.tvLocationTree.Visible = false;
            this.tvLocationTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvLocationTree_NodeMouseDoubleClick);
            // 
            // ucLocationFilterDropDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvLocationTree);
            this.Controls.Add(this.lPage);
            this.Controls.Add(this.bPrevious);
            this.Controls.Add(this.bNext);
            this.Controls.Add(this.lbItems);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "ucLocationFilterDropDown";
            this.Size = new System.Drawing.Size(400, 400);
            this.Load += new System.EventHandler(this.ucLocationFilterDropDown_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bLocation;
        private System.Windows.Forms.Label lLocation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbItems;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbCabinet;
        private System.Windows.Forms.Button bNext;
        private System.Windows.Forms.Button bPrevious;
        private System.Windows.Forms.Label lPage;
        private System.Windows.Forms.Button bSearch;
        private System.Windows.Forms.TextBox tbFilter;

        private DataTable dtLocations;
        private Credentials credentials;
        private string userName;
        private ApplicationId applicationId;
        private string entity;
        private string lookUpName;
        private string[] itemValues;
        private string locationFilter = "World";
        private int typeId;
        private int page = 1;
        private int cabinetsPage = 1;
        private string getDatalookUp = string.Empty;
        private System.Windows.Forms.TreeView tvLocationTree;

        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
    }
}
