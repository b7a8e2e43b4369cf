/*
 * A task-pane panel for the "Mixed Port Mapping" sheet that ties the sheet's tracker item to a
 * lookup control, a paged load manager, a filter dialog, a cable-type form and a Synchronize
 * button. The constructor finds the tracker item, adds the lookup control and, if the item exists,
 * subscribes to its SourceDataChanged event, which enables and colours the button while the first
 * table holds pending changes. The load and filter handlers look the item up again when it is
 * null, because it may only exist after loading or filtering. Load places the error group below
 * the lookup control and swaps the units text when the service reports imperial.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Networks;
using Velrilix.Caltalia.Integration.Excel.Networks.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Networks.Properties;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public class ucMixedPortMapping : UserControl, INetworkControl
    {

        /// <summary>
        /// Tracker item for this sheet. It can be null until a load or filter creates it, and every
        /// handler here reads it.
        /// </summary>
        private Shared.SheetTrackerItem sti;
        private const string _sheetName = "Mixed Port Mapping";

        private IContainer components;
        private Button btnHome;
        private Button btnSync;
        private Label lblDate;
        private Label lblTime;
        private Label lblSyncHead;
        private Label lblDB;
        private Label lblHeader;
        private Button btnSetFilter;
        private Label lblDataBaseValue;
        private Label lblDateValue;
        private Label lblTimeValue;
        private ListBox lstErrors;
        private Label lblAddCT;
        private Button btnAddNewCableType;
        private Label lblDesc;
        private Panel pnlDefinitions;
        private GroupBox grpErrors;
        private Shared.UserControls.ucLoadManager ucLoadManager;
        private Label lblMetric;

        public ucMixedPortMapping()
        {
            InitializeComponent();
            lblDesc.Text = "Used to add a new Network\nCable Type";
            // A null result makes the constructor stop after the lookup and page-size setup, so
            // the sync labels and the event subscription are skipped.
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            var lookUpControl = new ucLookUp(_sheetName) { Name = "ucLookup" };
            lookUpControl.PlaceControl(lblHeader.Left, 258, this.Width);
            Controls.Add(lookUpControl);
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;
            if (sti == null) return;

            UpdateLastSyncDisplay();

            // Removing before adding leaves one subscription at most. The direct call that follows
            // sets the button's first state.
            sti.SourceDataChanged -= sti_SourceDataChanged;
            sti.SourceDataChanged += sti_SourceDataChanged;
            sti_SourceDataChanged(null, null);
        }

        /// <summary>
        /// This method is called on a UIThread, no need to invoke
        /// </summary>
        void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (sti.Source != null)
            {
                // GetChanges returns null when the table has no added, modified or deleted rows.
                // Only Tables[0] is checked, and a null Source leaves the button as it was.
                if (sti.Source.Tables[0].GetChanges() != null)
                {
                    btnSync.Enabled = true;
                    btnSync.BackColor = Color.LightGreen;
                    btnSync.ForeColor = Color.Blue;
                }
                else
                {
                    btnSync.Enabled = false;
                    btnSync.BackColor = SystemColors.Control;
                    btnSync.ForeColor = SystemColors.ControlText;
                }
            }
        
            btnSync.Refresh();
        }

        private void UpdateLastSyncDisplay()
        {
            // MinValue stands for "never synchronised", so the labels keep their "--" text.
            if (sti.LastSyncDateTime == DateTime.MinValue) return;

            lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }

        private void ucMixedPortMapping_Load(object sender, EventArgs e)
        {
            if (sti != null)
            {
                if (sti.Source != null)
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }

            // Controls.Find searches nested controls, and index 0 depends on the lookup added in
            // the constructor. For example, a lookup at top 258 with height 100 puts the group at
            // 363 and makes this control 363 + 134 + 10 = 507 high.
            var control = Controls.Find("ucLookup", true)[0];
            grpErrors.Top = control.Top + control.Height + 5;
            Height = grpErrors.Top + grpErrors.Height + 10;

            var versionService = Shared.Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            // The value is the IsImperial result despite its name. When it is false, the
            // designer's mm/kg text stays.
            var metric = Shared.Helper.IsImperial(versionService);
            if (metric)
            {
                lblMetric.Text = Shared.Helper.ImperialText;
            }
        }

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // The parent is grpErrors, so the whole error group is hidden.
            lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            // This raises LoadDataClicked, which is handled by ucLoadManager_LoadDataClicked.
            ucLoadManager.LoadClick();
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached while Synchronise runs. The finally block attaches it
                // again on success and on failure, and the return in the catch still passes
                // through finally.
                sti.SourceDataChanged -= sti_SourceDataChanged;

                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
                if (sti == null)
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                // The time is stamped only when Synchronise returns without throwing.
                sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // The button is enabled again so the user can retry after the error message.
                btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Synchronize", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                if (sti != null) sti.SourceDataChanged += sti_SourceDataChanged;
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (sti == null)
            {
                // An item with a null source is created and registered, so the filter dialog
                // always has an item to configure.
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }

            using (var frm = new frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.Networks))
            {
                frm.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            bool confirmed = true;
            // An enabled Synchronize button means unsynchronised changes exist. The default answer
            // is No, so pressing Enter cancels the load.
            if (btnSync.Enabled)
                confirmed = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;

            if (!confirmed) return;

            // The load manager is disabled during the load, and finally turns it back on even when
            // LoadData throws.
            ucLoadManager.Enabled = false;
            try
            {
                var pageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);
                // This hands the loaded page back to the load manager.
                e.PageLoaded = pageLoaded;
                Globals.Sheet7.Range["B3:B3"].Activate();

                var lookUpControl = (ucLookUp)Controls.Find("ucLookup", true)[0];
                lookUpControl.BindData();
                if (sti == null)
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                if (sti != null)
                {
                    // The item may have been created by LoadData, so the subscription and button
                    // state are refreshed here.
                    sti.SourceDataChanged -= sti_SourceDataChanged;
                    sti.SourceDataChanged += sti_SourceDataChanged;
                    sti_SourceDataChanged(null, null);
                }
            }
            finally
            {
                ucLoadManager.Enabled = true;
            }
        }

        private void btnAddNewCableType_Click(object sender, EventArgs e)
        {
            // The form is shown modally and disposed when closed.
            using (var frm = new frmNetworkCableType(_sheetName) { Text = "Add Network Cable Type" })
            {
                frm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In this layout, btnSync starts disabled and grpErrors hidden. PageSize 0 is replaced by
        /// UserSettings.DefaultPageSize in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnHome = new Button();
            this.btnSync = new Button();
            this.lblDate = new Label();
            this.lblTime = new Label();
            this.lblSyncHead = new Label();
            this.lblDB = new Label();
            this.lblHeader = new Label();
            this.btnSetFilter = new Button();
            this.lblDataBaseValue = new Label();
            this.lblDateValue = new Label();
            this.lblTimeValue = new Label();
            this.lstErrors = new ListBox();
            this.lblAddCT = new Label();
            this.btnAddNewCableType = new Button();
            this.lblDesc = new Label();
            this.pnlDefinitions = new Panel();
            this.grpErrors = new GroupBox();
            this.ucLoadManager = new Shared.UserControls.ucLoadManager(true);
            this.lblMetric = new Label();
            this.pnlDefinitions.SuspendLayout();
            this.grpErrors.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHome
            // 
            this.btnHome.Location = new Point(167, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(78, 23);
            this.btnHome.TabIndex = 14;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new EventHandler(this.btnHome_Click);
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new Point(169, 135);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new Size(78, 23);
            this.btnSync.TabIndex = 13;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new EventHandler(this.btnSync_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new Point(3, 71);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(37, 13);
            this.lblDate.TabIndex = 12;
            this.lblDate.Text = "Date:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new Point(3, 52);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(38, 13);
            this.lblTime.TabIndex = 11;
            this.lblTime.Text = "Time:";
            // 
            // lblSyncHead
            // 
            this.lblSyncHead.AutoSize = true;
            this.lblSyncHead.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSyncHead.Location = new Point(3, 33);
            this.lblSyncHead.Name = "lblSyncHead";
            this.lblSyncHead.Size = new Size(109, 13);
            this.lblSyncHead.TabIndex = 10;
            this.lblSyncHead.Text = "Last synchronized";
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDB.Location = new Point(3, 11);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new Size(64, 13);
            this.lblDB.TabIndex = 9;
            this.lblDB.Text = "Database:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new Point(4, 179);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(119, 13);
            this.lblHeader.TabIndex = 15;
            this.lblHeader.Text = "Mixed Port Mapping";
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new Point(167, 31);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new Size(78, 23);
            this.btnSetFilter.TabIndex = 22;
            this.btnSetFilter.Text = "Set Filter...";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Click += new EventHandler(this.btnSetFilter_Click);
            // 
            // lblDataBaseValue
            // 
            this.lblDataBaseValue.AutoSize = true;
            this.lblDataBaseValue.Location = new Point(74, 11);
            this.lblDataBaseValue.Name = "lblDataBaseValue";
            this.lblDataBaseValue.Size = new Size(15, 13);
            this.lblDataBaseValue.TabIndex = 33;
            this.lblDataBaseValue.Text = "--";
            // 
            // lblDateValue
            // 
            this.lblDateValue.AutoSize = true;
            this.lblDateValue.Location = new Point(46, 71);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new Size(15, 13);
            this.lblDateValue.TabIndex = 32;
            this.lblDateValue.Text = "--";
            // 
            // lblTimeValue
            // 
            this.lblTimeValue.AutoSize = true;
            this.lblTimeValue.Location = new Point(46, 52);
            this.lblTimeValue.Name = "lblTimeValue";
            this.lblTimeValue.Size = new Size(15, 13);
            this.lblTimeValue.TabIndex = 31;
            this.lblTimeValue.Text = "--";
            // 
            // lstErrors
            // 
            this.lstErrors.FormattingEnabled = true;
            this.lstErrors.HorizontalScrollbar = true;
            this.lstErrors.Location = new Point(7, 19);
            this.lstErrors.Name = "lstErrors";
            this.lstErrors.Size = new Size(229, 108);
            this.lstErrors.TabIndex = 35;
            // 
            // lblAddCT
            // 
            this.lblAddCT.AutoSize = true;
            this.lblAddCT.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAddCT.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblAddCT.Location = new Point(3, 16);
            this.lblAddCT.Name = "lblAddCT";
            this.lblAddCT.Size = new Size(120, 13);
            this.lblAddCT.TabIndex = 0;
            this.lblAddCT.Text = "Add New Cable Type";
            // 
            // btnAddNewCableType
            // 
            this.btnAddNewCableType.Location = new Point(180, 11);
            this.btnAddNewCableType.Name = "btnAddNewCableType";
            this.btnAddNewCableType.Size = new Size(56, 23);
            this.btnAddNewCableType.TabIndex = 1;
            this.btnAddNewCableType.Text = "Add";
            this.btnAddNewCableType.UseVisualStyleBackColor = true;
            this.btnAddNewCableType.Click += new EventHandler(this.btnAddNewCableType_Click);
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.ForeColor = Color.Black;
            this.lblDesc.Location = new Point(6, 29);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new Size(40, 13);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "lblDesc";
            // 
            // pnlDefinitions
            // 
            this.pnlDefinitions.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDefinitions.Controls.Add(this.lblDesc);
            this.pnlDefinitions.Controls.Add(this.btnAddNewCableType);
            this.pnlDefinitions.Controls.Add(this.lblAddCT);
            this.pnlDefinitions.Location = new Point(4, 205);
            this.pnlDefinitions.Name = "pnlDefinitions";
            this.pnlDefinitions.Size = new Size(241, 69);
            this.pnlDefinitions.TabIndex = 42;
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new Point(3, 391);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new Size(242, 134);
            this.grpErrors.TabIndex = 43;
            this.grpErrors.TabStop = false;
            this.grpErrors.Text = "Errors to be resolved";
            this.grpErrors.Visible = false;
            // 
            // ucLoadManager
            // 
            this.ucLoadManager.Location = new Point(16, 87);
            this.ucLoadManager.Name = "ucLoadManager";
            this.ucLoadManager.PageSize = 0;
            this.ucLoadManager.Size = new Size(231, 66);
            this.ucLoadManager.TabIndex = 67;
            this.ucLoadManager.LoadDataClicked += new EventHandler<LoadDataEventArgs>(this.ucLoadManager_LoadDataClicked);
            // 
            // lblMetric
            // 
            this.lblMetric.AutoSize = true;
            this.lblMetric.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMetric.ForeColor = Color.Black;
            this.lblMetric.Location = new Point(5, 163);
            this.lblMetric.Name = "lblMetric";
            this.lblMetric.Size = new Size(238, 13);
            this.lblMetric.TabIndex = 69;
            this.lblMetric.Text = "Length is displayed in \"mm\" and weight is in \"kg\" ";
            // 
            // ucMixedPortMapping
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblMetric);
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.pnlDefinitions);
            this.Controls.Add(this.lblDataBaseValue);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.lblDateValue);
            this.Controls.Add(this.lblTimeValue);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSyncHead);
            this.Controls.Add(this.lblDB);
            this.Controls.Add(this.ucLoadManager);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucMixedPortMapping";
            this.Size = new Size(250, 762);
            this.Load += new EventHandler(this.ucMixedPortMapping_Load);
            this.pnlDefinitions.ResumeLayout(false);
            this.pnlDefinitions.PerformLayout();
            this.grpErrors.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
