/*
 * Edits rows of an Excel table bound to the sheet tracker item for the sheet named by SheetName,
 * using a chain of dependent combo boxes: asset type, asset name and operational status, then IP
 * address and network card, then network port. Each committed selection is written into the source
 * DataRow under the active Excel cell by UpdateWorksheetColumn, and it clears and re-enables the
 * combos that depend on it. Dropdown handlers fetch their lists on demand from _service, which is
 * created in the Load handler, and UpdateComboBoxText reads the active row's value back into a
 * combo. The Load handler must set each combo's Tag to its column name before any handler or
 * UpdateComboBoxText reads Tag.ToString(). StiSourceDataChanged keeps the Synchronize button in
 * step with pending changes in the source table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class ucAssetPortAssoc : UserControl,IPaginatedControl,IRefreshable 
    {
        /// <summary>
        /// Used to find or create the tracker item, and passed to LoadData, Synchronise and
        /// ExportErrors.
        /// </summary>
        private const string SheetName = "Maps~Asset IP Address - Port";
        /// <summary>
        /// Passed to LoadData, and used for the custom combo only when no tracker item could be
        /// resolved.
        /// </summary>
        private const string EntityName = "AssetIPAddressPortMap";

        /// <summary>
        /// These names are copied into the combo Tags and used as DataRow column keys, so they must
        /// match the source table's column names.
        /// </summary>
        private const string ColumnAssetTypeName = "Asset Type";
        private const string ColumnAssetName = "Asset Name";
        private const string ColumnAssetOperationalStatus = "Asset Operational Status";
        private const string ColumnIPAddress = "IP Address (Usage)";
        private const string ColumnNetworkCardName = "Card Name";
        private const string ColumnNetworkPort = "Port Name";

        /// <summary>
        /// Resolved in the constructor and looked up again lazily in btnSetFilter_Click and
        /// StiSourceDataChanged. Source.Tables[0] holds the data rows that mirror the bound list
        /// rows.
        /// </summary>
        private SheetTrackerItem _sti;
        /// <summary>
        /// Created in the Load handler; every Get* lookup method calls it.
        /// </summary>
        private Shared.VelrilixIntegrationService.Service _service;
        /// <summary>
        /// The leading empty string gives a blank choice; choosing it disables the asset name combo
        /// in cboMaterialType_SelectionChangeCommitted.
        /// </summary>
        private readonly List<string> _cbAssetTypeSource = new List<string> { "", "Auxiliary", "Chassis", "KVMSwitch", "Network", "PDU", "Peripheral", "Powerstrip", "StaticSwitch", "UPS" };

        public ucAssetPortAssoc()
        {
            InitializeComponent();

            // Reuses an existing tracker item for this sheet, so every instance of the control
            // works on the same Source.
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            if (_sti == null)
            {
                // A new item is registered with the tracker only when creation returns non-null.
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(SheetName);
                if (_sti != null) Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }

            // Falls back to the EntityName constant when no tracker item exists.
            cboAssetName.InitializeData(Globals.ThisWorkbook.Credentials, ApplicationId.PhysicalInventory, ColumnAssetName, _sti != null ? _sti.EntityName : EntityName, CustomComboType.FreeTextWithLocation);
        }

        private void ucAssetPortAssoc_Load(object sender, EventArgs e)
        {        
            // Must run before PopulateAssetTypeCombobox and SetLookUpText, because
            // UpdateComboBoxText reads each Tag as a column name.
            cboAssetType.Tag = ColumnAssetTypeName;
            cboAssetName.Tag = ColumnAssetName;
            cboAssetOperationalStatus.Tag = ColumnAssetOperationalStatus;
            cboIPAddress.Tag = ColumnIPAddress;
            cboNetworkCardName.Tag = ColumnNetworkCardName;
            cboNetworkPort.Tag = ColumnNetworkPort;

            PopulateAssetTypeCombobox();

            _service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PhysicalInventory);

            if (_sti != null)
            {
                // Removing the handler before adding it keeps a single subscription if Load runs
                // more than once. The direct call with null arguments then sets the Synchronize
                // button's initial state.
                _sti.SourceDataChanged -= new EventHandler(StiSourceDataChanged);
                _sti.SourceDataChanged += new EventHandler(StiSourceDataChanged);
                StiSourceDataChanged(null, null);
            }
            // Returns without effect when there is no tracker item or no Source yet.
            SetLookUpText(_sti);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Clearing the pane removes this control and puts the home control in its place.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        /// <summary>
        /// Creates and registers a tracker item if none exists yet, so the filter form always
        /// receives one.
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
            // Shown modally; the using block disposes the form after it closes.
            using (var frm = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, false, ApplicationId.PhysicalInventory))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// btnSync being enabled means the source table has pending changes (see
        /// StiSourceDataChanged), so the user is asked to confirm first; the dialog defaults to No.
        /// </summary>
        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            var proceed = true;
            if (btnSync.Enabled)
            {
                proceed = MessageBox.Show(Properties.Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!proceed)
            {
                return;
            }

            // Disabled during the load so the load manager cannot start a second load at the same
            // time.
            ucLoadManager.Enabled = false;

            // PageLoaded reports the result back to the load manager through the event args.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(SheetName, EntityName, e.PageSize, e.Page, e.RefreshLookups);

            if (_sti != null)
            {
                // Subscribes the change handler exactly once and refreshes the button state after
                // the load.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                _sti.SourceDataChanged += StiSourceDataChanged;
                StiSourceDataChanged(null, null);
            }

            ucLoadManager.Enabled = true;

            // Rebuilds the asset type list after the load.
            PopulateAssetTypeCombobox();
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached while synchronising and reattached in finally, so
                // changes made by Synchronise do not toggle the button. On success the state is
                // recomputed by the explicit call below. On failure the button is enabled again so
                // the user can retry.
                _sti.SourceDataChanged -= new EventHandler(StiSourceDataChanged);
                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(SheetName);
                StiSourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                btnSync.Enabled = true;
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _sti.SourceDataChanged += new EventHandler(StiSourceDataChanged);
            }
        }

        /// <summary>
        /// Does nothing until an asset type is chosen. Otherwise it pushes the type into the
        /// location filter dropdown, fetches the asset list again on every open, and restores the
        /// active row's asset name.
        /// </summary>
        private void cboAssetName_DropDown(object sender, EventArgs e)
        {
            if (cboAssetType.Text == string.Empty)
                return;

            ((cboAssetName.DropDownControl as ucLocationFilterDropDown)).NetworkMaterialType = cboAssetType.Text;
            GetAssets();

            UpdateComboBoxText(cboAssetName, cboAssetName.Tag.ToString());
        }

        private void cboAssetOperationalStatus_DropDown(object sender, EventArgs e)
        {
            // A bound DataSource means the statuses are already loaded.
            // cboMaterialType_SelectionChangeCommitted sets it to null, so the next open fetches
            // them again.
            if (cboAssetOperationalStatus.DataSource != null)
            {
                return;
            }

            GetOperationalStatuses();
            UpdateComboBoxText(cboAssetOperationalStatus, cboAssetOperationalStatus.Tag.ToString());
        }

        /// <summary>
        /// Works out which asset to query. With no asset picked in the combo it reads the source
        /// row under the active cell: for a header on sheet row 3 and an active cell on row 5, the
        /// index is 5 - 3 - 1 = 1. That row's Asset Number and status are used, or its asset name
        /// when the number is empty. Otherwise SelectedValue is used as the asset ID.
        /// </summary>
        private void cboIPAddress_DropDown(object sender, EventArgs e)
        {
            var assetID = 0;
            var assetNumber = 0;
            var operationalStatus = "";
            var assetName = "";

            if (cboAssetName.SelectedValue == null)
            {
                // Select with CurrentRows returns the rows in table order, leaving out deleted
                // ones.
                var dtAssets = _sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                var row = ((Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell.Row - _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row - 1;
                if (!string.IsNullOrEmpty(dtAssets[row]["Asset Number"].ToString()))
                {
                    // int.Parse throws FormatException if the cell holds text that is not an
                    // integer.
                    assetNumber = int.Parse(dtAssets[row]["Asset Number"].ToString());
                    operationalStatus = dtAssets[row][ColumnAssetOperationalStatus].ToString();
                }
                else
                    assetName = dtAssets[row][ColumnAssetName].ToString();
            }
            else
            {
                assetID = int.Parse(cboAssetName.SelectedValue.ToString());
            }

            GetAssetIPAddresses(assetID, assetNumber, operationalStatus, assetName);
            UpdateComboBoxText(cboIPAddress, cboIPAddress.Tag.ToString());
        }

        /// <summary>
        /// Uses the same asset resolution as cboIPAddress_DropDown, but loads network cards.
        /// </summary>
        private void cboNetworkCardName_DropDown(object sender, EventArgs e)
        {
            var assetID = 0;
            var assetNumber = 0;
            var operationalStatus = "";
            var assetName = "";

            if (cboAssetName.SelectedValue == null)
            {
                var dtAssets = _sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                var row = ((Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell.Row - _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row - 1;
                if (!string.IsNullOrEmpty(dtAssets[row]["Asset Number"].ToString()))
                {
                    assetNumber = int.Parse(dtAssets[row]["Asset Number"].ToString());
                    operationalStatus = dtAssets[row][ColumnAssetOperationalStatus].ToString();
                }
                else
                    assetName = dtAssets[row][ColumnAssetName].ToString();
            }
            else
            {
                assetID = int.Parse(cboAssetName.SelectedValue.ToString());
            }

            GetNetworkCards(assetID, assetNumber, operationalStatus, assetName);
            UpdateComboBoxText(cboNetworkCardName, cboNetworkCardName.Tag.ToString());
        }

        private void cboNetworkPort_DropDown(object sender, EventArgs e)
        {
            // Loads the card list first if it was never bound, because ports are requested by
            // card.
            if (cboNetworkCardName.DataSource == null)
            {
                var assetID = 0;
                var assetNumber = 0;
                var operationalStatus = "";
                var assetName = "";

                if (cboAssetName.SelectedValue == null)
                {
                    var dtAssets = _sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                    var row = ((Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell.Row - _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row - 1;
                    if (!string.IsNullOrEmpty(dtAssets[row]["Asset Number"].ToString()))
                    {
                        assetNumber = int.Parse(dtAssets[row]["Asset Number"].ToString());
                        operationalStatus = dtAssets[row][ColumnAssetOperationalStatus].ToString();
                    }
                    else
                        assetName = dtAssets[row][ColumnAssetName].ToString();
                }
                else
                {
                    assetID = int.Parse(cboAssetName.SelectedValue.ToString());
                }

                GetNetworkCards(assetID, assetNumber, operationalStatus, assetName);
                UpdateComboBoxText(cboNetworkCardName, cboNetworkCardName.Tag.ToString());
            }

            // The blank first row added by GetNetworkCards has ID 0, so a blank card selection
            // gives 0 here.
            var assetNetworkCardId = cboNetworkCardName.SelectedValue == null ? 0 : int.Parse(cboNetworkCardName.SelectedValue.ToString());

            if (assetNetworkCardId == 0)
            {
                // With no card chosen, the cards are reloaded and the selected card's ID is read
                // again. GetNetworkPorts then receives a card ID, not an asset ID.
                cboNetworkCardName_DropDown(this, new EventArgs());
                assetNetworkCardId = int.Parse(cboNetworkCardName.SelectedValue.ToString());
            }
            GetNetworkPorts(assetNetworkCardId);
            UpdateComboBoxText(cboNetworkPort, cboNetworkPort.Tag.ToString());
        }

        /// <summary>
        /// Writes the asset type to the row, then unbinds the dependent combos. DataSource has to
        /// be set to null before Items.Clear, because WinForms does not allow changing Items on a
        /// bound combo.
        /// </summary>
        private void cboMaterialType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboAssetType.Tag.ToString(), cboAssetType.Text);

            cboAssetName.DataSource = null;
            cboAssetOperationalStatus.DataSource = null;
            cboIPAddress.DataSource = null;
            cboNetworkCardName.DataSource = null;

            cboAssetOperationalStatus.Items.Clear();
            cboIPAddress.Items.Clear();
            cboNetworkCardName.Items.Clear();

            // Enables each combo by whether its parent has text; an empty asset type disables the
            // asset name and status combos.
            cboAssetName.Enabled = cboAssetType.Text != string.Empty;
            cboAssetOperationalStatus.Enabled = cboAssetType.Text != string.Empty;
            cboIPAddress.Enabled = cboAssetName.Text != string.Empty;
            cboNetworkCardName.Enabled = cboAssetName.Text != string.Empty;
            cboNetworkPort.Enabled = cboAssetName.Text != string.Empty;

            // Runs the dependent commit handlers so that the row's asset name, IP, card and port
            // columns are rewritten from the cleared combos. Empty text becomes DBNull in
            // WriteDatarowValue.
            cboAssetName_SelectionChangeCommitted(cboAssetName, e);
            cboIPAddress_SelectionChangeCommitted(cboIPAddress, e);
            cboNetworkCardName_SelectionChangeCommitted(cboNetworkCardName, e);

            if (cboAssetType.Text == string.Empty)
            {
                return;
            }

            // Assets are fetched only for a non-empty type, and the active row's name is then
            // shown again.
            GetAssets();
            UpdateComboBoxText(cboAssetName, cboAssetName.Tag.ToString());

            ((cboAssetName.DropDownControl as ucLocationFilterDropDown)).NetworkMaterialType = cboAssetType.Text;
        }

        /// <summary>
        /// Wired to TextChanged, not SelectionChangeCommitted. It returns early when the text is
        /// the DataRowView type name, which a bound item shows when no display member applies, so
        /// that name is never written to the sheet.
        /// </summary>
        private void cboAssetName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cboAssetName.Text.Equals(typeof(DataRowView).ToString()))
            {
                return;
            }

            UpdateWorksheetColumn(cboAssetName.Tag.ToString(), cboAssetName.Text);
            cboIPAddress.DataSource = null;
            cboNetworkCardName.DataSource = null;

            cboIPAddress.Items.Clear();
            cboNetworkCardName.Items.Clear();

            // The IP, card and port combos stay usable only while an asset name is present.
            cboIPAddress.Enabled = (cboAssetName.Text != string.Empty);
            cboNetworkCardName.Enabled = (cboAssetName.Text != string.Empty);
            cboNetworkPort.Enabled = (cboAssetName.Text != string.Empty);

            cboIPAddress_SelectionChangeCommitted(cboIPAddress, e);
            cboNetworkCardName_SelectionChangeCommitted(cboNetworkCardName, e);
        }

        /// <summary>
        /// Same clearing as for an asset name change, but here enablement follows the status text
        /// rather than the asset name.
        /// </summary>
        private void cboAssetOperationalStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboAssetOperationalStatus.Tag.ToString(), cboAssetOperationalStatus.Text);
            cboIPAddress.DataSource = null;
            cboNetworkCardName.DataSource = null;

            cboIPAddress.Items.Clear();
            cboNetworkCardName.Items.Clear();

            cboIPAddress.Enabled = (cboAssetOperationalStatus.Text != string.Empty);
            cboNetworkCardName.Enabled = (cboAssetOperationalStatus.Text != string.Empty);
            cboNetworkPort.Enabled = (cboAssetOperationalStatus.Text != string.Empty);

            cboIPAddress_SelectionChangeCommitted(cboIPAddress, e);
            cboNetworkCardName_SelectionChangeCommitted(cboNetworkCardName, e);
        }

        private void cboIPAddress_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboIPAddress.Tag.ToString(), cboIPAddress.Text);
        }

        private void cboNetworkCardName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changing the card clears the port list, because ports belong to the chosen card.
            UpdateWorksheetColumn(cboNetworkCardName.Tag.ToString(), cboNetworkCardName.Text);

            cboNetworkPort.DataSource = null;
            cboNetworkPort.Items.Clear();

            // Ports need both a card and an asset name.
            cboNetworkPort.Enabled = cboNetworkCardName.Text != string.Empty && cboAssetName.Text != string.Empty;
            // Writes the cleared port text to the row, so a stale port is not left on a new card.
            cboNetworkPort_SelectionChangeCommitted(cboNetworkPort, e);
        }

        private void cboNetworkPort_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboNetworkPort.Tag.ToString(), cboNetworkPort.Text);
        }

        /// <summary>
        /// Sets the Synchronize button from the source table's pending changes, and is attached to
        /// the tracker item's SourceDataChanged event.
        /// </summary>
        internal void StiSourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            }

            if (_sti.Source != null)
            {
                // GetChanges returns null when the table has no added, modified or deleted rows.
                var dt = _sti.Source.Tables[0].GetChanges();
                
                if (dt != null)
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
            // Forces an immediate repaint so the colour change shows while other work is running.
            btnSync.Refresh();
        }

        private void GetAssets()
        {
            // Asks for DefaultLookUpSize + 1 assets of the selected type, starting at offset 0.
            var rtn = _service.GetNetworkableAssetsWithFilter(cboAssetType.Text, null, null, UserSettings.DefaultLookUpSize + 1, 0);
            if (rtn == null) return;

            var ds = Helper.ReturnDsFromString(rtn);
            var dt = ds.Tables["Assets"];

            if (dt == null) return;

            cboAssetName.DataSource = null;
            cboAssetName.Items.Clear();
            // Column 0 of the returned Assets table is used as the value and column 1 as the
            // display text. Both are set before DataSource so binding uses them at once.
            cboAssetName.ValueMember = ds.Tables["Assets"].Columns[0].ColumnName;
            cboAssetName.DisplayMember = ds.Tables["Assets"].Columns[1].ColumnName;
            cboAssetName.DataSource = dt;
        }

        private void GetOperationalStatuses()
        {
            var rtn = _service.GetData("AssetOperationalStatus", 0, 0, 0);
            if (rtn == null) return;

            var ds = Helper.ReturnDsFromString(rtn);
            var dt = ds.Tables["AssetOperationalStatus"];

            // A blank row with ID 0 is inserted first so the status can be cleared.
            var blankRow = dt.NewRow();
            blankRow["ID"] = 0;
            blankRow["Detail"] = string.Empty;
            dt.Rows.InsertAt(blankRow, 0);

            cboAssetOperationalStatus.DataSource = dt;
            cboAssetOperationalStatus.DisplayMember = "Detail";
            cboAssetOperationalStatus.ValueMember = "ID";
        }

        private  void GetAssetIPAddresses(int assetID, int assetNumber, string operationalStatus, string assetName)
        {
            var rtn = _service.GetIPAddressesByAsset(assetID, assetNumber, operationalStatus, assetName);
            if (rtn == null) return;

            // The service returns an XML node; its OuterXml is parsed into a DataSet.
            var ds = Helper.ReturnDsFromString(rtn.OuterXml);
            var dt = ds.Tables["IPAddresses"];

            // When the result has no IPAddresses table, an empty table with the same two columns
            // is built, so the combo still binds and offers the blank row.
            if (dt == null)
            {
                dt = new DataTable("IPAddresses");
                dt.Columns.Add("ID");
                dt.Columns.Add("IPAddress");
            }

            var blankRow = dt.NewRow();
            blankRow["ID"] = 0;
            blankRow["IPAddress"] = string.Empty;
            dt.Rows.InsertAt(blankRow, 0);

            cboIPAddress.DataSource = dt;
            cboIPAddress.DisplayMember = "IPAddress";
            cboIPAddress.ValueMember = "ID";
            cboIPAddress.Enabled = true;
        }

        private void GetNetworkCards(int assetID, int assetNumber, string operationalStatus, string assetName)
        {
            // Mirrors GetAssetIPAddresses: a missing table becomes an empty two-column table, and
            // a blank ID 0 row is always inserted first.
            var rtn = _service.GetNetworkCardsByAsset(assetID, assetNumber, operationalStatus, assetName);
            if (rtn == null) return;

            var ds = Helper.ReturnDsFromString(rtn.OuterXml);
            var dt = ds.Tables["NetworkCards"];

            if (dt == null)
            {
                dt = new DataTable("NetworkCards");
                dt.Columns.Add("ID");
                dt.Columns.Add("NetworkCardName");
            }

            var blankRow = dt.NewRow();
            blankRow["ID"] = 0;
            blankRow["NetworkCardName"] = string.Empty;
            dt.Rows.InsertAt(blankRow, 0);

            cboNetworkCardName.DataSource = dt;
            cboNetworkCardName.DisplayMember = "NetworkCardName";
            cboNetworkCardName.ValueMember = "ID";
            cboNetworkCardName.Enabled = true;
        }

        private void GetNetworkPorts(int assetID)
        {
            // Called with a network card ID from cboNetworkPort_DropDown. It fills the port list
            // the same way, with a leading blank ID 0 row.
            var rtn = _service.GetNetworkPortsByAsset(assetID);
            if (rtn == null) return;

            var ds = Helper.ReturnDsFromString(rtn.OuterXml);
            var dt = ds.Tables["NetworkPorts"];

            if (dt == null)
            {
                dt = new DataTable("NetworkPorts");
                dt.Columns.Add("ID");
                dt.Columns.Add("NetworkPortName");
            }

            var blankRow = dt.NewRow();
            blankRow["ID"] = 0;
            blankRow["NetworkPortName"] = string.Empty;
            dt.Rows.InsertAt(blankRow, 0);

            cboNetworkPort.DataSource = dt;
            cboNetworkPort.DisplayMember = "NetworkPortName";
            cboNetworkPort.ValueMember = "ID";
            cboNetworkPort.Enabled = true;
        }

        /// <summary>
        /// Updates the underlying Excel data row located by the current row in the worksheet with the given value
        /// </summary>
        /// <param name="columnName">Column to be updated</param>
        /// <param name="value">Value to update with</param>
        private void UpdateWorksheetColumn(string columnName, object value)
        {
            var activeSheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;

            // The accepted range starts just below the header and ends one row past the list's
            // Range. For example, with the header on row 3 and a Range of 5 rows, rows 4 to 8 are
            // accepted and map to indexes 0 to 4.
            var rowIndex = activeSheet.Application.ActiveCell.Row;

            var headerRow = activeSheet.ListObjects[1].HeaderRowRange.Row;
            if (rowIndex <= headerRow || rowIndex > headerRow + activeSheet.ListObjects[1].Range.Rows.Count) return;

            var source = _sti.Source;

            DataRow dr;

            try
            {
                // An index one past the last data row throws IndexOutOfRangeException, which is
                // handled below by adding a new row.
                dr = source.Tables[0].Rows[rowIndex - activeSheet.ListObjects[1].HeaderRowRange.Row - 1];
            }
            catch (IndexOutOfRangeException)
            {
                dr = source.Tables[0].NewRow();

                // When the Excel list has exactly one more data row than the table, the values
                // already typed in its last row are copied into the new DataRow, position by
                // position, skipping empty cells.
                if (_sti.BoundListObject != null)
                    if (activeSheet.ListObjects[1].ListRows.Count - 1 == source.Tables[0].Rows.Count)
                    {
                        var count = 0;
                        foreach (var cell in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                        {
                            if (((Excel.Range)cell).Value2 != null)
                            {
                                dr[count] = ((Excel.Range)cell).Value2;
                            }
                            count++;
                        }
                    }

                // The row is added in the Added state, so GetChanges will report it and enable
                // Synchronize.
                source.Tables[0].Rows.Add(dr);
            }

            WriteDatarowValue(dr, columnName, value);
        }

        private static void WriteDatarowValue(DataRow dr, string columnName, object value)
        {
            // Skips the DataRowView type name for the same reason as
            // cboAssetName_SelectionChangeCommitted.
            if (value.ToString() == typeof(DataRowView).ToString()) return;

            // Read-only columns are unlocked for this one write and then locked again. Empty text
            // is stored as DBNull.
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

            // A new row's empty first column is set to 0.
            if (string.IsNullOrEmpty(dr[0].ToString()))
                dr[0] = 0;
        }

        public void AddError(string errMsg)
        {
            // Only adds the message; ShowErrors must be called to make the list visible, since the
            // designer hides it.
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
            // Hides the error group again once it is empty.
            lstErrors.Visible = false;
            grpErrors.Visible = false;
        }

        /// <summary>
        /// Refreshes every combo from the active row, then EnableLookUp recomputes enablement from
        /// the new texts. That overrides the Enabled values set by UpdateComboBoxText.
        /// </summary>
        public void SetLookUpText(SheetTrackerItem sti)
        {
            if (sti == null || sti.Source == null)
            {
                return;
            }

            //cboAssetType
            UpdateComboBoxText(cboAssetType, cboAssetType.Tag.ToString());

            //cboAssetName
            UpdateComboBoxText(cboAssetName, cboAssetName.Tag.ToString());

            //cboAssetOperationalStatus
            UpdateComboBoxText(cboAssetOperationalStatus, cboAssetOperationalStatus.Tag.ToString());

            //cboIPAddress
            UpdateComboBoxText(cboIPAddress, cboIPAddress.Tag.ToString());

            //cboNetworkCardName
            UpdateComboBoxText(cboNetworkCardName, cboNetworkCardName.Tag.ToString());

            //cboNetworkPort
            UpdateComboBoxText(cboNetworkPort, cboNetworkPort.Tag.ToString());

            EnableLookUp();
        }
        
        /// <summary>
        /// Shows the active row's value for columnName in the combo. Position is 1-based below the
        /// header: header on row 3 and active cell on row 5 give position 2, which is table row 1.
        /// </summary>
        private void UpdateComboBoxText(ComboBox cbo, string columnName)
        {
            var activeSheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;

            if (activeSheet.Application.ActiveCell == null)
            {
                return;
            }

            // cboAssetName is the only CustomComboBox here. Its TextChanged handler is detached
            // while its text is set in code, so that text is not written back to the row and does
            // not cascade; it is reattached at the end.
            if (cbo is CustomComboBox)
            {
                cbo.TextChanged -= cboAssetName_SelectionChangeCommitted;
            }

            var position = activeSheet.Application.ActiveCell.Row - _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;

            if (position > 0 && position <= _sti.Source.Tables[0].Rows.Count)
            {
                var selectedRowValue = _sti.Source.Tables[0].Rows[position - 1][columnName].ToString();

                cbo.Text = selectedRowValue;

                // A drop-down list combo keeps the text only if a matching item exists. Otherwise
                // the value is added, as a top row of the bound table or as the only item, and set
                // again.
                if (cbo.Text != selectedRowValue)
                {
                    if (cbo.DataSource != null)
                    {
                        //has data with filtered limit set
                        AddComboItemToDisplay((DataTable)cbo.DataSource, selectedRowValue);
                    }
                    else
                    {
                        cbo.Items.Clear();
                        cbo.Items.Add(selectedRowValue);
                    }

                    cbo.Text = selectedRowValue;
                }

                cbo.Enabled = true;
            }
            else if (position > 0 && position <= _sti.Source.Tables[0].Rows.Count + 1)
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
                // Any other position, such as the header or further down the sheet, blanks and
                // disables the combo.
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

            if (cbo is CustomComboBox)
            {
                cbo.TextChanged += cboAssetName_SelectionChangeCommitted;
            }
        }

        /// <summary>
        /// Assumes a table whose column 0 is an ID and column 1 the display text. The row is placed
        /// at index 0 with ID 0.
        /// </summary>
        private static void AddComboItemToDisplay(DataTable dt, string value)
        {
            var dr = dt.NewRow();
            dr[0] = 0;
            dr[1] = value;
            dt.Rows.InsertAt(dr, 0);
        }

        public void EnableLookUp()
        {
            // Asset type and operational status are always enabled; the other combos depend on
            // their parents' text.
            cboAssetType.Enabled = true;
            cboAssetName.Enabled = cboAssetType.Text != string.Empty;
            cboAssetOperationalStatus.Enabled = true;
            cboIPAddress.Enabled = cboAssetName.Text != string.Empty;
            cboNetworkCardName.Enabled = cboAssetName.Text != string.Empty;
            cboNetworkPort.Enabled = cboNetworkCardName.Text != string.Empty && cboAssetName.Text != string.Empty;
        }

        public void DisableLookup()
        {
            cboAssetType.Enabled = false;
            cboAssetName.Enabled = false;
            cboAssetOperationalStatus.Enabled = false;
            cboIPAddress.Enabled = false;
            cboNetworkCardName.Enabled = false;
            cboNetworkPort.Enabled = false;
        }

        public void RefreshApplication()
        {
            // Re-activates the active cell and marks it dirty so Excel recalculates it.
            var currentCell = ((Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell;
            currentCell.Activate();
            currentCell.Dirty();
        }

        /// <summary>
        /// Both paging properties pass straight through to the load manager and store nothing here.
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
        /// Disables refreshing of lookups when the source holds no lookup tables
        /// </summary>
        public void UpdateRefreshLookups()
        {
            // Table 0 holds the data rows, so any lookup tables would come after it.
            if (_sti.Source.Tables.Count <= 1)
            {
                ucLoadManager.DisableRefreshLookups();
            }
        }
        
        private void lstErrors_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click opens the export menu at the cursor; any other button hides it.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            else
            {
                contextMenuStrip1.Visible = false;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item's text is passed to ExportErrors together with the sheet name and
            // every message in the list.
            ExportErrorHelper.ExportErrors(e.ClickedItem.Text, SheetName, lstErrors.Items.Cast<string>());
        }

        private void PopulateAssetTypeCombobox()
        {
            // Each asset type gets ID 0. The text column is named after ColumnAssetTypeName so
            // that it matches the combo's Tag and is column 1 for AddComboItemToDisplay.
            var dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add(ColumnAssetTypeName, typeof(string));

            _cbAssetTypeSource.ForEach(x => dt.Rows.Add(0, x));

            cboAssetType.DataSource = dt;
            cboAssetType.DisplayMember = ColumnAssetTypeName;
        }
    }
}
