/*
 * Action-pane control for the patch panel port naming sheet that links a sheet tracker item to a
 * sync button, a filter dialog, a paged load manager and two add-type dialogs. The tracker item is
 * looked up by sheet name and may not exist until a filter is set, a sync runs or data is loaded,
 * so most handlers look it up again before use. Its SourceDataChanged event drives the sync button
 * state through sti_SourceDataChanged, which the handlers also call directly after loading or
 * syncing. The lookup control is built in code and found again by the name "ucLookup" when loading
 * and sizing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Networks.Forms;
using Velrilix.Caltalia.Integration.Excel.Networks.Properties;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;


namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucPatchPanelPortNaming : UserControl, INetworkControl
    {
        /// <summary>
        /// A reference to a sheet tracker item associated with Patch Panel Port Naming
        /// </summary>
        private SheetTrackerItem _sti = null;

        /// <summary>
        /// The name of the sheet associated with this control
        /// </summary>
        private const string _sheetName = @"Patch Panel Port Naming";

        public ucPatchPanelPortNaming()
        {
            // InitializeComponent must run first, because the labels and the load manager used
            // below are created there.
            InitializeComponent();

            this.lblDesc.Text = "Used to add a new port\nconnection type for network\ncards";
            this.lblDescDT.Text = "Used to add a new port data\ntype for network cards";

            // This can be null when no tracker item exists yet for this sheet. The constructor
            // then stops at the null check below, after the lookup and page size are set up.
            this._sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // The lookup is placed at the header's left edge at y 309. Load later uses its bottom
            // edge to place the error group, and the load handler finds it again by the name set
            // here.
            ucLookUp ucLookup = new ucLookUp(_sheetName);
            ucLookup.Name = "ucLookup";
            ucLookup.PlaceControl(lblHeader.Left, 309, this.Width);
            this.Controls.Add(ucLookup);

            this.ucLoadManager.PageSize = UserSettings.DefaultPageSize;

            if (_sti == null) return;

            UpdateLastSyncDisplay();

            // Removing before adding means the handler is never attached twice. The direct call
            // with null arguments sets the sync button's first state.
            _sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            _sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            sti_SourceDataChanged(null, null);
        }


        private void btnHome_Click(object sender, EventArgs e)
        {
            // Replaces everything in the actions pane, this control included, with the home
            // control.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }



        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached while the sync runs, so SourceDataChanged raised during
                // it does not reach this control. The finally block attaches it again whether the
                // sync succeeds or throws.
                if (this._sti != null) this._sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                this.btnSync.Enabled = false;

                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                // Synchronise may have created the tracker item, so it is looked up again. If it
                // is still null, the next line throws, and the catch re-enables the button and
                // shows the message.
                if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                _sti.LastSyncDateTime = DateTime.Now;

                UpdateLastSyncDisplay();
                this.sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                this.btnSync.Enabled = true;
                System.Windows.Forms.MessageBox.Show(ex.Message, "Sync", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (this._sti != null) _sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            }
        }


        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            // The filter form always receives a tracker item. An existing one is reused, otherwise
            // one is created with a null second argument and registered with the tracker.
            if (this._sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }

            using (frmFilter filterForm = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, ApplicationId.NetworkPluginExcel))
            {
                filterForm.ShowDialog();
            }
        }


        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            // An enabled sync button means there are unsynchronised changes, so loading needs a
            // Yes. The default button is No.
            bool guard = true;
            if (btnSync.Enabled)
            {
                guard = (System.Windows.Forms.MessageBox.Show
                            (Resources.ConfirmLoadWithNotSynchronizedData, "Load",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes);
            }

            if (!guard) return;

            // Disabling the load manager blocks repeated clicks until the load finishes below.
            ucLoadManager.Enabled = false;

            // PageLoaded tells the load manager whether the requested page was loaded.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups, true, true, false);

            Globals.Sheet2.Range["B3:B3", "B3:B3"].Activate();
            ((ucLookUp)this.Controls.Find("ucLookup", true)[0]).BindData();

            // Loading can create the tracker item, so the handler is attached here once and the
            // button state is refreshed.
            if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (_sti != null)
            {
                _sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                _sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
                this.sti_SourceDataChanged(null, null);
            }

            ucLoadManager.Enabled = true;
        }


        private void btnAddNewConnectionType_Click(object sender, EventArgs e)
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


        private void ucPatchPanelPortNaming_Load(object sender, EventArgs e)
        {
            // The workbook add buttons are enabled only when a tracker item with a Source exists.
            if (_sti != null)
            {
                if (_sti.Source != null)
                {
                    Globals.ThisWorkbook.EnableAddButtons();
                }
                else
                {
                    Globals.ThisWorkbook.DisableAddButtons();
                }

            }
            else Globals.ThisWorkbook.DisableAddButtons();


            Control ucLookup = this.Controls.Find("ucLookup", true)[0];
            // The error group sits 5 pixels below the lookup, and the control ends 10 pixels below
            // the group. For example, a lookup bottom of 400 gives a group top of 405 and a height
            // of 405 + 134 + 10 = 549.
            this.grpErrors.Top = ucLookup.Top + ucLookup.Height + 5;
            this.Height = this.grpErrors.Top + this.grpErrors.Height + 10;            
        }


        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // When Source is null the button's enabled state and colours are left as they are, and
            // the button is only repainted.
            if (_sti.Source != null)
            {
                // btnSync should only activate if changes are detected
                if (_sti.Source.Tables[0].GetChanges() != null)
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

            // Refresh repaints the button at once, so the new colours show even while a long load
            // or sync keeps the UI thread busy.
            this.btnSync.Refresh();
        }


        private void UpdateLastSyncDisplay()
        {
            // Bail if there is no last sync 
            if (_sti.LastSyncDateTime == DateTime.MinValue) return;

            // The labels keep their "--" placeholder until a sync time exists, and they use the
            // current culture's short formats.
            this.lblTimeValue.Text = _sti.LastSyncDateTime.ToShortTimeString();
            this.lblDateValue.Text = _sti.LastSyncDateTime.ToShortDateString();
        }


        public void ClearErrors()
        {
            this.lstErrors.Items.Clear();
            // The parent of the list is the grpErrors group box, so the whole error area is
            // hidden.
            this.lstErrors.Parent.Visible = false;
        }


        public void PerformLoad()
        {
            ucLoadManager.LoadClick();
        }
    }
}
