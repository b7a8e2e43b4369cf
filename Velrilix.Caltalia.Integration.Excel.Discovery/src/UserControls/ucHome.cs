/*
 * Home pane of the actions pane: it shows a description for each feature and a button that loads
 * the matching sheet and swaps in that feature's pane. Every load handler runs in the same order:
 * it loads the sheet through the data manager, clears the actions pane, then adds the new control.
 * As a result, a pane such as ucExclusions can find its tracker item when it is constructed.
 * InitialiseConnection enables the load buttons when the data manager has at least one available
 * sheet table and disables them otherwise. It runs on load and again after the data-provider
 * dialog triggers a start-up reload.
 */
using System;
using System.Windows.Forms;

using Velrilix.Caltalia.Integration.Excel.Discovery.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    public partial class ucHome : UserControl
    {
        #region public constructor
        public ucHome()
        {
            InitializeComponent();
        }
        #endregion public constructor



        #region private events
        private void ucHome_Load(object sender, EventArgs e)
        {
            // Each description wraps at hand-placed newlines to fit its label.
            lblAssetResolutionDesc.Text =
                "Used to resolve discovered\nassets against existing caltalia\nassets or add new caltalia assets.";
            lblAssocAssetsDesc.Text =
                "Used to manage existing asset\nmappings between caltalia\nassets and discovered assets.";
            lblAssocHostsDesc.Text =
                "Used to manage existing host\nmappings between caltalia\nhosts and discovered assets.";
            lblExclusionsDesc.Text =
                "Used to manage the exclusion\nlist of discovered assets and \nhost not to be processed.";
            lblAliasesDesc.Text =
                "Used to manage the\nmanufacturer and material\nalias list for discovery matching.";
            lblQueueSummaryDesc.Text =
                "Used to create new materials\nor aliases from the discovered\ninformation.";
            lblHostResolutionDesc.Text =
                "Used to resolve discovered\nhosts against existing caltalia\nhosts or add new caltalia hosts.";
            lblCollectorStatusDesc.Text = "Used to list provider\ninformation.";
            

            // Sets the load buttons' state from the sheets that are available right now.
            InitialiseConnection();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // File version of this assembly, handed to the settings dialog as ClientVersion.
            string sFileVersion =
                System.Diagnostics.FileVersionInfo
                    .GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location)
                    .FileVersion;

            // When the dialog invokes this callback, start-up data is loaded again and the buttons
            // are re-evaluated, so a provider change shows in the home pane at once.
            frmDataProvider frm = new frmDataProvider(Globals.ThisWorkbook.Credentials, (_, __) =>
                {
                    Globals.ThisWorkbook.DataManagerController.LoadStartUpData(false);
                    InitialiseConnection();
                },
                ApplicationId.DiscoveryIntegration)
            {
                ClientVersion = sFileVersion
            };
            frm.ShowDialog();
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            frm.Dispose();
        }
        #endregion private events



        #region private methods
        private void InitialiseConnection()
        {
            // A null AvailableSheets and an empty table set both disable the buttons; the && stops
            // Tables from being read on null.
            bool bEnabled = Globals.ThisWorkbook.DataManagerController.AvailableSheets != null &&
                            Globals.ThisWorkbook.DataManagerController.AvailableSheets.Tables.Count > 0;
            EnableUI(bEnabled);
        }

        /// <summary>
        /// Settings and help are not in this list, so they stay usable with no sheets available.
        /// </summary>
        private void EnableUI(bool enable)
        {
            btnQueueSummary.Enabled = enable;
            btnLoadAssocAssets.Enabled = enable;
            btnLoadAssocHosts.Enabled = enable;
            btnLoadAssetResolution.Enabled = enable;
            btnLoadHostResolution.Enabled = enable;
            btnLoadExclusions.Enabled = enable;
            btnLoadAliases.Enabled = enable;
            btnLoadCollectorStatus.Enabled = enable;
        }
        #endregion private methods

        private void btnLoadAssetResolution_Click(object sender, EventArgs e)
        {
            // The two flags vary by sheet. Resolution, queue summary and collector status pass
            // true, true; associated assets and hosts pass true, false; exclusions and aliases use
            // the one-argument overload.
            Globals.ThisWorkbook.DataManagerController.LoadData("Assets to Resolve", true, true);
            // Clearing first leaves the new pane as the only control in the actions pane.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucAssetResolution());
        }

        private void btnLoadAssocAssets_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData("Associated Assets", true, false);
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucAssociatedAsset());
        }

        private void btnLoadExclusions_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData("Exclusions");
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            // The pane's constructor looks up the Exclusions tracker item, so the data must be
            // loaded before this line.
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucExclusions());
        }

        private void btnLoadAliases_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData("Aliases");
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucAliases());
        }

        private void btnQueueSummary_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData("Queue Summary", true, true);
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucQueueSummary());
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Reuses the help window when GetFrm returns an existing frmWebBrowser, otherwise
            // creates one. Show is modeless, so the workbook stays usable.
            frmWebBrowser Wb = Helper.GetFrm(typeof(frmWebBrowser)) as frmWebBrowser ?? new frmWebBrowser();
            Helper.CentreFormOnScreen(Wb, this);
            Wb.Show();
            // Brings a window that was already open to the front.
            Wb.Activate();
        }

        private void btnLoadHostResolution_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData("Hosts to Resolve", true, true);
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHostResolution());
        }

        private void btnLoadAssocHosts_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData("Associated Hosts", true, false);
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucAssociatedHost());
        }

        private void btnLoadCollectorStatus_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData("Collector Status", true, true);
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucCollectorStatus());
        }
    }
}
