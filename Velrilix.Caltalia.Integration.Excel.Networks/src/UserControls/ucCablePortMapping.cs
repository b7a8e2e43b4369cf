/*
 * Actions-pane panel for one named worksheet, tying it to a sheet tracker item, a lookup control,
 * a load manager and the synchronise flow. The constructor finds the tracker item, places the
 * lookup under the header and subscribes to SourceDataChanged, so the Synchronize button follows
 * pending changes in the loaded data. Loading, synchronising and the change handler look the
 * tracker item up again by sheet name while it is null, and the filter button creates and
 * registers one if none exists. Load and sync both end by re-running the change handler so the
 * button state matches the data.
 */
using System;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Networks.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using System.Drawing;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Networks.Properties;
using Microsoft.Office.Interop.Excel;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucCablePortMapping : UserControl, INetworkControl
    {
        /// <summary>
        /// Null when the tracker has no item for this sheet yet; later handlers retry the lookup
        /// rather than relying on the constructor.
        /// </summary>
        SheetTrackerItem sti;
        const string _sheetName = "Cable Port Mapping";

        public ucCablePortMapping()
        {
            InitializeComponent();

            lblDescCP.Text = "Used to add a new Network\nCable Type";

            //create look up
            this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            //controls
            ucLookUp ucL = new ucLookUp(_sheetName) { Name = "ucLookup" };
            // Placed 8 pixels below the header and as wide as this control; Load and
            // LoadDataClicked find it by the name "ucLookup", so that name must stay.
            ucL.PlaceControl(lblHeader.Left, lblHeader.Top + lblHeader.Height + 8, this.Width);
            this.Controls.Add(ucL);

            // Set the page size for the caltalia data grid.
            //
            this.ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            //handle sti not being set
            if (this.sti == null)
                return;

            UpdateLastSyncDisplay();
            // Removing before adding leaves exactly one subscription; the direct call then sets
            // the button state for data already loaded.
            this.sti.SourceDataChanged -= sti_SourceDataChanged;
            this.sti.SourceDataChanged += sti_SourceDataChanged;
            this.sti_SourceDataChanged(null, null);
        }

        private void ucCablePortMapping_Load(object sender, EventArgs e)
        {
            if (sti != null)
            {
                // Workbook add buttons are enabled only once the tracker item holds source data;
                // with no tracker item neither call is made.
                if (sti.Source != null)
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }

            // Find searches nested controls and indexing [0] throws if the lookup is absent. With
            // a lookup bottom at 400, grpErrors.Top becomes 405 and the height 405 + 134 + 10 =
            // 549.
            System.Windows.Forms.Control ucLookup = this.Controls.Find("ucLookup", true)[0];
            this.grpErrors.Top = ucLookup.Top + ucLookup.Height + 5;
            this.Height = this.grpErrors.Top + this.grpErrors.Height + 10;

            //determine and update if imperial
            if (Helper.IsImperial(Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks)))
                this.lblMetric.Text = Helper.ImperialText;
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Clearing the pane removes this panel and any siblings before the home panel is
            // shown.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // The change handler is detached while synchronising so events raised during the
                // sync do not toggle the button; finally re-attaches it whenever a tracker item
                // exists.
                this.sti.SourceDataChanged -= sti_SourceDataChanged;

                this.btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                if (this.sti == null)
                    this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                // Stamped with local time only after Synchronise returns without throwing.
                this.sti.LastSyncDateTime = DateTime.Now;

                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // Re-enabled so the user can retry after the error message.
                this.btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if(this.sti != null)
                    this.sti.SourceDataChanged += sti_SourceDataChanged;
            }

            
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            //if sti is null, create one
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if(sti == null)
            {
                // Registered with a null source so the filter dialog has a tracker item to edit
                // before any data is loaded.
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }

            using (frmFilter f = new frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.Networks))
            {
                f.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            bool proceed = true;
            // An enabled Synchronize button means unsynchronised changes; the prompt defaults to
            // No, so pressing Enter cancels the load.
            if (this.btnSync.Enabled)
                proceed = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData,
                    "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;

            if (!proceed) return;
            // Disabled during the load to block repeat clicks; the loaded page is passed back
            // through the event args.
            this.ucLoadManager.Enabled = false;

            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);

            //move to initial cell
            Globals.Sheet6.Range["B3:B3", "B3:B3"].Activate();

            //bind new data to lookup columns
            ((ucLookUp)this.Controls.Find("ucLookup", true)[0]).BindData();

            if (this.sti == null)
                this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (this.sti != null)
            {
                sti.SourceDataChanged -= sti_SourceDataChanged;
                sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
            }

            this.ucLoadManager.Enabled = true;
        }

        private void btnAddNewCableType_Click(object sender, EventArgs e)
        {
            using (frmNetworkCableType t = new frmNetworkCableType(_sheetName) { Text = "Add Network Cable Type" })
            {
                t.ShowDialog();
            }
        }

        void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (this.sti == null)
                this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            // The button is enabled and highlighted only when the first table has pending changes;
            // with no source its state is left as it was and only repainted.
            if (this.sti.Source != null)
            {
                if (this.sti.Source.Tables[0].GetChanges() != null)
                {
                    btnSync.Enabled = true;
                    btnSync.BackColor = Color.LightGreen;
                    btnSync.ForeColor = Color.Blue;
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
            if (this.sti.LastSyncDateTime == DateTime.MinValue)
                return;
            this.lblTimeValue.Text = this.sti.LastSyncDateTime.ToShortTimeString();
            this.lblDateValue.Text = this.sti.LastSyncDateTime.ToShortDateString();
        }

        public void ClearErrors()
        {
            this.lstErrors.Items.Clear();
            // The list's parent is the errors group box, so the whole group is hidden.
            this.lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            this.ucLoadManager.LoadClick();
        }
    }
}
