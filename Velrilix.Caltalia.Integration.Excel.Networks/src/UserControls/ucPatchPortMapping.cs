/*
 * Drives the actions pane for the "Patch Port Mapping" sheet. It finds that sheet's tracker item,
 * adds a lookup control, and wires up loading pages, synchronising, filtering and adding cable
 * types. The Synchronize button's state comes from sti_SourceDataChanged, which enables and
 * highlights it only while the tracker's first source table has pending changes. The constructor,
 * data loads and sync all hook that handler and then call it once. The tracker item may not exist
 * yet, so several handlers look it up again before use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Networks.Properties;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Helper = Velrilix.Caltalia.Integration.Excel.Shared.Helper;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucPatchPortMapping : UserControl, INetworkControl
    {
        /// <summary>
        /// Tracker item for this sheet; stays null until the sheet tracker holds one, and later
        /// handlers retry the lookup.
        /// </summary>
        private SheetTrackerItem sti;
        const string _sheetName = "Patch Port Mapping";

        public ucPatchPortMapping()
        {
            InitializeComponent();

            lblDesc.Text = "Used to add a new Network\nCable Type";

            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // The name "ucLookup" matters: the Load and LoadDataClicked handlers find this control
            // by that name.
            var lookup = new ucLookUp(_sheetName) {Name = "ucLookup"};

            lookup.PlaceControl(lblHeader.Left, 258, Width);
            Controls.Add(lookup);

            ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            // With no tracker item yet, the sync labels keep "--" and no change subscription is
            // made here.
            if (sti == null) return;

            UpdateLastSyncDisplay();

            // Removing before adding keeps a single subscription even if the handler was already
            // attached; the direct call then sets the button for the data already present.
            sti.SourceDataChanged -= sti_SourceDataChanged;
            sti.SourceDataChanged += sti_SourceDataChanged;
            sti_SourceDataChanged(null, null);
        }

        private void ucPatchPortMapping_Load(object sender, EventArgs e)
        {
            if (sti != null)
            {
                if (sti.Source != null)
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }
                
            // Moves the errors group 5 px below the lookup and sizes the control to end 10 px
            // under it, e.g. lookup top 258 and height 100 give group top 363 and control height
            // 363 + 134 + 10 = 507.
            var lookup = Controls.Find("ucLookup", true)[0];
            grpErrors.Top = lookup.Top + lookup.Height + 5;
            Height = grpErrors.Top + grpErrors.Height + 10;

            if (Helper.IsImperial(Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks)))
                lblMetric.Text = Helper.ImperialText;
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
                // Detached while synchronising so source changes made by the sync don't fire the
                // handler; the finally block reattaches it whether or not the sync throws.
                sti.SourceDataChanged -= sti_SourceDataChanged;
                btnSync.Enabled = false;

                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                if (sti == null)
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

                sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // Re-enabled on failure so the user can retry the sync.
                btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Synchronize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (sti != null)
                    sti.SourceDataChanged += sti_SourceDataChanged;
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            // Finds the tracker item, or creates and registers one, so the filter form gets a
            // tracker item to work on.
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }
                
            using (var frm = new frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.Networks))
            {
                frm.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            DialogResult result = DialogResult.Yes;
            // btnSync is enabled only while unsynchronised changes exist, so the warning appears
            // only then, with No as the default button.
            if (btnSync.Enabled)
                result = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load", 
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Warning, 
                                         MessageBoxDefaultButton.Button2);
            
            if (result != DialogResult.Yes)
                return;

            ucLoadManager.Enabled = false;
            // PageLoaded hands the loaded page back to the load manager.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);
            Globals.Sheet5.Range["B3:B3"].Activate();
            ((ucLookUp)Controls.Find("ucLookup", true)[0]).BindData();

            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (sti != null)
            {
                // The load may have replaced the tracker item or its data, so the handler is
                // hooked again and the button state refreshed.
                sti.SourceDataChanged -= sti_SourceDataChanged;
                sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
            }

            ucLoadManager.Enabled = true;
        }

        private void btnAddNewCableType_Click(object sender, EventArgs e)
        {
            using (var newFrm = new Networks.Forms.frmNetworkCableType(_sheetName) {Text = "Add Network Cable Type"})
            {
                newFrm.ShowDialog();
            }
        }

        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (sti.Source != null)
            {
                // GetChanges returns null when no rows are added, modified or deleted, which
                // disables the button and restores the system colours.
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
            // DateTime.MinValue marks a tracker item that has never been synchronised.
            if (sti.LastSyncDateTime == DateTime.MinValue) return;
            lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }

        #region Implementation of INetworkControl

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // The list's parent is the errors group box, so the whole group is hidden too.
            lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            // Runs the same path as a user click, ending in ucLoadManager_LoadDataClicked.
            ucLoadManager.LoadClick();
        }

        #endregion
    }
}
