/*
 * Runs the actions-pane panel for the "Associated Assets" sheet. Its state comes from a
 * SheetTrackerItem that is looked up by sheet name. The constructor shows the item's last sync
 * time and subscribes to its SourceDataChanged event. That event's handler enables Synchronize
 * only while the sheet's first table holds pending changes. The other buttons look the item up
 * again whenever the field is still null.
 */
using System;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    public partial class ucAssociatedAsset : UserControl, IActionPaneControl
    {
        /// <summary>
        /// Null until a tracker for this sheet is found or created, which is why each handler
        /// checks it again.
        /// </summary>
        SheetTrackerItem sti;
        const string _sheetName = "Associated Assets";

        public ucAssociatedAsset()
        {
            InitializeComponent();
            InitData();
        }
        protected void InitData()
        {
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            UpdateLastSyncDisplay();
            // Removing before adding leaves exactly one subscription. A delegate for the same
            // method on the same instance compares equal, so the removal drops any earlier one.
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);

            // Called directly so the Synchronize button gets its correct state at once, without
            // waiting for a change event.
            sti_SourceDataChanged(null, null);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Detaching stops the tracker from calling into this control once the pane discards
            // it.
            if (sti != null)
                sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new UserControls.ucHome());
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            // Disabled first so a second click cannot start another synchronisation. The handler
            // call at the end turns it back on only if changes remain.
            this.btnSync.Enabled = false;
            Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            sti.LastSyncDateTime = DateTime.Now;
            UpdateLastSyncDisplay();

            sti_SourceDataChanged(null, null);
        }
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null)
            {
                // No tracker exists yet, so one is created with null as its second argument and
                // registered before it is handed to the filter dialog.
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }
            using (frmFilter f = new frmFilter(Globals.ThisWorkbook.Credentials, sti, false, ApplicationId.Discovery))
                f.ShowDialog();
        }
        private void btnReload_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, true, false);
            // Cell B3 is selected after reloading. The subscription is then renewed because the
            // tracker may only now exist.
            Globals.AssociatedAssets.Range["B3:B3", "B3:B3"].Activate();

            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            sti_SourceDataChanged(null, null);
        }
        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // A null Source leaves the button as it is. GetChanges returns null when the first
            // table has no added, modified or deleted rows, so a non-null result means there is
            // work to synchronise.
            if (sti.Source != null)
            {
                if (sti.Source.Tables[0].GetChanges() != null)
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
            }

            // Forces an immediate repaint so the new state and colours show before the handler
            // returns.
            this.btnSync.Refresh();
        }
        private void UpdateLastSyncDisplay()
        {
            // DateTime.MinValue marks a sheet never synchronised. In that case the labels keep the
            // text they already show.
            if (sti.LastSyncDateTime != DateTime.MinValue)
            {
                lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
                lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
            }
        }

        #region IActionPaneControl

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides the list's container as well as emptying it, so the whole error area
            // disappears.
            lstErrors.Parent.Visible = false;
        }

        #endregion
    }
}
