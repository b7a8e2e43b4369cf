/*
 * A WinForms action-pane panel for one workbook sheet that the data manager tracks under a fixed
 * name. It looks up that sheet's tracker item and shows its last sync time in labels. It enables
 * the Synchronize button only while the first table of the tracked source has uncommitted changes,
 * recolouring the button to flag pending work. Loading goes through the embedded load manager: the
 * panel asks for confirmation when unsynchronised changes exist, then reloads the data, rebinds
 * the lookup control and reattaches the change handler. The tracker item may be missing at
 * construction, so each handler looks it up again, and the filter button creates and registers one
 * if it is still absent.
 */
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Networks.Properties;
using System;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucServiceProvider : UserControl, INetworkControl
    {
        private const string _sheetName = "Service Provider";
        /// <summary>
        /// Tracker item for this sheet; it stays null until the data manager knows the sheet, so
        /// the handlers fetch it again before use.
        /// </summary>
        private Shared.SheetTrackerItem sti;

        public ucServiceProvider()
        {
            InitializeComponent();

            this.sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            // The lookup control is named "ucLookup" so that Load and the load handler can find it
            // with Controls.Find; both take element [0], so renaming it makes them throw.
            var lkp = new ucLookUp(_sheetName) { Name = "ucLookup" };
            lkp.PlaceControl(lblHeader.Left, 140, this.Width);
            this.Controls.Add(lkp);
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;
            if (this.sti == null)
                return;
            this.UpdateLastSyncDisplay();
            // Removing the handler before adding it leaves exactly one subscription even if it was
            // attached before; the direct call then sets the button state at once.
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            sti_SourceDataChanged(null, null);
        }

        private void ucServiceProvider_Load(object sender, EventArgs e)
        {
            if (this.sti != null)
            {
                if (sti.Source != null)
                {
                    Globals.ThisWorkbook.EnableAddButtons();
                }
                else
                {
                    Globals.ThisWorkbook.DisableAddButtons();
                }
            }
            // Places the error group 5 pixels below the lookup and makes the panel end 10 pixels
            // below the group; for example, a lookup at Top 140 with Height 300 puts the group at
            // 445 and the panel height at 445 + 134 + 10 = 589.
            var c = this.Controls.Find("ucLookup", true)[0];
            grpErrors.Top = c.Top + c.Height + 5;
            this.Height = grpErrors.Top + grpErrors.Height + 10;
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
                // The handler is detached while synchronising so change events raised during the
                // sync don't toggle the button midway; the finally block reattaches it whether the
                // sync succeeds or fails.
                if (sti != null)
                    sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                this.btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
                if (sti == null)
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                this.sti.LastSyncDateTime = DateTime.Now;
                this.UpdateLastSyncDisplay();
                this.sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                this.btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (sti!=null)
                    sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            }
        }

        /// <summary>
        /// A non-null GetChanges result means the first table has rows added, changed or deleted
        /// since its last accept, so synchronising is offered. When Source is null the button keeps
        /// its current state.
        /// </summary>
        void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti.Source != null)
            {
                if (sti.Source.Tables[0].GetChanges()!=null)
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
        /// <summary>
        /// Updates the last synchronisation display.
        /// </summary>
        private void UpdateLastSyncDisplay()
        {
            // MinValue marks a sheet that has never been synchronised, so the "--" placeholders
            // stay.
            if (sti.LastSyncDateTime == DateTime.MinValue)
                return;
            this.lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            this.lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }


        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides the parent group box, not just the list.
            this.lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            ucLoadManager.LoadClick();
        }

        private void ucLoadManager_LoadDataClicked(object sender, Shared.UserControls.LoadDataEventArgs e)
        {
            bool doIt = true;
            // An enabled Sync button is the signal of pending changes; the default answer is No,
            // so pressing Enter cancels the load.
            if (btnSync.Enabled)
            {
                doIt = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes ;
            }
            if (!doIt)
                return;
            // The load manager is disabled during the load to block repeat clicks.
            this.ucLoadManager.Enabled = false;
            // The result is written back into the event args, which is how the load manager learns
            // whether the page loaded.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups);
            Globals.Sheet12.Range["B3:B3", "B3:B3"].Activate();

            ucLookUp luc = (ucLookUp)this.Controls.Find("ucLookup", true)[0];
            luc.BindData();
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti!=null)
            {
                sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
                sti_SourceDataChanged(null, null);
            }
            this.ucLoadManager.Enabled = true;
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            // If the data manager still has no tracker item, one with a null source is created and
            // registered so the filter form always receives an item.
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }
            var filter = new Shared.Forms.frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.ServiceProvidersForNetworkPorts);
            // ShowDialog blocks until the form closes, and a form shown modally is not disposed on
            // close, so it is disposed here.
            filter.ShowDialog();
            filter.Dispose();
        }

    }
}
