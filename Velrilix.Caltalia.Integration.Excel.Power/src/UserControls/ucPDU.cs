/*
 * Drives the actions-pane panel for the "PDU" worksheet: it shows when the sheet was last
 * synchronized, lights up the Synchronize button while the sheet's source table holds pending
 * changes, opens the filter dialog, and loads data a page at a time through the embedded load
 * manager. The handlers share the tracker item field, which can be null at first, so most of them
 * look it up again before use. Each handler detaches SourceDataChanged before attaching it, so the
 * handler is never hooked twice, and then calls it directly to recompute the button state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Power.Properties;

namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    public class ucPDU : UserControl, IActionPaneControl, IPaginatedControl
    {
        /// <summary>
        /// Tracker item for the PDU sheet; it stays null until the tracker has an entry for "PDU",
        /// and the filter button creates that entry if none exists.
        /// </summary>
        SheetTrackerItem sti;
        const string _sheetName = "PDU";

        private System.ComponentModel.IContainer components;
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
        private GroupBox grpErrors;
        private ListBox lstErrors;
        private ucLoadManager ucLoadManager;

        public ucPDU()
        {
            InitializeComponent();

            // The constructor runs after InitializeComponent, so this user setting replaces the
            // designer's page size of 0.
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            ucLookUp luc = new ucLookUp(_sheetName);
            // The lookup is found by this name in the Load handler and after a data load, so the
            // name must not change.
            luc.Name = "ucLookup";
            luc.PlaceControl(lblHeader.Left, 178, Width);
            Controls.Add(luc);

            // Without a tracker the sync labels and change subscription are skipped; the load
            // handler attaches them later.
            if (sti == null) { return; }
            UpdateLastSyncDisplay();
            sti.SourceDataChanged -= sti_SourceDataChanged;
            sti.SourceDataChanged += sti_SourceDataChanged;
            sti_SourceDataChanged(null, null);

        }

        private void ucPDU_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Control c = Controls.Find("ucLookup", true)[0];
            // Moves the errors group, laid out at y 500, to 5 px below the lookup control.
            grpErrors.Top = c.Top + c.Height + 5;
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
                // Detached during the sync so changes made by it do not toggle the button; the
                // state is recomputed once afterwards.
                sti.SourceDataChanged -= sti_SourceDataChanged;
                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
                if (sti == null) sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // The button state is recomputed so it still matches the table's pending changes
                // after a failure.
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (sti != null)
                    sti_SourceDataChanged(null, null);
                return;                
            }
            finally
            {
                // Runs on both success and failure, restoring the subscription removed at the
                // start of the try block.
                if(sti != null)
                    sti.SourceDataChanged += sti_SourceDataChanged;
            }
        }
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null) { sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName); }
            // Creates the tracker and registers it, so later lookups by sheet name find it.
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }
            using (frmFilter ff = new frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.Power))
            {
                ff.ShowDialog();
            }
        }
        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            bool go = true;
            // An enabled Synchronize button means unsynchronized changes exist; loading asks
            // first, with No as the default button.
            if(btnSync.Enabled)
            {
                go = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }
            if (!go) { return; }
            // Disabled while loading so a second load cannot start before this one completes.
            ucLoadManager.Enabled = false;
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page,
                e.RefreshLookups);
            Globals.PDU.Range["B3", "B3"].Activate();
            // The lookup is rebound only when the load was asked to refresh lookups.
            if (e.RefreshLookups)
                ((ucLookUp)Controls.Find("ucLookup", true)[0]).BindData();

            if (sti == null) { sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName); }
            // A load can leave a tracker where none existed before, so the subscription is set up
            // here as well.
            if (sti != null)
            {
                sti.SourceDataChanged -= sti_SourceDataChanged;
                sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
            }
            ucLoadManager.Enabled = true;
        }
        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null) { sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName); }
            if (sti.Source != null)
            {
                // DataTable.GetChanges returns null when no rows are added, modified or deleted,
                // so any pending edit highlights the button.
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
            // Forces an immediate repaint even when no source exists and the state is unchanged.
            btnSync.Refresh();
        }

        private void UpdateLastSyncDisplay()
        {
            // MinValue means never synchronized, so the labels keep "--".
            if (sti.LastSyncDateTime == DateTime.MinValue) return;
            lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides the errors group box, which is the list's parent.
            lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            // Loading goes through the load manager instead of calling LoadData directly.
            this.ucLoadManager.LoadClick();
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
        /// Designer layout: Synchronize starts disabled and the errors group starts hidden.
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
            this.grpErrors = new GroupBox();
            this.lstErrors = new ListBox();
            this.ucLoadManager = new ucLoadManager(true);
            this.grpErrors.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHome
            // 
            this.btnHome.Location = new Point(167, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(78, 23);
            this.btnHome.TabIndex = 15;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new EventHandler(this.btnHome_Click);
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new Point(167, 135);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new Size(78, 23);
            this.btnSync.TabIndex = 14;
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
            this.lblDate.TabIndex = 13;
            this.lblDate.Text = "Date:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new Point(3, 52);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(38, 13);
            this.lblTime.TabIndex = 12;
            this.lblTime.Text = "Time:";
            // 
            // lblSyncHead
            // 
            this.lblSyncHead.AutoSize = true;
            this.lblSyncHead.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSyncHead.Location = new Point(3, 33);
            this.lblSyncHead.Name = "lblSyncHead";
            this.lblSyncHead.Size = new Size(109, 13);
            this.lblSyncHead.TabIndex = 11;
            this.lblSyncHead.Text = "Last synchronized";
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDB.Location = new Point(3, 11);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new Size(64, 13);
            this.lblDB.TabIndex = 10;
            this.lblDB.Text = "Database:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new Point(3, 158);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(82, 16);
            this.lblHeader.TabIndex = 9;
            this.lblHeader.Text = "PDU Assets";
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
            this.lblDataBaseValue.TabIndex = 36;
            this.lblDataBaseValue.Text = "--";
            // 
            // lblDateValue
            // 
            this.lblDateValue.AutoSize = true;
            this.lblDateValue.Location = new Point(46, 71);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new Size(15, 13);
            this.lblDateValue.TabIndex = 35;
            this.lblDateValue.Text = "--";
            // 
            // lblTimeValue
            // 
            this.lblTimeValue.AutoSize = true;
            this.lblTimeValue.Location = new Point(46, 52);
            this.lblTimeValue.Name = "lblTimeValue";
            this.lblTimeValue.Size = new Size(15, 13);
            this.lblTimeValue.TabIndex = 34;
            this.lblTimeValue.Text = "--";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new Point(3, 500);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new Size(242, 134);
            this.grpErrors.TabIndex = 44;
            this.grpErrors.TabStop = false;
            this.grpErrors.Text = "Errors to be resolved";
            this.grpErrors.Visible = false;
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
            // ucLoadManager
            // 
            this.ucLoadManager.Location = new Point(16, 87);
            this.ucLoadManager.Name = "ucLoadManager";
            this.ucLoadManager.PageSize = 0;
            this.ucLoadManager.Size = new Size(231, 66);
            this.ucLoadManager.TabIndex = 68;
            this.ucLoadManager.LoadDataClicked += new EventHandler<LoadDataEventArgs>(this.ucLoadManager_LoadDataClicked);
            // 
            // ucPDU
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.lblDataBaseValue);
            this.Controls.Add(this.btnSetFilter);
            this.Controls.Add(this.lblDateValue);
            this.Controls.Add(this.lblTimeValue);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSyncHead);
            this.Controls.Add(this.lblDB);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.ucLoadManager);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucPDU";
            this.Size = new Size(260, 741);
            this.Load += new EventHandler(this.ucPDU_Load);
            this.grpErrors.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
