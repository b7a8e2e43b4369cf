/*
 * Runs a side panel for one workbook sheet through its sheet tracker item: it loads pages of data,
 * opens the filter dialog, synchronises edits and opens dialogs that add connection and data
 * types. The tracker item is looked up by the fixed sheet name and may not exist yet, so several
 * handlers look it up again, and the filter button creates and registers one if it is missing. The
 * Synchronize button is switched on or off only by sti_SourceDataChanged, which checks whether the
 * source has pending changes. Load places the error box below the lookup control that the
 * constructor adds.
 */
using System;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucNetworkDevicePortNaming : UserControl, INetworkControl
    {
        /// <summary>
        /// Null until a tracker item for the sheet is found or created, so handlers look it up
        /// again before using it.
        /// </summary>
        SheetTrackerItem _sti;
        /// <summary>
        /// Key for the tracker lookups, for synchronising and loading, and for the lookup and add
        /// dialogs.
        /// </summary>
        const string _sheetName = "Network Device Port Naming";

      
        public ucNetworkDevicePortNaming()
        {
            InitializeComponent();

            lblDesc.Text = "Used to add a new port\nconnection type for network\ncards";
            lblDescDT.Text = "Used to add a new port data\ntype for network cards";

            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // Load and the load handler later find this control by this Name through
            // Controls.Find, so renaming it breaks both.
            var lookup = new ucLookUp(_sheetName) { Name = "ucLookup" };
            // Y 309 sits just below pnlDefinitions, which spans 178 + 126 = 304.
            lookup.PlaceControl(lblHeader.Left, 309, Width);
            Controls.Add(lookup);
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            // With no tracker item, the sync labels keep "--" and Synchronize stays disabled as
            // the designer set it.
            if (_sti == null) return;

            UpdateLastSyncDisplay();
            // Removing the handler before adding it keeps a single subscription. The call with
            // nulls then sets the starting state of the button.
            _sti.SourceDataChanged -=sti_SourceDataChanged;
            _sti.SourceDataChanged += sti_SourceDataChanged;
            sti_SourceDataChanged(null, null);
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
                // The handler is detached while synchronising, and the finally block attaches it
                // again.
                _sti.SourceDataChanged -= sti_SourceDataChanged;
                btnSync.Enabled = false;

                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                if (_sti == null)
                   _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

                // The time is stamped only after Synchronise returns without throwing. On failure
                // the old time stays shown.
                _sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sync", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The button was disabled above, so it is evaluated again in case pending changes
                // remain.
                if (_sti != null) sti_SourceDataChanged(null, null);
            }
            finally
            {
                if (_sti != null) _sti.SourceDataChanged += sti_SourceDataChanged;
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }

            // The tracker item is non-null here, because the block above creates it if the lookup
            // fails.
            using (var filt = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, ApplicationId.NetworkDevicePortNaming))
            {
                filt.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            bool ok = true;

            // An enabled Synchronize button means there are unsynchronised changes, so the user
            // must confirm. No is the default answer.
            if (btnSync.Enabled)
            {
                ok = MessageBox.Show(Properties.Resources.ConfirmLoadWithNotSynchronizedData, 
                                   "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }
            if (!ok) return;

            // Disabled for the length of the load to block repeated clicks, and enabled again at
            // the end.
            ucLoadManager.Enabled = false;

            //Load New Data To Network Sheet
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, 
                                                                               e.Page, e.RefreshLookups, true, true, false);
            Globals.Sheet3.Range["B3:B3", "B3:B3"].Activate();


            var lookup =  (ucLookUp)(Controls.Find("ucLookup", true)[0]);

            lookup.BindData();

            // Loading may have created the tracker item, so it is looked up again and subscribed
            // once.
            if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (_sti != null)
            {
                _sti.SourceDataChanged -= sti_SourceDataChanged;
                _sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
            }

            ucLoadManager.Enabled = true;
        }

        private void btnAddNewConnectionType_Click(object sender, EventArgs e)
        {
            using (var c = new Networks.Forms.frmConnectorType(_sheetName) { Text = "Add Network Connector Type" })
            {
                c.ShowDialog();
            }
        }

        private void btnAddDataType_Click(object sender, EventArgs e)
        {
            using (var c = new Networks.Forms.frmDataType(_sheetName) { Text = "Add Network Port Data Type" })
            {
                c.ShowDialog();
            }
        }

        private void ucNetworkDevicePortNaming_Load(object sender, EventArgs e)
        {
            //we need to enable this control if the tab has a source.
            if (_sti != null)
            {
                // The workbook's add buttons are enabled only when the tracker item has a loaded
                // source.
                if (_sti.Source != null) 
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }
            else
                Globals.ThisWorkbook.DisableAddButtons();

            Control lookup = Controls.Find("ucLookup", true)[0];

            // With the lookup at top 309 and height h, the error group starts at 314 + h, and the
            // control ends 10 pixels below the group.
            grpErrors.Top = lookup.Top + lookup.Height + 5;

            Height = grpErrors.Top + grpErrors.Height + 10; 
        }

        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // With no source, the button's state is left as it is and only repainted.
            if (_sti.Source != null)
            {
                // DataTable.GetChanges returns null when no rows are added, modified or deleted,
                // so null means nothing to synchronise.
                if (_sti.Source.Tables[0].GetChanges() != null)
                {
                    btnSync.Enabled = true;

                    btnSync.BackColor = System.Drawing.Color.LightGreen;
                    btnSync.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    btnSync.Enabled = false;
                    btnSync.BackColor = System.Drawing.SystemColors.Control;
                    btnSync.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
            // Repaints the button at once, so the new colours show without waiting for a later
            // paint.
            btnSync.Refresh();
        }

        private void UpdateLastSyncDisplay()
        {
            // MinValue means the sheet was never synchronised, so the labels keep their current
            // text.
            if (_sti.LastSyncDateTime == DateTime.MinValue) return;
            lblTimeValue.Text = _sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = _sti.LastSyncDateTime.ToShortDateString();
        }

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // The parent is grpErrors, so the whole error box is hidden.
            lstErrors.Parent.Visible = false;
        }
        public void PerformLoad()
        {
            // Goes through the load manager, so the same LoadDataClicked path runs, including the
            // prompt about unsynchronised data.
            ucLoadManager.LoadClick();
        }
    }
}
