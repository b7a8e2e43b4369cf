/*
 * Drives the action-pane control for the Port Group Naming sheet by looking up that sheet's
 * tracker item and keeping the Synchronize button's enabled state and colours in step with whether
 * the tracker's source table has pending changes. Paged loads, synchronisation and filter edits
 * all go through the workbook's data manager controller, keyed by the same sheet name. Several
 * handlers fetch the tracker item lazily, since it may not exist when the control is built. The
 * constructor must add the lookup control under the name "ucLookup" before Load runs, because Load
 * and the paging handler find it by that name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Velrilix.Caltalia.Integration.Excel.Networks.Properties;

using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Microsoft.Office.Interop.Excel;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    /// <summary>
    /// Network port group naming user control.
    /// </summary>
    public partial class ucNetworkPortGroupNaming : System.Windows.Forms.UserControl, INetworkControl
    {
        #region Private Fields

        /// <summary>
        /// Tracker item for this sheet; may stay null until a load or a filter creates it.
        /// </summary>
        private SheetTrackerItem _sti;

        /// <summary>
        /// Key shared by every data manager call and tracker lookup in this control.
        /// </summary>
        private const string _sheetName = "Port Group Naming";

        #endregion


        public ucNetworkPortGroupNaming()
        {
            InitializeComponent();

            // Synchronise UI components network state
            // from Singleton.
            //
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            ucLookUp uc = new ucLookUp(_sheetName)
            {
                Name = "ucLookup"
            };

            // Places the lookup control just below lblHeader, which sits at 475 with height 13.
            int controlTopMargin = 494;
            uc.PlaceControl(this.lblHeader.Left, controlTopMargin, this.Width);
            this.Controls.Add(uc);

            //Set up paging

            this.ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            if (_sti != null)
            {
                this.UpdateLastSyncDisplay();
                // Removing before adding keeps a single subscription, so the handler never runs
                // twice per change.
                _sti.SourceDataChanged -= this.sti_SourceDataChanged;
                _sti.SourceDataChanged += this.sti_SourceDataChanged;
                // Called directly to set the initial Synchronize button state from the current
                // data.
                this.sti_SourceDataChanged(null, null);
            }

        }

        private void ucNetworkPortGroupNaming_Load(object sender, EventArgs e)
        {
            if(_sti != null)
            {
                if (_sti.Source != null)
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }
            else
            {
                Globals.ThisWorkbook.DisableAddButtons();
            }

            // Index [0] throws if the control named in the constructor is missing. Load then
            // stacks the error group 5 pixels under the lookup control and sizes the control to
            // end 10 pixels below that group.
            System.Windows.Forms.Control ucLookUp = this.Controls.Find("ucLookup", true)[0];
            grpErrors.Top = ucLookUp.Top + ucLookUp.Height + 5;

            Height = (grpErrors.Top + grpErrors.Height) +10;
        }

        #region Events

        private void btnHome_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        private void btnSync_Click(object sender, EventArgs e)
        {

            
            try
            {
                // Unsubscribed during synchronisation so the button is not re-enabled while the
                // data manager works; the finally block subscribes again.
                _sti.SourceDataChanged -= this.sti_SourceDataChanged;
                btnSync.Enabled = false;

                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                if (_sti == null)
                    _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

                _sti.LastSyncDateTime = DateTime.Now;
                this.UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // Re-enabled on failure so the user can retry the unsynchronised changes.
                btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                if(_sti != null)
                    _sti.SourceDataChanged += this.sti_SourceDataChanged;
            }
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // No tracker item exists yet, so one with no source is created and registered, giving
            // the filter dialog something to edit.
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }

            using (frmFilter frm = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, ApplicationId.EquipmentPaneling))
            {
                frm.ShowDialog();
            }
        }

        #region Paging

        private void ucLoadManager_LoadDataClicked(object sender, global::Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs e)
        {
            bool proceed = true;

            // An enabled Synchronize button means local changes are pending, so loading asks for
            // confirmation first, with No as the default.
            if (btnSync.Enabled)
            {
                proceed = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!proceed)
                return;

            // Disabled for the length of the load so a second click cannot start an overlapping
            // load.
            this.ucLoadManager.Enabled = false;

            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups, true, true, false);
            Globals.Sheet11.Range["B3:B3", "B3:B3"].Activate();

            ((ucLookUp)this.Controls.Find("ucLookup", true)[0]).BindData();

            // A load may have created the tracker item, so it is fetched again and its event is
            // hooked up.
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (_sti != null)
            {
                _sti.SourceDataChanged -= this.sti_SourceDataChanged;
                _sti.SourceDataChanged += this.sti_SourceDataChanged;
                this.sti_SourceDataChanged(null, null);
            }

            this.ucLoadManager.Enabled = true;
        }

        #endregion

        #endregion

        #region Private Methods

        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // With no source, the button keeps its current state and is only repainted.
            if (_sti.Source != null)
            {
                // DataTable.GetChanges returns null when no rows are added, modified or deleted,
                // so a non-null result means there is data to synchronise.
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

        private void UpdateLastSyncDisplay()
        {
            // MinValue marks a sheet never synchronised, so the labels keep their "--"
            // placeholder.
            if (_sti.LastSyncDateTime == DateTime.MinValue)
                return;

            this.lblTimeValue.Text = _sti.LastSyncDateTime.ToShortTimeString();

            this.lblDateValue.Text = _sti.LastSyncDateTime.ToShortDateString();
        }

        #endregion

        #region INetworkControl Members

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // The list's parent is grpErrors, so the whole error group is hidden.
            lstErrors.Parent.Visible = false;
        }

        public void PerformLoad()
        {
            // Delegates to the load manager, the same path a user click on it takes.
            this.ucLoadManager.LoadClick();
        }

        #endregion
    }
}
