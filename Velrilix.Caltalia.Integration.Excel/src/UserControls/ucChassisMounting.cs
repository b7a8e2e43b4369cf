/*
 * Lets the user edit rows of the chassis-mounted-asset map worksheet from the Excel actions pane
 * and send the edits to the integration web service. The constructor finds or creates the sheet's
 * tracker item, and Load fills the chassis and asset lookups, hooks the tracker's
 * SourceDataChanged event and copies the active row's values into the combos. Each combo change is
 * written into the row of the tracker's DataSet that matches the active worksheet row, and a new
 * row is appended when the cell lies just past the loaded data. Pending changes enable the
 * Synchronize button, which pushes them, recalculates the power chain and reloads the asset list.
 * The remaining members pass error lists, paging and lookup refresh through to the error list box
 * and the load manager.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using Velrilix.Caltalia.Integration.Excel.Properties;

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    using Excel = Microsoft.Office.Interop.Excel;
    public partial class ucChassisMounting : UserControl ,IPaginatedControl,Velrilix.Caltalia.Integration.Excel.Shared.UserControls.IRefreshable
    {
        /// <summary>
        /// Tracker item for the map sheet, holding the source DataSet, the bound list object and
        /// the worksheet. It is set in the constructor and looked up again in btnSetFilter_Click
        /// and sti_SourceDataChanged when it is null.
        /// </summary>
        private SheetTrackerItem sti;

        /// <summary>
        /// Keys the tracker lookup, LoadData, Synchronise and the error export.
        /// </summary>
        private const string _sheetName = "Maps~ChassisMountedAsset";
        /// <summary>
        /// Used for LoadData, and for the combo lookups when no tracker item exists.
        /// </summary>
        private const string _entityName = "ChassisMountedAssetMap";

        public ucChassisMounting()
        {
            InitializeComponent();

            // Reuses an existing tracker item for the sheet, otherwise creates one and registers
            // it, but only when creation returned an item.
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName);
                if (sti != null) Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }
            string entityName = sti != null ? sti.EntityName : _entityName;
            // The lookup names "Asset Name" and "AssetName" matter: UpdateComboBoxText compares
            // LookUpName against them to choose which TextChanged handler to detach.
            cboChassis.InitializeData(Globals.ThisWorkbook.Credentials, ApplicationId.IntegrationManager, "Asset Name", entityName, Shared.UserControls.CustomComboType.CachedLookUp);
            cboAsset.InitializeData(Globals.ThisWorkbook.Credentials, ApplicationId.IntegrationManager, "AssetName", entityName, Shared.UserControls.CustomComboType.CachedAssetLookUp);
        }

        #region Page control events

        /// <summary>
        /// Combo data sources are filled before SetLookUpText assigns their text from the active
        /// row.
        /// </summary>
        private void ucChassisMounting_Load(object sender, EventArgs e)
        {
            //Load Combos First
            Service service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.IntegrationManager);
            LoadComboChassis(service);

            if (sti != null)
            {
                // Removing before adding leaves a single subscription if Load runs again; the
                // direct call then sets the button from the current pending changes.
                sti.SourceDataChanged -= sti_SourceDataChanged;
                sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);

                LoadComboAssets(service);
            }
            SetLookUpText(sti);
        }

        private void LoadComboChassis(Service webService)
        {
            // Fetches from offset 0 with a limit of DefaultLookUpSize + 1; the "ChassisList" table
            // is shown by "Asset Name" and stores "AssetID" as the value.
            DataTable dtChassis = Helper.ReturnDsFromString(webService.GetChassisActivePlannedWithFilter(null, null, UserSettings.DefaultLookUpSize + 1, 0)).Tables["ChassisList"];
            cboChassis.DataSource = dtChassis;
            cboChassis.DisplayMember = "Asset Name";
            cboChassis.ValueMember = "AssetID";
        }

        #endregion

        #region Left Action bar control event

        /// <summary>
        /// Navigates by replacing every control in the actions pane with a new ucHome.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        /// <summary>
        /// Same find-or-create as the constructor, except that here the new item is registered
        /// without a null check; the filter dialog is then shown modally for that item.
        /// </summary>
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }

            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }

            using (Shared.Forms.frmFilter frmFilter = new Shared.Forms.frmFilter(Globals.ThisWorkbook.Credentials, sti, false, ApplicationId.IntegrationManager))
            {
                frmFilter.ShowDialog();
            }
        }
        #endregion
        #region Page specific controls
        /// <summary>
        /// An enabled Synchronize button means the DataSet holds unsynchronized changes, so the
        /// user must confirm, with No as the default button.
        /// </summary>
        private void ucLoadManager_LoadDataClicked(object sender, Velrilix.Caltalia.Integration.Excel.Shared.UserControls.LoadDataEventArgs e)
        {
            bool proceedLoad = true;
            if (btnSync.Enabled)
            {
                proceedLoad = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!proceedLoad)
            {
                return;
            }

            // The load manager stays disabled during the load and is re-enabled in finally even
            // when LoadData throws.
            ucLoadManager.Enabled = false;
            try
            {
                e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, _entityName, e.PageSize, e.Page, e.RefreshLookups);
                // Lookups are reloaded from the service only when the load manager asked for it.
                if (e.RefreshLookups)
                {
                    Service service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.IntegrationManager);
                    LoadComboChassis(service);
                    LoadComboAssets(service);
                }

                // Re-hooks the tracker the same way as Load and recomputes the button state for
                // the newly loaded data.
                if (sti != null)
                {
                    sti.SourceDataChanged -= sti_SourceDataChanged;
                    sti.SourceDataChanged += sti_SourceDataChanged;
                    sti_SourceDataChanged(null, null);
                }
            }
            finally
            {
                ucLoadManager.Enabled = true;
            }
        }


        /// <summary>
        /// When the service returns null or the result has no "MaterialModels" table, the combo
        /// keeps its previous list.
        /// </summary>
        private void LoadComboAssets(Service webService)
        {
            string strAsset = webService.GetMaterialAssetsWithFilter(null, null, UserSettings.DefaultLookUpSize + 1, 0);
            if (strAsset == null)
            {
                return;
            }
            DataTable dtModels = Helper.ReturnDsFromString(strAsset).Tables["MaterialModels"];
            if (dtModels == null)
            {
                return;
            }
            this.cboAsset.DataSource = dtModels;
            this.cboAsset.DisplayMember = "AssetName";
            this.cboAsset.ValueMember = "AssetNumber";
        }

        /// <summary>
        /// Wired to TextChanged in the designer. The "System.Data.DataRowView" text appears when
        /// the combo shows bound rows before DisplayMember is set, as in LoadComboAssets, and is
        /// skipped. The number is written only when SelectedValue parses as an int: a selected
        /// value "1042" writes 1042, while text with no selected value writes the name only.
        /// </summary>
        private void cboAsset_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (cboAsset.Text.Equals("System.Data.DataRowView") == true)
                return;
            UpdateWorksheetColumn("Mounted Asset Name", cboAsset.Text);
            int number;
            if (cboAsset.SelectedValue != null && int.TryParse(cboAsset.SelectedValue.ToString(), out number))
            {
                UpdateWorksheetColumn("Mounted Asset Number", number);
            }
        }

        /// <summary>
        /// Choosing the blank first item writes nothing, because WriteDatarowValue drops empty
        /// strings, so the cell keeps its earlier value.
        /// </summary>
        private void cboMaAO_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn("Mounted Asset Operational Status", cboMaAO.Text);
        }

        private void cboOrientation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn("Mounting Side", cboOrientation.Text);
        }

        /// <summary>
        /// Also wired to TextChanged; unlike the asset number, the chassis number is written as the
        /// raw SelectedValue object.
        /// </summary>
        private void cboChassis_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cboChassis.Text.Equals("System.Data.DataRowView") == true)
                return;
            UpdateWorksheetColumn("Chassis Asset Name", cboChassis.Text);
            UpdateWorksheetColumn("Chassis Asset Number", cboChassis.SelectedValue);
        }

        private void cboChassisAO_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn("Chassis Asset Operational Status", cboChassisAO.Text);
        }

        /// <summary>
        /// Maps the active cell to a table row as cell row minus header row minus 1: with the
        /// header on row 3, cell row 5 gives table row 1. Cells below the list object's range count
        /// plus one are ignored; for a range of 10 rows (header plus 9) that allows rows up to 11.
        /// An index past the table's end makes Rows[] throw IndexOutOfRangeException, and a new row
        /// is appended instead.
        /// </summary>
        private void UpdateWorksheetColumn(string ColumnName, object Value)
        {
            Excel.Worksheet activeSheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            int rowIndex = activeSheet.Application.ActiveCell.Row;
            if (rowIndex > (activeSheet.ListObjects[1].Range.Rows.Count + 1))
                return;
            DataSet ds = sti.Source;
            DataRow dr;
            try
            {
                dr = ds.Tables[0].Rows[(rowIndex - activeSheet.ListObjects[1].HeaderRowRange.Row - 1)];
            }
            catch (IndexOutOfRangeException)
            {
                dr = ds.Tables[0].NewRow();
                // When the list has exactly one more list row than the table, the last list row's
                // non-empty cells are copied into the new row by column position before it is
                // added.
                if (sti.BoundListObject != null && activeSheet.ListObjects[1].ListRows.Count - 1 == ds.Tables[0].Rows.Count)
                {
                    int ctr = 0;
                    foreach (Excel.Range item in sti.BoundListObject.ListRows[sti.BoundListObject.ListRows.Count].Range.Cells)
                    {
                        if (item.Value2 != null)
                        {
                            dr[ctr] = item.Value2;
                        }
                        ctr++;
                    }
                }
                ds.Tables[0].Rows.Add(dr);
            }
            WriteDatarowValue(dr, ColumnName, Value);
        }

        /// <summary>
        /// Null, empty and "System.Data.DataRowView" values return at once, so this path cannot
        /// clear a column. Read-only columns are unlocked for the write and locked again.
        /// Afterwards an empty first column is set to 0, as happens in a freshly appended row.
        /// </summary>
        private static void WriteDatarowValue(DataRow dr, string ColumnName, object Value)
        {
            if (Value == null || Value.ToString() == string.Empty || Value.ToString() == "System.Data.DataRowView")
            {
                return;
            }
            if (dr.Table.Columns[ColumnName].ReadOnly)
            {
                dr.Table.Columns[ColumnName].ReadOnly = false;
                if (Value.ToString().Length == 0)
                {
                    dr[ColumnName] = DBNull.Value;
                }
                else
                {
                    dr[ColumnName] = Value;
                }
                dr.Table.Columns[ColumnName].ReadOnly = true;
            }
            else
            {
                if (Value.ToString().Length == 0)
                {
                    dr[ColumnName] = DBNull.Value;
                }
                else
                {
                    dr[ColumnName] = Value;
                }
            }
            if (string.IsNullOrEmpty(dr[0].ToString()))
            {
                dr[0] = 0;
            }
        }

        /// <summary>
        /// The handler is detached while synchronizing, so SourceDataChanged raised during
        /// Synchronise does not run it; one direct call afterwards sets the button state. A result
        /// of zero or less stops before the power chain recalculation and the asset reload. Any
        /// exception is shown in a message box, and finally re-attaches the handler.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                sti.SourceDataChanged -= sti_SourceDataChanged;
                btnSync.Enabled = false;
                var result = Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
                sti_SourceDataChanged(null, null);
                if (result <= 0) return;
                
                Service service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.IntegrationManager);
                service.RecalculatePowerChain();

                LoadComboAssets(service);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                sti.SourceDataChanged += sti_SourceDataChanged;
            }
        }

        /// <summary>
        /// The first table's GetChanges decides the button: pending changes enable and highlight
        /// it, no changes reset its colours and disable it. ucLoadManager_LoadDataClicked reads
        /// this Enabled state as the unsynchronized flag. With no Source the state is left as is,
        /// and the button is only repainted.
        /// </summary>
        internal void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }

            if (sti.Source != null)
            {
                if (sti.Source.Tables[0].GetChanges() != null)
                {
                    this.btnSync.BackColor = Color.LightGreen;
                    this.btnSync.ForeColor = Color.Blue;
                    btnSync.Enabled = true;
                }
                else
                {
                    this.btnSync.ResetBackColor();
                    this.btnSync.ResetForeColor();
                    btnSync.UseVisualStyleBackColor = true;
                    btnSync.Enabled = false;
                }
            }
            this.btnSync.Refresh();
        }

        /// <summary>
        /// The parameter is used only for the null and Source checks; the helpers read the field
        /// sti. The combos are found by control name under the actions pane, so this control must
        /// be hosted there under the name "ucChassisMounting".
        /// </summary>
        public void SetLookUpText(SheetTrackerItem sti)
        {
            if ((sti == null) || (sti.Source == null))
            {
                return;
            }
            var cboControl = (ComboBox)Globals.ThisWorkbook.ActionsPane.Controls["ucChassisMounting"].Controls["grpChassis"].Controls["cboChassis"];
            UpdateComboBoxText(cboControl, "Chassis Asset Name");
            var ChassisComboControl = (ComboBox)Globals.ThisWorkbook.ActionsPane.Controls["ucChassisMounting"].Controls["grpChassis"].Controls["cboOrientation"];
            UpdateComboBoxText(ChassisComboControl, "Mounting Side");
            UpdateComboBoxText(cboChassisAO, "Chassis Asset Operational Status");
            UpdateMountedAssetCombos();
        }

        /// <summary>
        /// rowIndex counts from the header, so 1 is the first data row: header row 3 and cell row 4
        /// give table row 0. Rows inside the table load their value into the combo. The position
        /// just after the last row, where UpdateWorksheetColumn appends, clears the combo and
        /// enables it. Any other position clears and disables it. Custom combos are cleared through
        /// Text, the others with SelectedIndex -1.
        /// </summary>
        private void UpdateComboBoxText(ListControl cbo, string ColumnName)
        {
            Excel.Worksheet activeSheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            if (activeSheet.Application.ActiveCell == null)
            {
                return;
            }
            int rowIndex = activeSheet.Application.ActiveCell.Row - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;
            if ((rowIndex > 0) && (rowIndex <= sti.Source.Tables[0].Rows.Count))
            {
                string Value = sti.Source.Tables[0].Rows[rowIndex - 1][ColumnName].ToString();
                // The TextChanged handler is detached around the assignment so that loading a
                // value does not write it back into the DataSet.
                if (((cbo is Shared.UserControls.CustomComboBox)) && (((Shared.UserControls.CustomComboBox)cbo).LookUpName.Equals("Asset Name")))
                {
                    ((Shared.UserControls.CustomComboBox)cbo).TextChanged -= cboChassis_SelectionChangeCommitted;
                }
                else if (((cbo is Shared.UserControls.CustomComboBox)) && (((Shared.UserControls.CustomComboBox)cbo).LookUpName.Equals("AssetName")))
                {
                    ((Shared.UserControls.CustomComboBox)cbo).TextChanged -= cboAsset_SelectionChangeCommitted;
                }

                cbo.Text = Value;

                if (((cbo is Shared.UserControls.CustomComboBox)) && (((Shared.UserControls.CustomComboBox)cbo).LookUpName.Equals("Asset Name")))
                {
                    ((Shared.UserControls.CustomComboBox)cbo).TextChanged += cboChassis_SelectionChangeCommitted;
                }
                else if (((cbo is Shared.UserControls.CustomComboBox)) && (((Shared.UserControls.CustomComboBox)cbo).LookUpName.Equals("AssetName")))
                {
                    ((Shared.UserControls.CustomComboBox)cbo).TextChanged += cboAsset_SelectionChangeCommitted;
                }
                cbo.Enabled = true;
            }
            else if ((rowIndex > 0) && (rowIndex <= sti.Source.Tables[0].Rows.Count + 1))
            {
                if (cbo is Shared.UserControls.CustomComboBox)
                {
                    cbo.Text = string.Empty;
                }
                else
                {
                    cbo.SelectedIndex = -1;
                }
                cbo.Enabled = true;
            }
            else
            {
                if (cbo is Shared.UserControls.CustomComboBox)
                {
                    cbo.Text = string.Empty;
                }
                else
                {
                    cbo.SelectedIndex = -1;
                }
                cbo.Enabled = false;
            }
        }

        /// <summary>
        /// Runs only when the active cell maps to an existing table row and GetAssetHeirarchy
        /// returns non-null for that row's mounted asset name; otherwise the mounted-asset combos
        /// keep their current state.
        /// </summary>
        private void UpdateMountedAssetCombos()
        {
            Excel.Worksheet activeSheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            if (activeSheet.Application.ActiveCell == null)
            {
                return;
            }
            int rowIndex = activeSheet.Application.ActiveCell.Row - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;
            if ((rowIndex <= 0) || (rowIndex > sti.Source.Tables[0].Rows.Count))
            {
                return;
            }
            string value = sti.Source.Tables[0].Rows[rowIndex - 1]["Mounted Asset Name"].ToString();
            Service service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.IntegrationManager);
            var result = service.GetAssetHeirarchy(value);
            if (result == null) { return; }
            var cboAssetControl = (ComboBox)Globals.ThisWorkbook.ActionsPane.Controls["ucChassisMounting"].Controls["grpMountedAsset"].Controls["cboAsset"];
            UpdateComboBoxText(cboAssetControl, "Mounted Asset Name");
            var cboMaAOControl = (ComboBox)Globals.ThisWorkbook.ActionsPane.Controls["ucChassisMounting"].Controls["grpMountedAsset"].Controls["cboMaAO"];
            UpdateComboBoxText(cboMaAOControl, "Mounted Asset Operational Status");
        }

        #region Display Errors
        /// <summary>
        /// SelectedIndex is -1 after the list is cleared, and that case is skipped.
        /// </summary>
        private void lstErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstErrors.SelectedIndex >= 0)
            {
                Globals.ThisWorkbook.DataManagerController.ShowSelectedErrorInSheet(lstErrors.SelectedIndex);
            }
        }
        #endregion
        #endregion

        #region Implementation of Interface

        /// <summary>
        /// The error group starts hidden, and AddError does not show it, so callers call ShowErrors
        /// after adding errors.
        /// </summary>
        public void ShowErrors()
        {
            lstErrors.Visible = true;
            grpErrors.Visible = true;
        }

        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            lstErrors.Visible = false;
            grpErrors.Visible = false;
        }

        public void AddError(string errMsg)
        {
            lstErrors.Items.Add(errMsg);
        }
        
        /// <summary>
        /// Activates the active cell and marks it dirty so Excel recalculates it.
        /// </summary>
        public void RefreshApplication()
        {
            Excel.Range range=((Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell;
            range.Activate();
            range.Dirty();
        }

        #endregion


        #region Implementation of IPaginatedControl
        /// <summary>
        /// Paging state lives in the load manager; both properties pass straight through to it.
        /// </summary>
        public int PageSize
        {
            get
            {
                return ucLoadManager.PageSize;
            }
            set
            {
                ucLoadManager.PageSize = value;
            }
        }

        public int CurrentPage
        {
            get
            {
                return ucLoadManager.CurrentPage;
            }
            set
            {
                ucLoadManager.CurrentPage = value;
            }
        }
        #endregion
        #region IRefreshable Members

        /// <summary>
        /// Lookup refresh is disabled unless the source DataSet holds more than one table.
        /// </summary>
        public void UpdateRefreshLookups()
        {
            if (sti.Source.Tables.Count > 1)
            {
                return;
            }
            ucLoadManager.DisableRefreshLookups();
        }

        #endregion

        #region Right click Export Error
        /// <summary>
        /// A right click opens the export menu at the cursor; any other button hides it.
        /// </summary>
        private void lstErrors_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            else
            {
                contextMenuStrip1.Visible = false;
            }
        }

        /// <summary>
        /// Sends the clicked item's text, the sheet name and every error string to the export
        /// helper.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ExportErrorHelper.ExportErrors(e.ClickedItem.Text, _sheetName, lstErrors.Items.Cast<String>());
        }
        #endregion
    }
}
