namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    using System;
    using System.Windows.Forms;
    using Properties;
    using Velrilix.Caltalia.Integration.Excel.Shared;
    using Microsoft.Office.Interop.Excel;
    using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
    using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
    using ApplicationId = Velrilix.Caltalia.Integration.Excel.Shared.ApplicationId;

    public partial class ucAssetToAsset : UserControl, IActionPaneControl, IPaginatedControl
    {
        private const string _sheetName = "Asset to Asset";

        private SheetTrackerItem sti = null;

        public ucAssetToAsset()
        {
            this.InitializeComponent();
            this.ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            var c = new ucLookUp(_sheetName) { Name = "ucLookup" };
            
            c.PlaceControl(this.lblHeader.Left, 178, this.Width);
            this.Controls.Add(c);

            if (sti == null) return;

            this.UpdateLastSyncDisplay();

            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);

            sti_SourceDataChanged(null, null);
        }

        private void ucAssetToAsset_Load(object sender, EventArgs e)
        {
            var refCtrl = this.Controls.Find("ucLookup", true)[0];
            grpErrors.Top = refCtrl.Top + refCtrl.Height + 5;

            if (Helper.IsImperial(Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration)))
            {
                this.lblMetric.Text = Helper.ImperialText;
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
                /// <summary>
                /// Detach the event handler; since during Synchronisation I am going to do a clearing and reload of lookups,
                /// this will re-fire the event, which I don't need at this point. 
                /// </summary>
                sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);

                this.btnSync.Enabled = false;
                var resultCount = Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                // After deletion, we need to check that the source datatable still has a reference
                // If not, get a new one from the sheettracker.
                if (sti == null)
                {
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                }

                // Save the last synchronization date time
                sti.LastSyncDateTime = DateTime.Now;
                this.UpdateLastSyncDisplay();

                if (resultCount > 0)
                {
                    var uService = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
                    uService.RecalculatePowerChain();
                }
                this.sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sync", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (sti != null)
                {
                    this.sti_SourceDataChanged(null, null);
                }
            }
            finally
            {
                /// <summary>
                /// Re-attach the event handler.
                /// </summary>
                if (sti != null)
                {
                    sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
                }
            }
        }

        /// <summary>
        /// Filter button has been clicked, display the filter form
        /// </summary>
        private void btnSetFilter_Click(object sender, EventArgs e)
        {

            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }

            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName,
                                                                                        null);

                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }

            using (var filterForm = new frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.PowerIntegration))
            {
                filterForm.ShowDialog();
            }
        }

        /// <summary>
        /// Load the rows using the pagination process
        /// </summary>
        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            // After selecting to load operations/asset a message is reminder that changes not synchronized yet
            // even if current asset to asset operations performed all changes.
            bool loadData = true;
            if (btnSync.Enabled)
            {
                loadData = (MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                  MessageBoxDefaultButton.Button2) == DialogResult.Yes);
            }

            if (!loadData)
            {
                return;
            }

            this.ucLoadManager.Enabled = false;
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);

            // This is a little dirty-secret trick.  We need to activate a cell on this particular data sheet
            // so that the underlying data engine will actually register that it is the current active sheet.
            Globals.AssetToAsset.Range["B3:B3", "B3:B3"].Activate();


            if (e.RefreshLookups)
            {
                var uc = (ucLookUp)this.Controls.Find("ucLookup", true)[0];
                uc.BindData();
            }

            if (sti == null)
            {
                // In the event the user doesn't perform a search and click the load button
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }

            if (sti != null)
            {
                sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
                sti_SourceDataChanged(null, null);
            }
            this.ucLoadManager.Enabled = true;
        }

        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null) 
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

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
            this.btnSync.Refresh();
        }

        public void ClearErrors()
        {
            this.lstErrors.Items.Clear();
            this.lstErrors.Parent.Visible = false;
        }

        private void UpdateLastSyncDisplay()
        {
            if (sti.LastSyncDateTime == DateTime.MinValue)
            {
                return;
            }

            lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }

        public void PerformLoad()
        {
            ucLoadManager.LoadClick();
        }
    }
}
