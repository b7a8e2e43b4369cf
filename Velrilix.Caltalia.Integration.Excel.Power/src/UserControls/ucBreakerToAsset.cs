/*
 * Action-pane control for the "Breaker to Asset" sheet that lets the user set a filter, load pages
 * of data and synchronise edits back. The sheet's tracker item raises SourceDataChanged, and the
 * handler enables and highlights the Synchronize button only while the first source table has
 * pending changes. The tracker item may not exist at construction, so several handlers look it up
 * again by sheet name before using it. Loading asks for confirmation while unsynchronised changes
 * exist, and a sync that returns a positive count also triggers a power-chain recalculation
 * through the web service.
 */
using System;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Power;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Power.Properties;

namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
	public partial class ucBreakerToAsset : UserControl, IActionPaneControl, IPaginatedControl
	{
	    /// <summary>
	    /// Tracker item for this sheet; it can stay null until a load, filter or sync finds or
	    /// creates it.
	    /// </summary>
	    private SheetTrackerItem sti;
        private const string _sheetName = "Breaker to Asset";

		/// <summary>
		/// Builds the UI and adds the lookup control; when the tracker item already exists it also
		/// shows the last sync time and subscribes to its change event.
		/// </summary>
		public ucBreakerToAsset()
		{
		    InitializeComponent();
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;

		    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // Named "ucLookup" so the Load and LoadDataClicked handlers can find it with
            // Controls.Find.
            ucLookUp uc = new ucLookUp(_sheetName) {Name = "ucLookup"};
            uc.PlaceControl(lblHeader.Left, 178, Width);
            Controls.Add(uc);

            if (sti == null) return;

            UpdateLastSyncDisplay();

            // Removing before adding leaves exactly one subscription even if the handler was
            // already attached.
            sti.SourceDataChanged -= sti_SourceDataChanged;
            sti.SourceDataChanged += sti_SourceDataChanged;

            // Called directly so the Synchronize button matches the current pending changes at
            // once.
            sti_SourceDataChanged(null, null);
		}

        private void ucBreakerToAsset_Load(object sender, EventArgs e)
        {
            Control uc = Controls.Find("ucLookup", true)[0];
            // Places the errors group 5 pixels below the lookup control.
            grpErrors.Top = uc.Top + uc.Height + 5;

            // When the service reports imperial units, the metric note is replaced with the
            // imperial text.
            if (Helper.IsImperial(Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Power)))
            {
                lblMetric.Text = Helper.ImperialText;
            }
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
                // Detached so change notifications raised during synchronisation do not reach the
                // handler; the finally block attaches it again.
                sti.SourceDataChanged -= sti_SourceDataChanged;
                btnSync.Enabled = false;

                int count = Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                if (sti == null)
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

                sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();

                // The power chain is recalculated only when Synchronise returns a count above
                // zero.
                if (count > 0)
                    Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Power).RecalculatePowerChain();

                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failure the button state is recomputed from whatever changes remain
                // pending.
                if (sti != null)
                    sti_SourceDataChanged(null, null);
                return;
            }
            finally
            {
                // Runs after the return in the catch block as well, so the subscription is
                // restored on both paths.
                if (sti != null)
                    sti.SourceDataChanged += sti_SourceDataChanged;
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            // Finds or else creates and registers a tracker item, so the filter form always
            // receives one.
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }

            using (frmFilter filterForm = new frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.Power))
            {
                filterForm.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs e)
        {
            bool proceedLoad = true;
            // An enabled Synchronize button means unsynchronised changes exist; the dialog
            // defaults to No, so loading needs an explicit Yes.
            if (btnSync.Enabled)
            {
                proceedLoad = (MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData,
                                            "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
            }

            if (!proceedLoad)
                return;

            // Disabled to block repeat clicks while loading; the finally block re-enables it even
            // if LoadData throws.
            ucLoadManager.Enabled = false;
            try
            {
                // Whether the page loaded is passed back to the load manager through the event
                // args.
                e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);
                Globals.BreakerToAsset.Range["B3:B3", "B3:B3"].Activate();

                if (e.RefreshLookups)
                    ((ucLookUp)Controls.Find("ucLookup", true)[0]).BindData();

                if (sti == null)
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                if (sti != null)
                {
                    // Re-subscribes because the tracker item may have just been found after the
                    // load.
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

        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            // With no source loaded, the button keeps its current state.
            if (sti.Source != null)
            {
                // DataTable.GetChanges returns null when no rows are added, modified or deleted.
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
            // MinValue means never synchronised, so the labels keep their "--" placeholder.
            if (sti.LastSyncDateTime == DateTime.MinValue)
                return;

            lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides the parent of the error list, the errors group box.
            lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            // Starts a load through the load manager as if its load button were clicked.
            ucLoadManager.LoadClick();
        }
    }
}
