/*
 * Side panel for the "Collector Status" sheet, with Home, Set Filter and Reload buttons. The
 * sheet's tracker item is looked up by name at construction and again in each handler, because the
 * item may not exist until data has been loaded or a filter has been set. Set Filter creates and
 * registers an item when none exists, so the filter dialog always gets one. Reload loads the data,
 * then reattaches and runs the change handler.
 */
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using System;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    public partial class ucCollectorStatus : UserControl
    {
        SheetTrackerItem sti;
        const string _sheetName = "Collector Status";

        public ucCollectorStatus()
        {
            InitializeComponent();

            // Returns null when the sheet is not tracked yet; the constructor then stops before
            // subscribing to anything.
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            UpdateLastSyncDisplay();
            // Removing the handler before adding it keeps at most one subscription for this
            // instance, even when Reload runs the same steps again later.
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);

            // Calling the handler directly with null arguments runs its refresh logic once right
            // away, without waiting for a data change.
            sti_SourceDataChanged(null, null);

        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Replaces everything in the actions pane with a new home panel, so only one panel
            // shows at a time.
            if (sti != null)
                sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new UserControls.ucHome());
            this.Dispose();
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null)
            {
                // Runs only when no item was found, so the filter dialog is never given a null
                // tracker item.
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }
            using (frmFilter f = new frmFilter(Globals.ThisWorkbook.Credentials, sti, false, ApplicationId.MobilePatrolDiscovery))
                f.ShowDialog();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, true, true);
            Globals.CollectorStatus.Range["B3:B3", "B3:B3"].Activate();

            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            sti_SourceDataChanged(null, null);
        }
        /// <summary>
        /// Its only job is to resolve sti if it is still null.
        /// </summary>
        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
        }
        private void UpdateLastSyncDisplay()
        {
            if (sti.LastSyncDateTime != DateTime.MinValue)
            {
            }
        }
    }
}
