/*
 * Runs the action-pane panel for the "Power Strip" sheet and drives loading, filtering and
 * synchronising through the workbook's DataManagerController. The panel keeps a SheetTrackerItem
 * for that sheet and turns the Synchronize button on, coloured, while the first table of the
 * tracked source holds pending changes. The SourceDataChanged handler is detached during
 * synchronisation and reattached afterwards. After each load or sync the handler is also called
 * directly, so the button matches current state. A lookup control is added in code after
 * InitializeComponent, and the Load handler then moves the error group below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Power.Properties;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    public partial class ucPowerstrip : UserControl, IActionPaneControl, IPaginatedControl
    {
        #region "Public"     
        public ucPowerstrip()
        {
            InitializeComponent();
            // Overrides the designer's PageSize of 0, so it must follow InitializeComponent.
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;        
            // May be null when the sheet is not tracked yet; the click and load handlers retry the
            // lookup.
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            ucLookUp ucLookup = new ucLookUp(_sheetName);
            ucLookup.Name = "ucLookup";
            // Row 178 sits just under the header label, which starts at 158 and is 16 high.
            ucLookup.PlaceControl(this.lblHeader.Left, 178, this.Width);
            this.Controls.Add(ucLookup);

            if (sti != null)
            {
                UpdateLastSyncDisplay();
                // Removing before adding keeps exactly one subscription even if the handler was
                // already attached.
                sti.SourceDataChanged -= sti_SourceDataChanged;
                sti.SourceDataChanged += sti_SourceDataChanged;
                // Called directly with nulls to set the button state at construction, before any
                // change event fires.
                sti_SourceDataChanged(null, null);
            }
        }

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides grpErrors, the list's container, along with the emptied list.
            lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            ucLoadManager.LoadClick();
        }
        #endregion

        #region "Private"
        private SheetTrackerItem sti;
        private const string _sheetName = "Power Strip";

        private void ucPowerstrip_Load(object sender, EventArgs e)
        {            
            // Relies on the constructor having added a control named "ucLookup"; without it,
            // indexing [0] throws.
            Control ucLookup = Controls.Find("ucLookup", true)[0];
            grpErrors.Top = ucLookup.Top + ucLookup.Height + 5;
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Replaces everything in the pane with a fresh home panel.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            ucHome uc = new ucHome();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(uc);
        }

        private void btnSync_Click(object sender, EventArgs e)
        {            
            try
            {
                if (sti != null)
                {
                    // Detached so change events raised while Synchronise runs do not reach this
                    // handler.
                    sti.SourceDataChanged -= sti_SourceDataChanged;
                }
                btnSync.Enabled = false;

                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                if (sti == null)
                {
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                }
                // Reached only when Synchronise returns without throwing; a still-null sti here
                // throws into the catch, which re-enables the button.
                sti.LastSyncDateTime = System.DateTime.Now;
                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // Re-enabled so the user can retry after the error message.
                btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (sti != null)
                {
                    sti.SourceDataChanged += sti_SourceDataChanged;
                }
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }

            // Creates and registers a tracker item when none exists, so frmFilter never receives
            // null.
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }
            using (frmFilter frm = new frmFilter(Globals.ThisWorkbook.Credentials,sti , ApplicationId.Power))
            {
                frm.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            bool loadSelected = true;
            // An enabled Sync button means unsynchronised changes exist; loading asks first, with
            // No as the default.
            if (btnSync.Enabled == true)
            {
                loadSelected = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!loadSelected)
            {
                return;
            }
             
            // Disabled for the duration of the load to block repeated clicks.
            ucLoadManager.Enabled = false;

            // The page actually loaded is written back to the event args for the load manager.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page,e.RefreshLookups);

            // In case Load has been hit, reposition the active cell to B3
            Globals.Powerstrip.Range["B3:B3"].Activate();

            if (e.RefreshLookups)
            {
                ((ucLookUp)Controls.Find("ucLookup", true)[0]).BindData();
            }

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
            ucLoadManager.Enabled = true;
        }

        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }
            // A null Source leaves the button as it was, apart from the repaint.
            if (sti.Source != null)
            {
                // GetChanges returns null when the first table has no added, modified or deleted
                // rows.
                if (sti.Source.Tables[0].GetChanges() != null)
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

        private void UpdateLastSyncDisplay()
        {
            // DateTime.MinValue means never synchronised, so the "--" placeholders stay.
            if (sti.LastSyncDateTime == DateTime.MinValue)
            {
                return;
            }

            lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }
        #endregion
    }
}
