/*
 * Action-pane panel for the "Utility" sheet that loads pages of sheet data, edits the sheet's
 * filter and synchronises local edits back. A single tracker item, looked up by sheet name and
 * fetched again lazily while null, is shared by all handlers. Its SourceDataChanged event feeds
 * sti_SourceDataChanged, which turns the Synchronize button on and green only while the source's
 * first table has pending changes. The same handler is invoked directly after construction,
 * loading and syncing to refresh the button without waiting for an event.
 */
using System;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    public partial class ucUtility : UserControl, IActionPaneControl, IPaginatedControl
    {
        /// <summary>
        /// Tracker for this sheet; may be null until a load, sync or filter action finds or creates
        /// it.
        /// </summary>
        private Shared.SheetTrackerItem sti;

        /// <summary>
        /// Key for every data manager call here and the header label's text set by the designer
        /// code.
        /// </summary>
        private const string _sheetName = "Utility";

        public ucUtility()
        {
            InitializeComponent();

            ucLoadManager.PageSize = Shared.UserSettings.DefaultPageSize;

            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // Later found again by the name "ucLookup", so the name must stay as is.
            ucLookUp ucLookUp = new ucLookUp(_sheetName) { Name = "ucLookup"};
            // 178 pixels down puts it under the header label, which starts at 158.
            ucLookUp.PlaceControl(lblHeader.Left, 178, this.Width);
            this.Controls.Add(ucLookUp);

            // Without a tracker the last-sync labels stay "--" and no change handler is attached
            // yet.
            if (sti == null) return;

            UpdateLastSyncDisplay();

            // Remove-then-add keeps exactly one subscription even on repeated calls.
            sti.SourceDataChanged -= sti_SourceDataChanged;
            sti.SourceDataChanged += sti_SourceDataChanged;
            sti_SourceDataChanged(null, null);

        }

        private void ucUtilities_Load(object sender, EventArgs e)
        {
            Control ucLookUp = Controls.Find("ucLookup", true)[0];
            // Done on Load so the error group is placed 5 pixels under the lookup control's final
            // height.
            grpErrors.Top = ucLookUp.Top + ucLookUp.Height + 5;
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
                // Unsubscribed while syncing so events from the sync do not flip the button; the
                // finally block subscribes again.
                if (sti != null) sti.SourceDataChanged -= sti_SourceDataChanged;

                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
                if (sti == null)
                {
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

                }
                // Stamped only after Synchronise returns without throwing.
                sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch(Exception ex)
            {
                // Re-enabled so a failed sync can be retried.
                btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Sync", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Reattaches the handler, including for a tracker first found during this sync.
                if (sti != null)
                {
                    sti.SourceDataChanged += sti_SourceDataChanged;
                }
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            // Ensure sti is now initialised

            if(sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            }
            // Creates and registers a tracker when none exists, so the filter dialog always
            // receives one.
            if(sti == null)
            {
                // Create a new sti item.
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);

                // Assign it to the tracker.
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);

            }

            // Shown modally and disposed on close, with the workbook credentials, this tracker and
            // the Power application id.
            using (frmFilter frm = new frmFilter(Globals.ThisWorkbook.Credentials, sti, Shared.ApplicationId.Power))
            {
                frm.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, Shared.UserControls.LoadDataEventArgs e)
        {
            bool ok = true;
            // Pending edits are signalled by an enabled Synchronize button; the prompt defaults to
            // No.
            if (btnSync.Enabled)
            {
                ok = (MessageBox.Show(Properties.Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
            }

            if (!ok) return;

            ucLoadManager.Enabled = false;
            // The result tells the load manager whether the requested page loaded.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);

            // Ensure there is a filter icon on this sheet.
            Globals.Utility.Range["B3:B3", "B3:B3"].Activate();

            //Reset the look ups if required.
            if (e.RefreshLookups)
            {
                ((ucLookUp)(Controls.Find("ucLookup", true)[0])).BindData();
            }

            // The load may have created the tracker, so it is fetched here if missing.
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            }

            if (sti != null)
            {
                sti.SourceDataChanged -= sti_SourceDataChanged;
                sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
            }

            // Re-enabled only when every step above completes without an exception.
            ucLoadManager.Enabled = true;

        }

        /// <summary>
        /// Enables the button with green and blue colours when Tables[0] has changes, otherwise
        /// disables it with system colours; a null Source leaves it untouched.
        /// </summary>
        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            }
            if (sti.Source != null)
            {
                if (sti.Source.Tables[0].GetChanges() != null)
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

            btnSync.Refresh();
        }

        private void UpdateLastSyncDisplay()
        {
            // DateTime.MinValue means no sync yet, so the labels keep their current text.
            if (sti.LastSyncDateTime != null && sti.LastSyncDateTime != DateTime.MinValue)
            {
                lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
                lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
            }
        }

        #region IActionsPaneControl Members

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides the error group box that contains the list.
            lstErrors.Parent.Visible = false;
        }

        #endregion

        #region IPaginatedControl Members

        /// <summary>
        /// Starts a load through the load manager for IPaginatedControl callers.
        /// </summary>
        public void PerformLoad()
        {
            ucLoadManager.LoadClick();
        }

        #endregion
    }
}
