/*
 * Drives the actions-pane panel for the "Network Card Port Naming" sheet: it locates the sheet's
 * tracker item, adds a lookup control, loads data pages, synchronises edits and opens the filter
 * and add dialogs. The tracker item in _sti is shared by every handler and may be null, so
 * handlers look it up again lazily and btnSetFilter_Click creates one if none exists. The enabled
 * state of btnSync doubles as the flag for unsynchronised changes, which the load handler reads
 * before loading. The constructor must add the lookup control before Load runs, because Load and
 * the load handler find it by name.
 */
using System;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Networks.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Networks.Properties;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucNetworkCardPortNaming : UserControl, INetworkControl
    {
        #region --- Class & Interface Implementation ---

        /// <summary>
        /// Null until the tracker holds an item for this sheet; each handler re-queries it before
        /// use.
        /// </summary>
        private SheetTrackerItem _sti = null;
        /// <summary>
        /// Key for the tracker lookup, synchronisation, loading and the lookup and add dialogs.
        /// </summary>
        private const string _sheetName = "Network Card Port Naming";
        #endregion

        #region --- Class Controls, Form Initialisation & Load Data ---

        public ucNetworkCardPortNaming()
        {
            InitializeComponent();
            lblDescCT.Text = "Used to add a new port\nconnection type for network\ncards";
            lblDescPS.Text = "Used to add a new port speed\nfor network cards";
            lblDescDT.Text = "Used to add a new port data\ntype for network cards";
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            // The name "ucLookup" is the key later passed to Controls.Find; the y of 372 sits just
            // below pnlDefinitions, which spans 178 to 368.
            ucLookUp ucLookup = new ucLookUp(_sheetName) { Name = "ucLookup" };
            ucLookup.PlaceControl(lblHeader.Left, 372, this.Width);
            this.Controls.Add(ucLookup);
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;
            // With no tracker item yet, event wiring waits until a load creates one.
            if (_sti == null)
            {
                return;
            }
            this.UpdateLastSyncDisplay();
            // Removing before adding keeps at most one subscription; the direct call then sets the
            // sync button's state at once.
            _sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            _sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            sti_SourceDataChanged(null, null);
        }

        private void ucNetworkCardPortNaming_Load(object sender, EventArgs e)
        {
            if (_sti != null)
            {
                // Add buttons on the workbook are enabled only when the sheet has loaded source
                // data.
                if (_sti.Source != null)
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }
            else
                Globals.ThisWorkbook.DisableAddButtons();
            // Stacks the error group 5 px under the lookup and sizes the control to fit: a lookup
            // at top 372 with height 200 gives grpErrors.Top 577 and a control height of 721.
            Control lkp = this.Controls.Find("ucLookup", true)[0];
            grpErrors.Top = lkp.Top + lkp.Height + 5;
            this.Height = grpErrors.Top + grpErrors.Height + 10;
        }

        #endregion

        #region --- Button Click Actions ---

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Replaces the whole pane content with the home panel.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        //SYNC
        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // Detached while Synchronise runs so its changes do not re-run the handler; the
                // finally block reattaches it.
                _sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
                if (_sti == null)
                {
                    _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                }
                // Records the local time, then refreshes the labels and recomputes the button
                // state from the synchronised data.
                _sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // Re-enabled so the user can retry after a failure.
                btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Sync", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (_sti != null)
                {
                    _sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
                }
            }
        }

        //SET FILTER
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            // Creates and registers an item with no source when none exists, so the filter dialog
            // always receives one.
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }
            using (frmFilter frm = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, ApplicationId.Networks))
            {
                frm.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            bool proceed = true;
            // An enabled sync button means pending edits, so the user must confirm; No is the
            // default button.
            if (btnSync.Enabled)
            {
                proceed = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }
            if (!proceed)
            {
                return;
            }
            // Blocks repeated load requests; the finally block re-enables it even when LoadData
            // throws.
            this.ucLoadManager.Enabled = false;
            try
            {
                // The loaded page number goes back to the load manager through the event args.
                e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups, true, true, false);
                Globals.Sheet1.Range["B3:B3", "B3:B3"].Activate();
                ucLookUp ucLookup = (ucLookUp)this.Controls.Find("ucLookup", true)[0];
                ucLookup.BindData();
                if (_sti == null)
                {
                    _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                }
                // A first load can create the tracker item, so the handler is wired here if the
                // constructor could not.
                if (_sti != null)
                {
                    _sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                    _sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
                    sti_SourceDataChanged(null, null);
                }
            }
            finally
            {
                this.ucLoadManager.Enabled = true;
            }
        }

        #endregion

        #region --- Button Click Actions: Add ---

        private void btnAddSpeed_Click(object sender, EventArgs e)
        {
            using (frmNetworkSpeed frm = new frmNetworkSpeed())
            {
                frm.Text = "Add Network Speed";
                frm.ShowDialog();
            }
        }

        private void btnAddConnectorType_Click(object sender, EventArgs e)
        {
            using (frmConnectorType frm = new frmConnectorType(_sheetName))
            {
                frm.Text = "Add Network Connector Type";
                frm.ShowDialog();
            }
        }

        private void btnAddDataType_Click(object sender, EventArgs e)
        {
            using (frmDataType frm = new frmDataType(_sheetName))
            {
                frm.Text = "Add Network Port Data Type";
                frm.ShowDialog();
            }
        }

        #endregion

        #region --- Private Methods ---

        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }
            // GetChanges returns null when the first table has no added, modified or deleted rows;
            // with no source the button is left unchanged.
            if (_sti.Source != null)
            {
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
            btnSync.Refresh();
        }

        private void UpdateLastSyncDisplay()
        {
            // MinValue means never synchronised, so the labels keep their "--" text.
            if (_sti.LastSyncDateTime == DateTime.MinValue)
                return;
            this.lblTimeValue.Text = _sti.LastSyncDateTime.ToShortTimeString();
            this.lblDateValue.Text = _sti.LastSyncDateTime.ToShortDateString();
        }

        #endregion

        #region --- Public Methods ---

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides grpErrors, the list's container.
            lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            // Runs the same LoadDataClicked path as a user click.
            ucLoadManager.LoadClick();
        }
        #endregion
    }
}
