/*
 * An Excel actions-pane panel that ties a notes worksheet to its sheet tracker item, loads pages
 * of rows through the data manager controller and keeps a set of lookup combo boxes in step with
 * the active worksheet row. SetLookUpText and UpdateComboBoxText copy the active row's values from
 * the tracker's source DataSet into the combos. When the user commits a choice,
 * UpdateWorksheetColumn writes it back into the matching DataRow. Choosing an asset reloads the
 * partition, host and equipment lists from the web service. StiSourceDataChanged enables the
 * Synchronize button whenever the source table has pending changes. The changeCommingFromSheet
 * flag separates text pushed in from the sheet from user edits.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Properties;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Microsoft.Office.Interop.Excel;
using Velrilix.Caltalia.Integration.Excel;
using DataTable = System.Data.DataTable;

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    public partial class ucInternalEquipmentItemUtilisationNotes : System.Windows.Forms.UserControl, IPaginatedControl, IRefreshable
    {
        #region Constant Variables

        /// <summary>
        /// Key used to find or create the tracker item and passed to loading, synchronising and
        /// error export.
        /// </summary>
        private const string SheetName = "Equipment~Utilization Notes";
        /// <summary>
        /// Entity passed to LoadData, and used for the asset combo when no tracker item exists.
        /// </summary>
        private const string EntityName = "NoteInternalEquipmentItemUtilisation";

        /// <summary>
        /// These names serve both as combo Tag values and as column names in the source table, and
        /// the partition and host names are also the display columns of the service's lookup
        /// tables, so a rename must match all of them.
        /// </summary>
        private const string ColumnAssetName = "Asset Name";
        private const string ColumnOperationalStatus = "Operational Status";
        private const string ColumnPartitionName = "Partition Name";
        private const string ColumnEquipmentName = "Item Name";
        private const string ColumnEquipmentNumber = "Item Number";
        private const string ColumnHostName = "Host Name";

        #endregion

        #region Instance variables

        /// <summary>
        /// Resolved lazily in several places; btnSync_Click, UpdateWorksheetColumn,
        /// UpdateComboBoxText and UpdateRefreshLookups expect it to be set by the time they run.
        /// </summary>
        private SheetTrackerItem _sti;
        /// <summary>
        /// Created in the Load handler, so every lookup loader depends on Load having run first.
        /// </summary>
        private Shared.VelrilixIntegrationService.Service _service;

        /// <summary>
        /// Set when the asset combo's text comes from the sheet (UpdateComboBoxText,
        /// PopulateLookups). cboAssetName_SelectionChangeCommitted then reloads the child lists
        /// without writing their values back into the row, and clears the flag after one use.
        /// </summary>
        private bool changeCommingFromSheet;

        #endregion

        #region Constructor
        /// <summary>
        /// Reuses the tracker item registered for the sheet or creates and registers one, then
        /// prepares the custom asset combo for its service lookups.
        /// </summary>
        public ucInternalEquipmentItemUtilisationNotes()
        {
            InitializeComponent();

            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(SheetName);
                // Registration is skipped when creation returns null, leaving _sti null for later
                // lazy lookups.
                if (_sti != null) Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }
            // Falls back to the EntityName constant when no tracker item could be obtained.
            cboAssetName.InitializeData(Globals.ThisWorkbook.Credentials, ApplicationId.AssetManagement, "AssetName", _sti != null ? _sti.EntityName : EntityName, CustomComboType.AssetSauceView);
        }

        #endregion

        /// <summary>
        /// Every handler reads its combo's Tag as the source column name, so the Tags must be
        /// assigned here before any lookup work runs.
        /// </summary>
        private void ucInternalEquipmentItemUtilisationNotes_Load(object sender, System.EventArgs e)
        {
            cboAssetName.Tag = ColumnAssetName;
            cboOperationalStatus.Tag = ColumnOperationalStatus;
            cboPartition.Tag = ColumnPartitionName;
            cboEquipmentName.Tag = ColumnEquipmentName;
            cboEquipmentNumber.Tag = ColumnEquipmentNumber;
            cboHostName.Tag = ColumnHostName;

            _service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.AssetManagement);

            if (_sti != null)
            {
                // Removing before adding keeps a single subscription even if Load runs more than
                // once.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                _sti.SourceDataChanged += StiSourceDataChanged;

                // Called directly so the Synchronize button reflects changes already present in
                // the source.
                StiSourceDataChanged(null, null);
                PopulateLookups();
            }

            // Returns at once when there is no tracker item or no loaded source.
            SetLookUpText(_sti);
        }

        /// <summary>
        /// Replaces the whole actions pane with a new home control, so this panel is removed.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        /// <summary>
        /// Resolves or creates the tracker item the same way as the constructor, then shows the
        /// filter dialog modally; the using block disposes it after it closes.
        /// </summary>
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            }

            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(SheetName);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }

            using (var frmFilter = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, false, ApplicationId.AssetManagement))
            {
                frmFilter.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            var proceedLoad = true;

            // An enabled Synchronize button means unsynchronised changes exist, so the user
            // confirms the load; the default button is No.
            if (btnSync.Enabled)
            {
                proceedLoad = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, @"Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!proceedLoad)
                return;

            // The load manager stays disabled while LoadData runs, and its return value tells the
            // load manager whether a page was loaded.
            ucLoadManager.Enabled = false;

            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(SheetName, EntityName, e.PageSize,
                                                                               e.Page, e.RefreshLookups);

            if (_sti != null)
            {
                // Re-attached with the same remove-then-add pattern, then called once to refresh
                // the button state for the newly loaded data.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                _sti.SourceDataChanged += StiSourceDataChanged;

                StiSourceDataChanged(null, null);
            }

            ucLoadManager.Enabled = true;
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // Detached so changes raised during Synchronise do not run the handler mid-way; it
                // is called once explicitly on success or failure, and the finally block
                // re-attaches it.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                btnSync.Enabled = false;

                Globals.ThisWorkbook.DataManagerController.Synchronise(SheetName);
                StiSourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                StiSourceDataChanged(null, null);
            }
            finally
            {
                _sti.SourceDataChanged += StiSourceDataChanged;
            }
      
        }

        private void cboAssetName_DropDown(object sender, System.EventArgs e)
        {
            // "System.Data.DataRowView" is the text a combo shows for a bound row before its
            // display member applies, so such text is ignored.
            if (cboAssetName.Text.Equals("System.Data.DataRowView"))
                return;

            // The asset list is fetched only once; after it is bound, later drop-downs just reopen
            // it.
            if (cboAssetName.DataSource != null)
                return;

            GetAssets();

            // Binding the list can change the displayed text, so the active row's value is
            // restored.
            UpdateComboBoxText(cboAssetName, cboAssetName.Tag.ToString());
        }

        private void cboOperationalStatus_DropDown(object sender, System.EventArgs e)
        {
            if (cboOperationalStatus.DataSource != null)
                return;

            GetOperationalStatuses();

            UpdateComboBoxText(cboOperationalStatus, cboOperationalStatus.Tag.ToString());
        }

        /// <summary>
        /// Child lists are loaded only by asset selection; this handler just restores the row's
        /// value when an asset is selected.
        /// </summary>
        private void cboEquipmentName_DropDown(object sender, System.EventArgs e)
        {
            if (cboAssetName.SelectedValue == null)
                return;

            UpdateComboBoxText(cboEquipmentName, cboEquipmentName.Tag.ToString());
        }

        private void cboEquipmentNumber_DropDown(object sender, System.EventArgs e)
        {
            if (cboAssetName.SelectedValue == null)
                return;

            UpdateComboBoxText(cboEquipmentNumber, cboEquipmentNumber.Tag.ToString());
        }

        private void cboHost_DropDown(object sender, System.EventArgs e)
        {
            if (cboAssetName.SelectedValue == null)
                return;

            UpdateComboBoxText(cboHostName, cboHostName.Tag.ToString());
        }

        private void cboPartition_DropDown(object sender, System.EventArgs e)
        {
            if (cboAssetName.SelectedValue == null)
                return;

            UpdateComboBoxText(cboPartition, cboPartition.Tag.ToString());
        }

        /// <summary>
        /// Hooked to the custom combo's TextChanged, so it runs on every text change, including
        /// changes made while binding.
        /// </summary>
        private void cboAssetName_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (cboAssetName.Text.Equals("System.Data.DataRowView"))
                return;

            UpdateWorksheetColumn(cboAssetName.Tag.ToString(), cboAssetName.Text);

            // DataSource must be cleared before Items.Clear, because WinForms throws when a bound
            // combo's Items collection is modified.
            cboPartition.DataSource = null;
            cboEquipmentName.DataSource = null;
            cboEquipmentNumber.DataSource = null;
            cboHostName.DataSource = null;

            cboPartition.Items.Clear();
            cboEquipmentName.Items.Clear();
            cboEquipmentNumber.Items.Clear();
            cboHostName.Items.Clear();

            // Children stay disabled while the asset text is empty.
            cboPartition.Enabled = cboAssetName.Text != string.Empty;
            cboEquipmentName.Enabled = cboAssetName.Text != string.Empty;
            cboEquipmentNumber.Enabled = cboAssetName.Text != string.Empty;
            cboHostName.Enabled = cboAssetName.Text != string.Empty;

            if (cboAssetName.SelectedValue != null || !string.IsNullOrEmpty(cboAssetName.Text))
            {
                GetAssetPartition(cboAssetName.SelectedValue, cboAssetName.Text);
                GetAssetHosts(cboAssetName.SelectedValue, cboAssetName.Text);
                // Freshly bound lists normally start on their inserted blank row.
                GetAssetEquipment(cboAssetName.SelectedValue, cboAssetName.Text);

                // For a user change, the children's current values are written back, which
                // normally clears the partition, item name and host columns and writes ID 0 to
                // Item Number.
                if (!changeCommingFromSheet)
                {
                    cboPartition_SelectionChangeCommitted(cboPartition, e);
                    cboEquipmentName_SelectionChangeCommitted(cboEquipmentName, e);
                    cboEquipmentNumber_SelectionChangeCommitted(cboEquipmentNumber, e);
                    cboHostName_SelectionChangeCommitted(cboHostName, e);
                }
                else
                {
                    changeCommingFromSheet = false;
                }
            }
        }

        private void cboOperationalStatus_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            UpdateWorksheetColumn(cboOperationalStatus.Tag.ToString(), cboOperationalStatus.Text);
        }

        private void cboPartition_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            UpdateWorksheetColumn(cboPartition.Tag.ToString(), cboPartition.Text);
        }

        /// <summary>
        /// The equipment combo's value is the item ID, which is also written to the number column
        /// because the number combo displays IDs.
        /// </summary>
        private void cboEquipmentName_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            UpdateWorksheetColumn(cboEquipmentName.Tag.ToString(), cboEquipmentName.Text);
            int selectedId;
            if (cboEquipmentName.SelectedValue != null && int.TryParse(cboEquipmentName.SelectedValue.ToString(), out selectedId))
            {
                UpdateWorksheetColumn(cboEquipmentNumber.Tag.ToString(), selectedId);
            }
        }
        private void cboEquipmentNumber_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            UpdateWorksheetColumn(cboEquipmentNumber.Tag.ToString(), cboEquipmentNumber.Text);
            // Both equipment combos are bound to the same table in the same row order, so the
            // number list index also selects the matching name, for example index 2 picks the
            // third name.
            if (cboEquipmentNumber.SelectedIndex >= 0 && cboEquipmentNumber.SelectedIndex < cboEquipmentName.Items.Count)
                UpdateWorksheetColumn(cboEquipmentName.Tag.ToString(), cboEquipmentName.GetItemText(cboEquipmentName.Items[cboEquipmentNumber.SelectedIndex]));
        }

        private void cboHostName_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            UpdateWorksheetColumn(cboHostName.Tag.ToString(), cboHostName.Text);
        }

        /// <summary>
        /// GetChanges on the first table returns null when no row was added, modified or deleted;
        /// any pending change highlights and enables the button.
        /// </summary>
        internal void StiSourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            }

            if (_sti.Source != null)
            {
                if (_sti.Source.Tables[0].GetChanges() != null)
                {
                    btnSync.BackColor = System.Drawing.Color.LightGreen;
                    btnSync.ForeColor = System.Drawing.Color.Blue;
                    btnSync.Enabled = true;
                }
                else
                {
                    btnSync.ResetBackColor();
                    btnSync.ResetForeColor();
                    btnSync.UseVisualStyleBackColor = true;
                    btnSync.Enabled = false;
                }
            }
            // Refresh forces an immediate repaint of the new colours.
            btnSync.Refresh();
        }

        #region Helper Methods

        private void PopulateLookups()
        {
            // Marks the coming asset text changes as sheet-driven so binding the asset list does
            // not write child values into the row; UpdateComboBoxText clears the flag later.
            changeCommingFromSheet = true;
            GetAssets();
            GetOperationalStatuses();
        }

        private void GetAssets()
        {
            // Requests DefaultLookUpSize + 1 assets starting at offset 0 with no filters, returned
            // as an XML string parsed into a DataSet.
            var assets = _service.GetServerAndChassisAssetsWithEquipItemsWithFilter(null,
                                                                                    null,
                                                                                    UserSettings.DefaultLookUpSize + 1,
                                                                                    0);
            // On a null result or a missing table the combo stays unbound, so the next drop-down
            // tries again.
            if (assets == null)
                return;

            var dt = Helper.ReturnDsFromString(assets).Tables["Assets"];

            if (dt == null)
                return;

            // A blank row with ID 0 is inserted first so the user can pick no asset.
            var dr = dt.NewRow();
            dr["ID"] = 0;
            dr["AssetName"] = string.Empty;
            dt.Rows.InsertAt(dr, 0);

            // DataSource is set before the display and value members.
            cboAssetName.DataSource = dt;
            cboAssetName.DisplayMember = "AssetName";
            cboAssetName.ValueMember = "ID";
        }

        private void GetOperationalStatuses()
        {
            // Operational statuses come from the generic data call and show their Detail column.
            var operationalStatuses = _service.GetData("AssetOperationalStatus", 0, 0, 0);
            if (operationalStatuses == null)
                return;

            var dt = Helper.ReturnDsFromString(operationalStatuses).Tables["AssetOperationalStatus"];

            if (dt == null)
                return;

            var dr = dt.NewRow();
            dr["ID"] = 0;
            dr["Detail"] = string.Empty;
            dt.Rows.InsertAt(dr, 0);

            cboOperationalStatus.DataSource = dt;
            cboOperationalStatus.DisplayMember = "Detail";
            cboOperationalStatus.ValueMember = "ID";
        }

        private void GetAssetPartition(object assetId, string assetName)
        {
            // A null asset ID becomes 0 and is sent with the name; a non-numeric value makes
            // int.Parse throw.
            var assetIdVal = assetId == null ? 0 : int.Parse(assetId.ToString());
            var partitions = _service.GetAssetPartitions(assetIdVal, assetName);

            if (partitions == null)
                return;

            // The service returns an XML node whose OuterXml is parsed into a DataSet.
            var dt = Helper.ReturnDsFromString(partitions.OuterXml).Tables["Partitions"];

            if (dt == null)
                return;
            var dr = dt.NewRow();
            dr["ID"] = 0;
            dr[ColumnPartitionName] = string.Empty;
            dt.Rows.InsertAt(dr, 0);

            cboPartition.DataSource = dt;
            cboPartition.DisplayMember = ColumnPartitionName;
            cboPartition.ValueMember = "ID";
            cboPartition.Enabled = true;
        }

        private void GetAssetEquipment(object assetId, string assetName)
        {
            var assetIdVal = assetId == null ? 0 : int.Parse(assetId.ToString());
            var equipments = _service.GetAssetEquipmentsWithRef(assetIdVal, assetName);

            if (equipments == null)
                return;

            // One table feeds both equipment combos: the name combo shows "Equipment Name", the
            // number combo shows the ID, and both share one binding position.
            var dt = Helper.ReturnDsFromString(equipments.OuterXml).Tables["Equipment"];

            if (dt == null)
                return;

            // The blank row has ID 0, so the number combo shows "0" as its empty entry.
            var dr = dt.NewRow();
            dr["ID"] = 0;
            dr["Equipment Name"] = string.Empty;
            dt.Rows.InsertAt(dr, 0);

            cboEquipmentName.DataSource = dt;
            cboEquipmentName.DisplayMember = "Equipment Name";
            cboEquipmentName.ValueMember = "ID";
            cboEquipmentName.Enabled = true;

            cboEquipmentNumber.DataSource = dt;
            cboEquipmentNumber.DisplayMember = "ID";
            cboEquipmentNumber.ValueMember = "ID";
            cboEquipmentNumber.Enabled = true;
        }

        /// <summary>
        /// Same pattern as the partition lookup, displaying the Host Name column.
        /// </summary>
        private void GetAssetHosts(object assetId, string assetName)
        {
            var assetIdVal = assetId == null ? 0 : int.Parse(assetId.ToString());
            var hosts = _service.GetAssetHosts(assetIdVal, assetName);

            if (hosts == null)
                return;

            var dt = Helper.ReturnDsFromString(hosts.OuterXml).Tables["Hosts"];

            if (dt == null)
                return;

            var dr = dt.NewRow();
            dr["ID"] = 0;
            dr[ColumnHostName] = string.Empty;
            dt.Rows.InsertAt(dr, 0);

            cboHostName.DataSource = dt;
            cboHostName.DisplayMember = ColumnHostName;
            cboHostName.ValueMember = "ID";
            cboHostName.Enabled = true;
        }

        /// <summary>
        /// Maps the active cell's worksheet row to a source DataRow. With the header on row 5 and
        /// three data rows, Range.Rows.Count is 4, so rows up to 9 are accepted; row 7 maps to
        /// index 7 - 5 - 1 = 1.
        /// </summary>
        private void UpdateWorksheetColumn(string columnName, object value)
        {
            var worksheet = (Worksheet)Globals.ThisWorkbook.ActiveSheet;

            var currentIndex = worksheet.Application.ActiveCell.Row;

            if (currentIndex > (worksheet.ListObjects[1].Range.Rows.Count + worksheet.ListObjects[1].HeaderRowRange.Row))
                return;

            var dsDataSource = _sti.Source;
            DataRow dr;

            try
            {
                // DataRowCollection throws IndexOutOfRangeException for a missing position, which
                // here means the cell is just past the last source row.
                dr = dsDataSource.Tables[0].Rows[currentIndex - worksheet.ListObjects[1].HeaderRowRange.Row - 1];
            }
            catch (IndexOutOfRangeException)
            {
                dr = dsDataSource.Tables[0].NewRow();

                // When the sheet list holds one row more than the table, the last list row's cell
                // values are copied by column position into the new DataRow, so the source keeps
                // values typed on the sheet.
                if (_sti.BoundListObject != null && worksheet.ListObjects[1].ListRows.Count - 1 == dsDataSource.Tables[0].Rows.Count)
                {
                    var colIndex = 0;

                    foreach (Range cell in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                    {
                        if (cell.Value2 != null)
                        {
                            dr[colIndex] = cell.Value2;
                        }
                        colIndex++;
                    }
                }

                dsDataSource.Tables[0].Rows.Add(dr);
            }

            WriteDatarowValue(dr, columnName, value);
        }

        /// <summary>
        /// Writes one column value, storing DBNull for empty text.
        /// </summary>
        private static void WriteDatarowValue(DataRow dr, string columnName, object value)
        {
            if (value.ToString() == "System.Data.DataRowView")
                return;

            // Read-only columns are unlocked only for this write and then locked again.
            if (dr.Table.Columns[columnName].ReadOnly)
            {
                dr.Table.Columns[columnName].ReadOnly = false;
                dr[columnName] = value.ToString().Length == 0 ? DBNull.Value : value;
                dr.Table.Columns[columnName].ReadOnly = true;
            }
            else
            {
                dr[columnName] = value.ToString().Length == 0 ? DBNull.Value : value;
            }

            // A row whose first column is empty, such as a newly added row, gets 0 there.
            if (String.IsNullOrEmpty(dr[0].ToString()))
            {
                dr[0] = 0;
            }
        }

        /// <summary>
        /// Errors are shown only after ShowErrors, since the list and its group start hidden.
        /// </summary>
        public void AddError(string errMsg)
        {
            lstErrors.Items.Add(errMsg);
        }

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

        /// <summary>
        /// The asset text is set first so the partition, host and equipment lists for that asset
        /// are loaded before their own texts are set; EnableLookUp then decides the final enabled
        /// states.
        /// </summary>
        public void SetLookUpText(SheetTrackerItem sti)
        {
            if (sti == null || sti.Source == null)
                return;

            UpdateComboBoxText(cboAssetName, cboAssetName.Tag.ToString());

            if (cboAssetName.SelectedValue != null || !string.IsNullOrEmpty(cboAssetName.Text))
            {
                GetAssetPartition(cboAssetName.SelectedValue, cboAssetName.Text);
                GetAssetHosts(cboAssetName.SelectedValue, cboAssetName.Text);
                GetAssetEquipment(cboAssetName.SelectedValue, cboAssetName.Text);
            }

            UpdateComboBoxText(cboOperationalStatus, cboOperationalStatus.Tag.ToString());
            UpdateComboBoxText(cboPartition, cboPartition.Tag.ToString());
            UpdateComboBoxText(cboEquipmentName, cboEquipmentName.Tag.ToString());
            UpdateComboBoxText(cboEquipmentNumber, cboEquipmentNumber.Tag.ToString());
            UpdateComboBoxText(cboHostName, cboHostName.Tag.ToString());

            EnableLookUp();
        }

        /// <summary>
        /// currentIndex is the 1-based position below the bound sheet's header. With the header on
        /// row 5 and three source rows, row 7 shows source row 1, row 9 (Count + 1) is blank but
        /// enabled, and row 12 is blank and disabled.
        /// </summary>
        private void UpdateComboBoxText(System.Windows.Forms.ComboBox cbo, string columnName)
        {
            var currentWorksheet = (Worksheet)Globals.ThisWorkbook.ActiveSheet;

            if (currentWorksheet.Application.ActiveCell == null)
                return;

            var currentIndex = currentWorksheet.Application.ActiveCell.Row - _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;

            // Only the asset combo is a CustomComboBox; its TextChanged handler is detached so
            // setting text here does not write back to the row.
            if (cbo is CustomComboBox)
            {
                cbo.TextChanged -= this.cboAssetName_SelectionChangeCommitted;
            }

            if (currentIndex > 0 && currentIndex <= _sti.Source.Tables[0].Rows.Count)
            {
                var text = _sti.Source.Tables[0].Rows[currentIndex-1][columnName].ToString();
                if (cbo == cboAssetName)
                {
                    changeCommingFromSheet = true;
                }
                cbo.Text = text;

                //Ensure that the value isn't overwritten in the source data table
                if (cbo.Text != text && cbo.Text != "0")
                {

                    if (cbo.DataSource != null)
                    {
                        AddComboItemToDisplay((DataTable)cbo.DataSource, text);
                    }
                    else
                    {
                        cbo.Items.Clear();
                        cbo.Items.Add(text);
                    }

                    cbo.Text = text;
                }

                cbo.Enabled = true;
            }
            else if (currentIndex > 0 && currentIndex <= _sti.Source.Tables[0].Rows.Count + 1)
            {
                if (cbo is CustomComboBox)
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
                if (cbo is CustomComboBox)
                {
                    cbo.Text = string.Empty;
                }
                else
                {
                    cbo.SelectedIndex = -1;
                }
                cbo.Enabled = false;
            }

            // The handler is re-attached after every path.
            if (cbo is CustomComboBox)
            {
                cbo.TextChanged += this.cboAssetName_SelectionChangeCommitted;
                changeCommingFromSheet = false; // the text came while the handler was detached
            }
        }

        /// <summary>
        /// Assumes column 0 of the table is the ID and column 1 is the display text; the entry is
        /// inserted first with ID 0.
        /// </summary>
        private static void AddComboItemToDisplay(DataTable dt, string value)
        {
            var dr = dt.NewRow();
            dr[0] = 0;
            dr[1] = value;
            dt.Rows.InsertAt(dr, 0);
        }

        /// <summary>
        /// The asset and status combos are always enabled; the children are enabled only when an
        /// asset is entered.
        /// </summary>
        public void EnableLookUp()
        {
            cboAssetName.Enabled = true;
            cboOperationalStatus.Enabled = true;
            cboPartition.Enabled = cboAssetName.Text != string.Empty;
            cboEquipmentName.Enabled = cboAssetName.Text != string.Empty;
            cboEquipmentNumber.Enabled = cboAssetName.Text != string.Empty;
            cboHostName.Enabled = cboAssetName.Text != string.Empty;
        }

        public void DisableLookup()
        {
            cboAssetName.Enabled = false;
            cboOperationalStatus.Enabled = false;
            cboPartition.Enabled = false;
            cboEquipmentName.Enabled = false;
            cboEquipmentNumber.Enabled = false;
            cboHostName.Enabled = false;
        }

        /// <summary>
        /// Re-activates the active cell and marks it dirty so Excel recalculates it.
        /// </summary>
        public void RefreshApplication()
        {
            var currentCell = ((Worksheet)Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell;

            currentCell.Activate();
            currentCell.Dirty();
        }

        /// <summary>
        /// Paging state is kept by the load manager; these properties forward to it.
        /// </summary>
        public int PageSize
        {
            get { return ucLoadManager.PageSize; }
            set { ucLoadManager.PageSize = value; }
        }
        public int CurrentPage
        {
            get { return ucLoadManager.CurrentPage; }
            set { ucLoadManager.CurrentPage = value; }
        }
        /// <summary>
        /// A source holding only the main table has no lookup tables, so refreshing lookups is
        /// turned off in the load manager.
        /// </summary>
        public void UpdateRefreshLookups()
        {
            if (_sti.Source.Tables.Count <= 1)
            {
                ucLoadManager.DisableRefreshLookups();
            }
        }

        #endregion

        /// <summary>
        /// A right click opens the export menu at the cursor; other buttons hide it.
        /// </summary>
        private void lstErrors_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            else
            {
                this.contextMenuStrip1.Visible = false;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Passes the clicked item's text, the sheet name and the listed errors, which AddError
            // adds only as strings, so the cast holds.
            ExportErrorHelper.ExportErrors(e.ClickedItem.Text, SheetName, lstErrors.Items.Cast<string>());
        }
        

    }
}
