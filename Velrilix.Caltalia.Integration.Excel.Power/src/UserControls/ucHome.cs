/*
 * Home panel of the power add-in: on load it fills the description labels and enables the twelve
 * sheet-loading buttons only when the data manager reports at least one available sheet table.
 * Each load button activates its worksheet through Globals and then calls LoadSheet, which
 * refreshes the active-sheet menu and asks the returned paginated control, if any, to load its
 * data. The settings button opens the data-provider dialog with a callback that reloads startup
 * data and re-runs the same enable check, so the buttons follow the connection state.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    public partial class ucHome : UserControl
    {
        #region CTORS

        public ucHome()
        {
            InitializeComponent();
        }

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// The description texts contain \n so each label wraps at fixed points; the button state
        /// is set last so it reflects the connection at the moment the panel is first loaded.
        /// </summary>
        private void ucHome_Load(object sender, EventArgs e)
        {

            lblDescUtil.Text = "Used to create Utility\nFeeds to assets";
            lblDescUps.Text = "Used for the creation and\nmanagement of UPS assets";
            lblDescAuxiliary.Text = "Used for the creation and\nmanagement of Auxiliary\nassets";
            lblDescPDU.Text = "Used for the creation and\nmanagement of PDUs";
            lblDescPanels.Text = "Used for the creation and\nmanagement of panels";
            lblBreakerDesc.Text = "Used for the management of\nexisting panel breaker\npositions";
            lblDescStaticSwitch.Text = "Used for the creation and\nmanagement of static switches";
            lblDescReceptacles.Text = "Used for the creation and\nmanagement of Receptacles";
            lblDescPowerstrips.Text = "Used for the creation and\nmanagement of power strips";
            lblDescPowerstripsOutletsNaming.Text = "Used for  naming outlets\nin power strips";
            lblDescBreakerAssetMap.Text = "Used for the mapping of\nbreakers to asset consumers";
            lblDescAssetToAssetMap.Text = "Used for the mapping of\nall asset providers to\nasset consumers";

            InitialiseConnection();
        }

        #endregion

        #region INITIALISATION

        /// <summary>
        /// A null AvailableSheets and a DataSet with zero tables both count as not connected, and
        /// either one disables every load button.
        /// </summary>
        private void InitialiseConnection()
        {
            bool enable = Globals.ThisWorkbook.DataManagerController.AvailableSheets != null &&
                          Globals.ThisWorkbook.DataManagerController.AvailableSheets.Tables.Count > 0;

            EnableUI(enable);
        }

        /// <summary>
        /// Sets all twelve load buttons to the same state; the settings and help buttons are not
        /// touched, so they stay usable while disconnected.
        /// </summary>
        private void EnableUI(bool enable)
        {
            btnLoadUtil.Enabled = enable;
            btnLoadUps.Enabled = enable;
            btnLoadAuxiliary.Enabled = enable;
            btnLoadPDU.Enabled = enable;
            btnLoadPanels.Enabled = enable;
            btnLoadBreakers.Enabled = enable;
            btnLoadStaticSwitch.Enabled = enable;
            btnLoadReceptacles.Enabled = enable;
            btnLoadPowerstrips.Enabled = enable;
            btnLoadPowerstripsOutletsNaming.Enabled = enable;
            btnLoadBreakerAssetMap.Enabled = enable;
            btnLoadAssetToAssetMap.Enabled = enable;
        }

        #endregion

        private void btnSettings_Click(object sender, EventArgs e)
        {

            // The file version of the executing assembly is handed to the dialog as ClientVersion.
            string version = FileVersionInfo
                            .GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

            // The callback reloads startup data and then re-evaluates the button state, so a newly
            // configured provider enables the load buttons without reopening the pane; the using
            // block disposes the modal dialog once ShowDialog returns.
            using (var frm = new frmDataProvider(Globals.ThisWorkbook.Credentials, ((evt, evtArgs) =>
            {

                Globals.ThisWorkbook.DataManagerController.LoadStartUpData(false);
                InitialiseConnection();
            }), ApplicationId.PowerBDM) { ClientVersion = version })
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Every load handler keeps the same order: the target worksheet is activated first because
        /// LoadSheet works on whichever sheet is active.
        /// </summary>
        private void btnLoadPDU_Click(object sender, EventArgs e)
        {
            Globals.PDU.Activate();
            this.LoadSheet();
        }

        private void btnLoadUps_Click(object sender, EventArgs e)
        {
            Globals.UPS.Activate();
            this.LoadSheet();
        }

        private void btnLoadAuxiliary_Click(object sender, EventArgs e)
        {
            Globals.Auxiliary.Activate();
            this.LoadSheet();
        }

        private void btnLoadPowerstrips_Click(object sender, EventArgs e)
        {
            Globals.Powerstrip.Activate();
            this.LoadSheet();
        }

        private void btnLoadPowerstripsOutletsNaming_Click(object sender, EventArgs e)
        {
            Globals.PowerStripOutletNaming.Activate();
            this.LoadSheet();
        }

        private void btnLoadReceptacles_Click(object sender, EventArgs e)
        {
            Globals.Receptacle.Activate();
            this.LoadSheet();
        }

        private void btnLoadPanels_Click(object sender, EventArgs e)
        {
            Globals.PDUPanel.Activate();
            this.LoadSheet();
        }

        private void btnLoadBreakers_Click(object sender, EventArgs e)
        {
            Globals.PDUBreaker.Activate();
            this.LoadSheet();
        }

        private void btnLoadBreakerAssetMap_Click(object sender, EventArgs e)
        {
            Globals.BreakerToAsset.Activate();
            this.LoadSheet();
        }

        private void btnLoadAssetToAssetMap_Click(object sender, EventArgs e)
        {
            Globals.AssetToAsset.Activate();
            this.LoadSheet();
        }

        private void btnLoadUtil_Click(object sender, EventArgs e)
        {
            Globals.Utility.Activate();
            this.LoadSheet();
        }

        private void btnLoadStaticSwitch_Click(object sender, EventArgs e)
        {
            Globals.StaticSwitch.Activate();
            this.LoadSheet();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Reuses a help browser form that Helper.GetFrm finds already open, otherwise creates
            // a new one, then centres it over this control, shows it and brings it to the front.
            var helpWebBrowser = Helper.GetFrm(typeof(frmWebBrowser)) as frmWebBrowser ?? new frmWebBrowser();
            Helper.CentreFormOnScreen(helpWebBrowser, this);
            helpWebBrowser.Show();
            helpWebBrowser.Activate();
        }


        /// <summary>
        /// UpdateActiveSheetMenu may return null, in which case the null-conditional call skips
        /// loading.
        /// </summary>
        private void LoadSheet()
        {
            var paginatedControl = Globals
                    .ThisWorkbook.UpdateActiveSheetMenu();

            paginatedControl?.PerformLoad();
        }
    }
}
