/*
 * Provides an Excel actions-pane panel for one worksheet, the one named by _sheetName, where the
 * user can load pages of data, set a filter, synchronise edits and go back to the home panel. The
 * panel finds its SheetTrackerItem in the constructor, and again in later handlers if it was
 * missing. Once the tracker is found, its SourceDataChanged event drives sti_SourceDataChanged.
 * That handler enables and colours the Synchronize button while the tracker's first table has
 * pending changes. Synchronising and loading both detach and reattach that handler so it stays
 * subscribed once, and the last sync time is read back from the tracker.
 */
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucNetworkCardDevices : UserControl, INetworkControl
    {
        #region Private Declarations

        /// <summary>
        /// Tracker for this sheet; it can be null until the sheet is first loaded or a filter is
        /// set, so the handlers look it up again before using it.
        /// </summary>
        private SheetTrackerItem sti;

        /// <summary>
        /// One key used for the tracker lookup, the lookup control, the header label text and every
        /// load and synchronise call.
        /// </summary>
        private const string _sheetName = "Network Card Devices";

        #endregion

        #region Constructors

        public ucNetworkCardDevices()
        {
            InitializeComponent();

            // Can return null when no tracker exists yet; the constructor then stops at the null
            // check below, after the lookup control and page size are already set up.
            this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            var lookup = new ucLookUp(_sheetName);
            lookup.Name = "ucLookup";
            // Places the lookup at the header's left edge at y 184, just below the 1-pixel divider
            // panel at y 178.
            lookup.PlaceControl(this.lblHeader.Left, 184, this.Width);
            this.Controls.Add(lookup);

            this.ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            if (this.sti == null)
                return;

            this.UpdateLastSyncDisplay();

            // Removing before adding keeps a single subscription even if the handler was attached
            // before.
            this.sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            this.sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            // Called directly so the button reflects the current data at once instead of waiting
            // for the next change.
            this.sti_SourceDataChanged(null, null);
        }

        #endregion

        #region Event Handlers

        private void ucNetworkCardDevices_Load(object sender, EventArgs e)
        {
            if (this.sti != null)
            {
                if (this.sti.Source != null)
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }

            // Relies on the lookup added in the constructor. The errors group is moved 5 pixels
            // below it and the control ends 10 pixels below the group; for example, lookup Top 184
            // and Height 300 give group Top 489 and control Height 489 + 134 + 10 = 633.
            var ucLookup = this.Controls.Find("ucLookup", true)[0];
            this.grpErrors.Top = ucLookup.Top + ucLookup.Height + 5;
            this.Height = grpErrors.Top+grpErrors.Height + 10;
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
                // Detached while synchronising so changes made during the sync do not re-enable
                // the button; the finally block reattaches it.
                this.sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);

                this.btnSync.Enabled = false;

                //Call the synchronise to Caltalia
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                // Looked up again in case the tracker was created during the synchronise call.
                if (this.sti == null)
                    this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

                this.sti.LastSyncDateTime = DateTime.Now;
                this.UpdateLastSyncDisplay();

                // Re-checks for pending changes, which normally turns the button back to its
                // disabled grey state.
                this.sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // Re-enabled so the user can retry; the return still runs the finally block, which
                // reattaches the handler.
                this.btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                if (this.sti != null)
                    this.sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (this.sti == null)
                this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            //Create the sheet tracker if is doesn't exist
            if (this.sti == null)
            {
                //This is a network card, no locations exist for network cards
                this.sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                // Registered with the tracker list so later lookups by sheet name find the same
                // tracker the filter form received.
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(this.sti);
            }

            using (var f = new Shared.Forms.frmFilter(Globals.ThisWorkbook.Credentials, this.sti, ApplicationId.NetworkCardDevices))
            {
                f.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            var ok = true;
            // An enabled Sync button means there are unsynchronised changes; No is the default
            // button, so pressing Enter cancels the load.
            if (btnSync.Enabled)
                ok = MessageBox.Show(Networks.Properties.Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes;

            if (!ok)
                return;

            // Disabled during the load to block a second request; the finally block re-enables it
            // even if LoadData throws.
            this.ucLoadManager.Enabled = false;
            try
            {
                // The result goes back to the load manager through the event args.
                e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);
                //Set the focus to cell b3 so all the data is shown as there was lack of interactivity
                Globals.Sheet9.Range["B3:B3", "B3:B3"].Activate();

                //Reset the lookup filter data source
                var ufLookup = (ucLookUp)this.Controls.Find("ucLookup", true)[0];
                // Rebinds the lookup so its data source matches the newly loaded rows.
                ufLookup.BindData();

                //Set up a sheet tracker (if need bee) to trap when the data in the excel sheet (tab) changes.
                if (this.sti == null)
                    this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

                // Attached here because a first load may be the point where the tracker comes into
                // existence.
                if (this.sti != null)
                {
                    this.sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                    this.sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
                    this.sti_SourceDataChanged(null, null);
                }
            }
            finally
            {
                this.ucLoadManager.Enabled = true;
            }
        }

        /// <summary>
        /// When the tracker has no Source, the colours are left unchanged and only a repaint
        /// happens; only the first table is checked for changes.
        /// </summary>
        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (this.sti == null)
                this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            //When the sheet changes its data and the btn is 
            //  still sitting on a grey colour then switch the 
            //  colour to green hence a visual cue the user can see.
            if (this.sti.Source != null)
                if (this.sti.Source.Tables[0].GetChanges() != null)
                {
                    this.btnSync.Enabled = true;
                    this.btnSync.BackColor = System.Drawing.Color.LightGreen;
                    this.btnSync.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    this.btnSync.Enabled = false;
                    this.btnSync.BackColor = System.Drawing.SystemColors.Control;
                    this.btnSync.ForeColor = System.Drawing.SystemColors.ControlText;
                }

            this.btnSync.Refresh();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// DateTime.MinValue marks a sheet that has never been synchronised, so the labels keep
        /// their "--" text.
        /// </summary>
        private void UpdateLastSyncDisplay()
        {
            if (this.sti.LastSyncDateTime == DateTime.MinValue)
                return;

            this.lblTimeValue.Text = this.sti.LastSyncDateTime.ToShortTimeString();
            this.lblDateValue.Text = this.sti.LastSyncDateTime.ToShortDateString();
        }

        #endregion

        #region Interface Implementations

        public void ClearErrors()
        {
            this.lstErrors.Items.Clear();
            // The list's parent is the errors group, so the whole group is hidden.
            this.lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            // Starts a load through the load manager, so callers can trigger it without a user
            // click.
            this.ucLoadManager.LoadClick();
        }

        #endregion
    }
}
