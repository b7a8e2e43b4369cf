using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Forms = System.Windows.Forms;
using Microsoft.Office.Tools.Excel.Extensions;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Forms;

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    /// <summary>
    /// The Action Pane user control
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ucHome : UserControl
    {
        /// <summary>
        /// Base constructor
        /// </summary>
        public ucHome()
        {
            InitializeComponent();

            ucLoadManager.PageSize = UserSettings.DefaultPageSize;
        }

        #region Events

        #region Startup

        /// <summary>
        /// Loads the startup for this user control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucHome_Load(object sender, EventArgs e)
        {
            InitialiseConnection();
        }

        #endregion

        #region Load Data

        /// <summary>
        /// Triggered when a user wants to load or refresh an inventory sheet's data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            if (cboAvailableSheets.SelectedIndex <= -1)
            {
                MessageBox.Show(
                    "Please select a sheet to display",
                    "Load Data",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            try
            {
                //Get the Alias from the selected Sheet
                string sheet = ((ComboBoxItem)cboAvailableSheets.SelectedItem).Alias;
                string idColumn = ((ComboBoxItem)cboAvailableSheets.SelectedItem).Name;
                bool filterbylocation = ((ComboBoxItem)cboAvailableSheets.SelectedItem).FilterByLocation;
                bool refreshNeeded = false;
                bool reloadLookupNeeded = false;

                //For the below sheets, check if there's a refresh is needed
                List<string> tempSheets = new List<string> { "Report~Asset Collision", "Maps~ChassisSlotNaming" };

                if (tempSheets.Contains(sheet))
                {
                    refreshNeeded = true;
                    reloadLookupNeeded = true;
                }

                //Load Data
                Globals.ThisWorkbook.DataManagerController.LoadData(
                    sheet,
                    idColumn, 
                    e.PageSize,
                    e.Page,
                    true,
                    filterbylocation,
                    refreshNeeded,
                    reloadLookupNeeded);

                //Get active sheet if available
                IPaginatedControl activeSheet = Globals.ThisWorkbook.UpdateActiveSheetMenu();

                if(activeSheet != null)
                {
                    activeSheet.PageSize = e.PageSize;
                    activeSheet.CurrentPage = e.Page;
                    activeSheet.UpdateRefreshLookups();
                }
            }
            catch
            {
                //If Any error occured delete the controls in th action pane
                Globals.ThisWorkbook.ActionsPane.Controls.Clear();

                //Add back the control in action pane
                Globals.ThisWorkbook.ActionsPane.Controls.Add(IsDisposed ? new ucHome() : this);
            }
        }
        #endregion
        #region EventLoadSettingsUI

        /// <summary>
        /// An event to load up the Connection Settings Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSettings_Click(object sender, EventArgs e)
        {
            //Get version
            string version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

            using (frmDataProvider formDataProvider = new frmDataProvider(Globals.ThisWorkbook.Credentials, OnSuccessfulConnection, ApplicationId.DataIntegrationTool)
            {
                ClientVersion = version
            })
            {
                formDataProvider.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads the startup data and the dropdowns after a successful connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSuccessfulConnection(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadStartUpData(false);
            InitialiseConnection();
        }
        #endregion
        #region EventsSelectGroupUI

        /// <summary>
        /// Whenever a user clicks on a different group,
        /// This function gets triggered
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAvailableGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Control event OnSelectedIndexChanged triggers even if tool is first loading - check for errors
            if (cboAvailableGroups.SelectedItem == null)
                return;
            //Get the group name from the Combobox Item Selected
            PopulateSheetDropDown(cboAvailableGroups.SelectedItem.ToString());

            //Enable/Disable UI controls
            if (cboAvailableGroups.SelectedIndex != -1)
                Enable1stUI();
            else
                Disable1stUI();
        }
        #endregion
        #region EventsSelectSheetUI

        /// <summary>
        /// A function to trigger AvailableSheets Index changed event.
        /// This event enables/disables some controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAvailableSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Enable/Disable UI controls
            Enable3rdUI(cboAvailableSheets.SelectedIndex != -1);
        }
        #endregion
        #region EventsRulesUI

        /// <summary>
        /// A function to set the filters on the selected sheet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            //Get selected fields
            var selectedItem = (ComboBoxItem)cboAvailableSheets.SelectedItem;

            string sheet = selectedItem.Alias;

            //Find or create the tracker item for this sheet
            SheetTrackerItem sheetTrackerItem = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(sheet);

            if (sheetTrackerItem == null)
            {
                sheetTrackerItem = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(sheet);

                if (sheetTrackerItem == null)
                    throw new Exception(string.Format("There was an error getting the filters for this sheet - {0}\n\n" +
                        "Please check your WebService settings.", sheet));

                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sheetTrackerItem);
            }

            using (frmFilter frmFilter = new frmFilter(Globals.ThisWorkbook.Credentials,
                                            sheetTrackerItem,
                                            UserSettings.VelrilixIntegration_WebService,
                                            selectedItem.FilterByLocation, 
                                            ApplicationId.DataIntegrationTool))
            {
                frmFilter.ShowDialog();
            }
        }
        #endregion
        #region EventHelpUI

        /// <summary>
        /// An event to load up the Getting Started WebBrowser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGettingStarted_Click(object sender, EventArgs e)
        {
            //Create form
            frmOverview frm = new frmOverview();

            //Position form in centre of Excel panel
            Helper.CentreFormOnScreen(frm, this);

            //Show form
            frm.Show();
        }

        /// <summary>
        /// An event to load up the Help File part of this add-in
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            //Get form      
            frmWebBrowser frm = (Helper.GetFrm(typeof(frmWebBrowser)) as frmWebBrowser) ?? new frmWebBrowser();

            //Position form in centre of Excel panel
            Helper.CentreFormOnScreen(frm, this);

            //Show form
            frm.Show();
            frm.Activate();
        }
        #endregion

        #endregion
        #region Helper Methods

        #region Populate Dropdown

        /// <summary>
        /// Populates an intial connecction.
        /// It first tries to get the controls and dataset, of the tool.
        /// Then it tries to populate the dropdown control of action pane, with the groups.
        /// </summary>
        internal void InitialiseConnection()
        {
            try
            {
                Disable1stUI();

                //Clear the combo item
                cboAvailableGroups.Items.Clear();
                cboAvailableSheets.Items.Clear();

                //Make sure the Dataset is not null
                if (Globals.ThisWorkbook.DataManagerController.AvailableSheets != null &&
                    Globals.ThisWorkbook.DataManagerController.AvailableSheets.Tables.Count > 0)
                {
                    int count = Globals.ThisWorkbook.DataManagerController.AvailableSheets.Tables[0].Rows.Count;

                    for (int i = 0; i < count; i++)
                    {
                        cboAvailableGroups.Items.Add(Globals.ThisWorkbook.DataManagerController.AvailableSheets.Tables[0].Rows[i]["GroupName"].ToString());
                    }

                    Enable1stUI();
                }
            }
            catch (Exception ex)
            {
                cboAvailableGroups.Enabled = false;

                Disable1stUI();

                MessageBox.Show(ex.Message, "There was an error loading up the Data Integration application.",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Populates the dropdown for ActionPane, with sheets related to the specific Group.
        /// </summary>
        /// <param name="Group"></param>
        private void PopulateSheetDropDown(string Group)
        {
            //Loop through all the rows in the table
            foreach (DataRow rowGroup in Globals.ThisWorkbook.DataManagerController.AvailableSheets.Tables[0].Rows)
            {
                if (rowGroup["GroupName"].ToString() != Group)
                    continue;

                //Get all the child rows
                DataRow[] childRows = rowGroup.GetChildRows(Globals.ThisWorkbook.DataManagerController.AvailableSheets.Relations[0]);

                //Before adding new sheets, clear the previously saved sheets in Combobox
                cboAvailableSheets.Items.Clear();

                //Go through the rows, and populate the Combobox with those items
                foreach (DataRow r in childRows)
                {
                    bool containsImage = false;
                    bool filterByLocation = false;

                    if (r.Table.Columns.Contains("ContainsImage") && !r.IsNull("ContainsImage") && !string.IsNullOrEmpty(r["ContainsImage"].ToString()))
                        containsImage = bool.Parse(r["ContainsImage"].ToString());

                    if (r.Table.Columns.Contains("FilterByLocation") && !r.IsNull("FilterByLocation") && !string.IsNullOrEmpty(r["FilterByLocation"].ToString()))
                        filterByLocation = bool.Parse(r["FilterByLocation"].ToString());

                    cboAvailableSheets.Items.Add(new ComboBoxItem(r["Name"].ToString(), r["Alias"].ToString(),
                        rowGroup["GroupName"].ToString(), containsImage, filterByLocation));
                }
            }
        }
        #endregion
        #region Enable/Disable UI controls

        /// <summary>
        /// Runs function to Enable second group of UI
        /// </summary>
        private void Enable1stUI()
        {
            cboAvailableGroups.Sorted = true;
            cboAvailableGroups.Enabled = true;

            //Call next function to enable next group of controls
            if (cboAvailableGroups.SelectedIndex != -1)
                Enable2ndUI();
            else
                Disable2ndUI();
        }

        /// <summary>
        /// Function to disable controls in second group
        /// </summary>
        private void Disable1stUI()
        {
            cboAvailableGroups.Enabled = false;
            cboAvailableGroups.Items.Clear();

            //Call next function to disable next group of controls too
            Disable2ndUI();
        }

        /// <summary>
        /// Enable second group of UI
        /// </summary>
        private void Enable2ndUI()
        {
            cboAvailableSheets.Sorted = true;
            cboAvailableSheets.Enabled = true;

            Enable3rdUI(cboAvailableSheets.SelectedIndex != -1);
        }

        /// <summary>
        /// Disable second group of UI
        /// </summary>
        private void Disable2ndUI()
        {
            //Clear items in available sheets
            cboAvailableSheets.Items.Clear();

            //Disable Items
            cboAvailableSheets.Enabled = false;

            Enable3rdUI(false);
        }

        /// <summary>
        /// Enable/Disable the Third Group of UI
        /// </summary>
        /// <param name="enable"></param>
        private void Enable3rdUI(bool enable)
        {
            ucLoadManager.Enabled = enable;
            btnSetFilter.Enabled = enable;
        }
        #endregion

        #endregion
    }
}
