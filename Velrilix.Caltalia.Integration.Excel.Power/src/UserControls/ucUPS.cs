/*
 * Action-pane control for the UPS sheet: it loads pages of server data into the sheet, opens the
 * filter dialog, sends edits back with Sync and shows when that was last done. The sheet's tracker
 * item in _sti is the shared state. It may be absent when the control is built, so several
 * handlers look it up again, and the filter button creates and registers one. Whenever the
 * tracker's source changes, sti_SourceDataChanged turns the Sync button on and green if the first
 * table has pending changes, and off otherwise. So btnSync.Enabled also serves as the
 * "unsynchronised changes" flag that the load handler checks.
 */
using System;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;


namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    public partial class ucUPS : UserControl, IActionPaneControl, IPaginatedControl
    {
        #region Declarations
        /// <summary>
        /// Tracker item for the UPS sheet; null until the data manager has one, which later
        /// handlers look up or create.
        /// </summary>
        private SheetTrackerItem _sti;
        private const string _sheetName = "UPS";


        #endregion

        #region Constructor/Destructor
        public ucUPS()
        {
            InitializeComponent();

            // Starts the pager at the user's configured page size.
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            ucLookUp ucLookup = new ucLookUp(_sheetName)
            {
                Name = "ucLookup"
            };
            // The lookup is placed at a fixed top of 178 beside the header and spans the pane
            // width; ucUPS_Load then moves the errors group below it.
            ucLookup.PlaceControl(lblHeader.Left, 178, Width);
            Controls.Add(ucLookup);

            // Without a tracker item there is no data to show yet and no event to subscribe to.
            if (_sti == null)
                return;

            UpdateLastSyncDisplay();

            // Removing before adding keeps exactly one subscription even if the handler was
            // already attached.
            _sti.SourceDataChanged -= sti_SourceDataChanged;
            _sti.SourceDataChanged += sti_SourceDataChanged;

            // Sets the Sync button's first state from the current data.
            sti_SourceDataChanged(null, null);
        }

        #endregion

        #region Local methods

        private void ucUPS_Load(object sender, EventArgs e)
        {
            // Finds the lookup by the Name given in the constructor, searching nested controls
            // too.
            var ucLookup = Controls.Find("ucLookup", true)[0];
            // Keeps a 5-pixel gap between the lookup and the errors group.
            grpErrors.Top = ucLookup.Top + ucLookup.Height + 5;
        }


        #endregion

        #region Event handlers

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Replaces the whole pane content with the Home control.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // While Synchronise runs, source changes do not reach the handler; the button
                // state is refreshed once at the end, and finally restores the subscription.
                _sti.SourceDataChanged -= sti_SourceDataChanged;

                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                // Synchronise may have created the tracker item, so it is looked up again.
                if (_sti == null)
                {
                    _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                }

                // The sync time is the local clock after Synchronise returned without throwing.
                if (_sti != null) _sti.LastSyncDateTime = DateTime.Now;

                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // On failure the button is enabled again so the user can retry, and the shown sync
                // time stays unchanged.
                btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Sync", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (_sti != null) _sti.SourceDataChanged += sti_SourceDataChanged;
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            // frmFilter is given the tracker item, so one is found first, or else created with no
            // source and registered with the sheet tracker.
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }
            // StaticSwitch is another name for PowerIntegration in ApplicationId.
            using (frmFilter f = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, ApplicationId.StaticSwitch))
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Load the Server data onto the worksheet on request - including the sheet tracker item.
        /// </summary>
        /// <remarks>The sheet already exists as part of the template.</remarks>
        private void ucLoadManager_LoadDataClicked(Object sender, Shared.UserControls.LoadDataEventArgs e)
        {
            bool doLoad = true;
            // An enabled Sync button means unsynchronised edits, so the user must confirm loading
            // over them; No is the default button.
            if (btnSync.Enabled)
            {
                doLoad = (MessageBox.Show(Properties.Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
            }

            if (!doLoad)
                return;

            // The pager is disabled during the load, and finally re-enables it even if loading
            // throws.
            this.ucLoadManager.Enabled = false;
            try
            {
            // LoadData's result tells the pager whether to move its current page to the requested
            // one.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);

            //Goto start B3 on UPS sheet
            Globals.UPS.Range["B3", "B3"].Activate();
            
            // Lookup lists are rebound only when the request asked for fresh lookups.
            if (e.RefreshLookups)
            {
                ucLookUp ucLookup = (ucLookUp)Controls.Find("ucLookup", true)[0];
                ucLookup.BindData();
            }

            // Loading may have created the tracker item, so it is looked up if still missing, then
            // subscribed once and used to reset the Sync button.
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (_sti != null)
            {
                _sti.SourceDataChanged -= sti_SourceDataChanged;
                _sti.SourceDataChanged += sti_SourceDataChanged;

                sti_SourceDataChanged(null, null);
            }

            }
            finally
            {
                this.ucLoadManager.Enabled = true;
            }
        }

        /// <summary>
        /// The underlying data has changed - show that sync is needed if it has.
        /// </summary>
        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // With no source table yet, the button keeps its current state and is only repainted.
            if (_sti.Source != null)
            {
                // DataTable.GetChanges returns null when the first table has no added, modified or
                // deleted rows.
                if (_sti.Source.Tables[0].GetChanges() != null)
                {
                    btnSync.Enabled = true;
                    btnSync.BackColor = System.Drawing.Color.LightGreen;
                    btnSync.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    btnSync.Enabled = false;
                    btnSync.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                    btnSync.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
                }
            }

            // Repaints the button immediately rather than waiting for the next paint message.
            btnSync.Refresh();
        }


        private void UpdateLastSyncDisplay()
        {
            // MinValue means never synchronised; the labels then keep their designer text.
            if (_sti.LastSyncDateTime == DateTime.MinValue)
                return;

            lblTimeValue.Text = _sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = _sti.LastSyncDateTime.ToShortDateString();
        }

        #endregion
        #region IActionPaneControl

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides the list's container as well as emptying the list, so the empty errors area
            // disappears.
            lstErrors.Parent.Visible = false;
        }

        #endregion

        #region IPaginatedControl

        public void PerformLoad()
        {
            // Runs the same path as the Load button: the current page, with the pager's page size
            // and lookup setting.
            ucLoadManager.LoadClick();
        }

        #endregion


    }
}
