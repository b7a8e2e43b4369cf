/*
 * Runs the Excel actions-pane panel for the "Network Card Port Mapping" sheet, where the user can
 * filter, load, synchronize and add network cable types. The sheet's tracker item may not exist
 * yet, so most handlers look it up again before using it. Change notifications from that item
 * reach sti_SourceDataChanged, which enables and highlights the Synchronize button when the first
 * source table has pending changes. Synchronizing and loading detach and reattach that handler so
 * it stays subscribed only once. The lookup control is added in the constructor and is later found
 * by its name during Load and after each data load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Networks.Forms;
using uc = Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucNetworkCardPortMapping : UserControl, INetworkControl
    {
        /// <summary>
        /// Tracker item for this sheet. It is null until one exists, so handlers look it up again
        /// when it is null.
        /// </summary>
        private Shared.SheetTrackerItem _sti;
        /// <summary>
        /// Key shared by the tracker lookup, the lookup control, the filter form and the data load
        /// and sync calls.
        /// </summary>
        private const string _sheetName = "Network Card Port Mapping";

        public ucNetworkCardPortMapping()
        {
            InitializeComponent();
            lblDesc.Text = "Used to add a new Network\nCable Type";

            // This can return null when the sheet has not been tracked yet. In that case the early
            // return below skips the sync display and the subscription.
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // The Name must stay "ucLookup", because Load and the load handler find this control
            // by that name and use element [0] of the result.
            var ucLookup = new ucLookUp(_sheetName) { Name = "ucLookup" };
            ucLookup.PlaceControl(lblHeader.Left, 251, Width);
            this.Controls.Add(ucLookup);
           
            this.ucLoadManager.PageSize = UserSettings.DefaultPageSize;
           
            if (_sti == null) return;
            UpdateLastSyncDisplay();
            // Removing the handler before adding it keeps a single subscription. The direct call
            // then sets the Synchronize button from the current data.
            _sti.SourceDataChanged -= sti_SourceDataChanged;
            _sti.SourceDataChanged += sti_SourceDataChanged;
            sti_SourceDataChanged(null, null);
        }

        private void ucNetworkCardPortMapping_Load(object sender, EventArgs e)
        {
            if (_sti != null)
            {
                if (_sti.Source != null)
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }

            // Places the error group 5 pixels below the lookup control and ends the panel 10
            // pixels below the group. For example, a lookup with Top 251 and Height 100 gives
            // grpErrors.Top 356 and a panel Height of 356 + 134 + 10 = 500.
            var lookUp = this.Controls.Find("ucLookup", true)[0];
            this.grpErrors.Top = lookUp.Top + lookUp.Height + 5;
            Height = this.grpErrors.Top + this.grpErrors.Height + 10;

            // Replaces the metric units note with the imperial text when the helper reports that
            // this application's web service URL is imperial.
            var Url = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.NetworkCardPortMapping);
            if (Helper.IsImperial(Url))
            {
                lblMetric.Text = Helper.ImperialText;
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Replaces everything in the actions pane with a new home panel.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        /// <summary>
        /// Synchronize button
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // Change events raised during synchronization do not reach the handler. The
                // finally block reattaches it afterwards.
                _sti.SourceDataChanged -= sti_SourceDataChanged;
                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
               
                if (_sti == null)
                    _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                // Records the sync time on the tracker item, which UpdateLastSyncDisplay then
                // shows.
                _sti.LastSyncDateTime = DateTime.Now;

                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // On failure, the button state is recalculated from the changes that remain, and
                // then the error message is shown.
                if (_sti != null)
                    sti_SourceDataChanged(null, null);
                MessageBox.Show(ex.Message, "Synchronize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (_sti != null)
                {
                    _sti.SourceDataChanged += sti_SourceDataChanged;
                }
            }
        }

        /// <summary>
        /// Set filter button
        /// </summary>
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            // If no tracker item exists, one is created with no source and registered, so the
            // filter form receives a non-null item.
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }

            using (var filterForm = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, ApplicationId.NetworkCardPortMapping))
            {
                filterForm.ShowDialog();
            }
        }

        /// <summary>
        /// Load button
        /// </summary>
        private void ucLoadManager_LoadDataClicked(object sender, uc.LoadDataEventArgs e)
        {
            // An enabled Synchronize button means unsynchronized changes exist, so the load needs
            // confirmation. No is the default button, and choosing it cancels the load.
            var ok = true;
            if (btnSync.Enabled)
                ok = MessageBox.Show(Properties.Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            if (!ok)
                return;
            // The load manager stays disabled while the data loads and is enabled again at the
            // end.
            ucLoadManager.Enabled = false;
            // PageLoaded passes the result of the load back to the load manager.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups, true, true, false);
            // Activates cell B3 on the sheet, then rebinds the lookup control to the newly loaded
            // data.
            Globals.Sheet4.Range["B3:B3", "B3:B3"].Activate();
            ((ucLookUp)this.Controls.Find("ucLookup", true)[0]).BindData();

            // The load may have created the tracker item, so it is fetched again and the handler
            // is attached once.
            if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (_sti != null)
            {
                _sti.SourceDataChanged -= sti_SourceDataChanged;
                _sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
            }
            ucLoadManager.Enabled = true;
        }

        /// <summary>
        /// Add New Cable Type button
        /// </summary>
        private void btnAddNewCableType_Click(object sender, EventArgs e)
        {
            using (var form = new frmNetworkCableType(_sheetName) { Text = "Add Network Cable Type" })
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Event handler when the source of the underlying data has changed, either by user input or
        /// as a result of synchronizing the data back to the source database
        /// </summary>
        void sti_SourceDataChanged(object sender, EventArgs e)
        {
            // A null Source leaves the button's enabled state and colours unchanged. Only the
            // first table's pending changes decide the state.
            if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (_sti.Source != null)
            {
                if (_sti.Source.Tables[0].GetChanges() != null)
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

        /// <summary>
        /// Updates the UI to reflect the date and time that the 
        /// data was last synchronized
        /// </summary>
        private void UpdateLastSyncDisplay()
        {
            // MinValue means the data has never been synchronized, so the "--" placeholders stay.
            if (_sti.LastSyncDateTime == DateTime.MinValue) return;
            this.lblTimeValue.Text = _sti.LastSyncDateTime.ToShortTimeString();
            this.lblDateValue.Text = _sti.LastSyncDateTime.ToShortDateString();
        }

        /// <summary>
        /// Clears the list of errors
        /// </summary>
        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // The list's parent is the grpErrors group box, so clearing the errors also hides the
            // whole group.
            lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            // Hands the load to the load manager, whose LoadDataClicked event is handled by
            // ucLoadManager_LoadDataClicked above.
            ucLoadManager.LoadClick();
        }
    }
}
