/*
 * Lets the user edit host-to-port mapping rows from an Excel actions pane. The rows live in the
 * first table of a sheet tracker item's data set, which is bound to a list object on the
 * worksheet. The host, IP address, network card, port and operational-status combos read the data
 * row under the active cell and write each committed value back into that same row. The IP, card
 * and port lists are fetched from a web service when their drop-down opens, and each depends on
 * the host or card chosen above it. StiSourceDataChanged turns the Synchronize button on and
 * highlights it whenever that first table has pending changes. It is called again after every load
 * and sync. Load must run before the other handlers, because it sets the web service and the combo
 * Tags that name the target columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Properties;


namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    using Excel = Microsoft.Office.Interop.Excel;
    /// <summary>
    /// User control to support Host-Port Association mapping.
    /// </summary>
    public partial class ucHostPortAssoc : UserControl, IPaginatedControl, IRefreshable
    {
        #region constants
        /// <summary>
        /// SheetName is the key for the tracker item and is passed to LoadData, Synchronise and the
        /// error export. EntityName is used only when no tracker item is available.
        /// </summary>
        private const string SheetName = "Maps~Host-Port";
        private const string EntityName = "HostPortMap";
        /// <summary>
        /// These are column names in the source table. Each combo's Tag holds one, and
        /// UpdateWorksheetColumn and UpdateComboBoxText use it to read and write that column of the
        /// active row.
        /// </summary>
        private const string ColumnHostName = "Host Name";
        private const string ColumnHostOperationalStatus = "Host Operational Status";
        private const string ColumnIPAddress = "IP Address (Usage)";
        private const string ColumnNetworkCardName = "Card Name";
        private const string ColumnNetworkPort = "Port Name";
        #endregion
        
        #region private variables
        /// <summary>
        /// The tracker item for SheetName. Its Source data set holds the worksheet rows in
        /// Tables[0], and its SourceDataChanged event drives the Synchronize button. It can remain
        /// null if the controller cannot create one.
        /// </summary>
        private SheetTrackerItem _sti;
        /// <summary>
        /// The web service client created in Load. Every lookup query goes through it, so the
        /// lookup loaders depend on Load having run.
        /// </summary>
        private Service _service;
        #endregion

        #region Constructors
        public ucHostPortAssoc()
        {
            InitializeComponent();
            // Reuses the tracker item already registered for this sheet. Otherwise it creates one
            // and registers it, but only when creation returns an item.
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(SheetName);
                if (_sti != null) Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }
            // The host combo is initialised with the tracker's entity name, falling back to
            // EntityName when no tracker item exists.
            cboHostName.InitializeData(Globals.ThisWorkbook.Credentials, ApplicationId.SourceProvider, "HostName", _sti != null ? _sti.EntityName : EntityName, CustomComboType.Entity);
        }

        #endregion

        #region private methods

        private void ucHostPortAssoc_Load(object sender, EventArgs e)
        {
            // The Tags must be set first, because every handler and UpdateComboBoxText reads them
            // with Tag.ToString().
            cboHostName.Tag = ColumnHostName;
            cboIPAddress.Tag = ColumnIPAddress;
            cboNetworkCardName.Tag = ColumnNetworkCardName;
            cboNetworkPort.Tag = ColumnNetworkPort;
            cboHostAO.Tag = ColumnHostOperationalStatus;
            _service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.SourceProvider);
            if (_sti != null)
            {
                // Removing the handler before adding it keeps exactly one subscription, however
                // many times this code runs.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                _sti.SourceDataChanged += StiSourceDataChanged;
                // Called directly with null arguments so the button reflects the current pending
                // changes straight away.
                StiSourceDataChanged(null, null);
                PopulateLookups();
            }
            // This returns at once when there is no tracker item or no source data set.
            SetLookUpText(_sti);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        /// <summary>
        /// Resolves the tracker item the same way the constructor does, so the filter dialog always
        /// receives an item. The using block disposes the modal dialog once it closes.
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

            using (frmFilter filter = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, false, ApplicationId.SourceProvider))
            {
                filter.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            bool ok = true;
            // An enabled Synchronize button means changes are still pending. The confirmation
            // defaults to No, so loading over them needs an explicit Yes.
            if (btnSync.Enabled)
            {
                ok = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, @"Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!ok)
            {
                return;
            }

            // The load manager is disabled while the page loads, so its controls cannot start a
            // second load.
            ucLoadManager.Enabled = false;

            // The page the controller reports as loaded is handed back to the load manager through
            // the event arguments.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(SheetName, EntityName, e.PageSize, e.Page, e.RefreshLookups);
            if (_sti != null)
            {
                // Loading may replace the source data, so the handler is re-attached, the button
                // state recomputed and the host list and combo text refreshed.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                _sti.SourceDataChanged += StiSourceDataChanged;
                StiSourceDataChanged(null, null);
                PopulateLookups();
            }

            SetLookUpText(_sti);
            
            ucLoadManager.Enabled = true;
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached while Synchronise runs and the button is disabled first.
                // The state is recomputed once afterwards, on success and on failure.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(SheetName);
                StiSourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // A sync failure goes into the error list, which is then shown; the button state
                // is still recalculated.
                AddError(ex.Message);
                ShowErrors();
                StiSourceDataChanged(null, null);
            }
            finally
            {
                // Re-attaching in finally keeps the subscription even when Synchronise throws.
                _sti.SourceDataChanged += StiSourceDataChanged;
            }
        }

        private void cboHostName_DropDown(object sender, EventArgs e)
        {
            // Check if we have already done this work
            if (cboHostName.DataSource != null)
            {
                return;
            }

            // Binding a new DataSource can change the text shown, so the row's stored host name is
            // restored afterwards.
            GetHosts();
            // Get the prior value for the cascaded lookups.
            UpdateComboBoxText(cboHostName, cboHostName.Tag.ToString());
        }

        private void cboIPAddress_DropDown(object sender, EventArgs e)
        {
            // A selected host with a positive ID is queried by that ID. Otherwise the typed host
            // text is sent with ID 0. For example, a SelectedValue of "12" calls
            // GetHostIPAddresses(12, ""), while typed "srv-a" with no selection calls (0,
            // "srv-a"). This list is reloaded on every drop-down.
            if (cboHostName.SelectedValue != null && int.Parse(cboHostName.SelectedValue.ToString()) > 0)
            {
                GetHostIPAddresses(int.Parse(cboHostName.SelectedValue.ToString()), string.Empty);
            }
            else
            {
                GetHostIPAddresses(0, cboHostName.Text);
            }

            // Get the prior value for the cascaded lookups.
            UpdateComboBoxText(cboIPAddress, cboIPAddress.Tag.ToString());
        }

        private void cboNetworkCardName_DropDown(object sender, EventArgs e)
        {
            // Uses the same ID-or-name choice as the IP list, but both values go to a single
            // service call.
            if (cboHostName.SelectedValue != null && int.Parse(cboHostName.SelectedValue.ToString()) > 0)
            {
                GetNetworkCards(int.Parse(cboHostName.SelectedValue.ToString()), string.Empty);
            }
            else
            {
                GetNetworkCards(0, cboHostName.Text);
            }

            // Get the prior value for the cascaded lookups.
            UpdateComboBoxText(cboNetworkCardName, cboNetworkCardName.Tag.ToString());
        }

        private void cboNetworkPort_DropDown(object sender, EventArgs e)
        {
            // Ports depend on the selected card's ID. If the card list was never loaded, it is
            // loaded and its text restored first, so SelectedValue can resolve to the row's card.
            if (cboNetworkCardName.DataSource == null)
            {
                if (cboHostName.SelectedValue != null && int.Parse(cboHostName.SelectedValue.ToString()) > 0)
                {
                    GetNetworkCards(int.Parse(cboHostName.SelectedValue.ToString()), string.Empty);
                }
                else
                {
                    GetNetworkCards(0, cboHostName.Text);
                }

                // Get the prior value for the cascaded lookups.
                UpdateComboBoxText(cboNetworkCardName, cboNetworkCardName.Tag.ToString());
            }

            // Without a selected card there is nothing to query, and the port list stays as it is.
            if (cboNetworkCardName.SelectedValue == null)
            {
                return;
            }

            GetNetworkPorts(int.Parse(cboNetworkCardName.SelectedValue.ToString()));
            UpdateComboBoxText(cboNetworkPort, cboNetworkPort.Tag.ToString());
        }

        /// <summary>
        /// This is wired to TextChanged, so it runs on every text change of the host combo, not
        /// only when a selection is committed.
        /// </summary>
        private void cboHostName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // While a DataTable is being bound before DisplayMember is set, the text can briefly
            // show the row-view type name. That value must not reach the worksheet.
            if (cboHostName.Text.Equals("System.Data.DataRowView"))
            {
                return;
            }

            // Empty host text is not written here, so the host column keeps its previous value.
            if (!string.IsNullOrEmpty(cboHostName.Text))
            {
                UpdateWorksheetColumn(cboHostName.Tag.ToString(), cboHostName.Text);
            }

            // Clearing the dependent lists forces them to reload for the new host on their next
            // drop-down.
            cboIPAddress.DataSource = null;
            cboIPAddress.Items.Clear();
            cboNetworkCardName.DataSource = null;
            cboNetworkCardName.Items.Clear();

            cboIPAddress.Enabled = cboHostName.Text != string.Empty;

            cboNetworkCardName.Enabled = cboHostName.Text != string.Empty;

            cboNetworkPort.Enabled = cboNetworkCardName.Text != string.Empty && cboHostName.Text != string.Empty;

            // Re-commits any text the dependent combos still show into the current row, and clears
            // the port list so it matches the new host.
            if (cboHostName.SelectedValue != null || !string.IsNullOrEmpty(cboHostName.Text))
            {
                if (!string.IsNullOrEmpty(cboIPAddress.Text))
                {
                    cboIPAddress_SelectionChangeCommitted(cboIPAddress, e);
                }

                if (!string.IsNullOrEmpty(cboNetworkCardName.Text))
                {
                    cboNetworkCardName_SelectionChangeCommitted(cboNetworkCardName, e);
                }

                cboNetworkPort.DataSource = null;
                cboNetworkPort.Items.Clear();
                cboNetworkPort.Enabled = cboNetworkCardName.Text != string.Empty && cboHostName.Text != string.Empty;

                if (!string.IsNullOrEmpty(cboNetworkPort.Text))
                {
                    cboNetworkPort_SelectionChangeCommitted(cboNetworkPort, e);
                }
            }
        }

        private void cboIPAddress_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Writes whatever the combo shows. Empty text becomes DBNull in WriteDatarowValue.
            UpdateWorksheetColumn(cboIPAddress.Tag.ToString(), cboIPAddress.Text);
        }

        private void cboNetworkCardName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A new card invalidates the port list, so it is cleared. The port combo's current
            // text is then written, so the port column follows the card change.
            UpdateWorksheetColumn(cboNetworkCardName.Tag.ToString(), cboNetworkCardName.Text);

            cboNetworkPort.DataSource = null;
            cboNetworkPort.Items.Clear();
            cboNetworkPort.Enabled = cboNetworkCardName.Text != string.Empty && cboHostName.Text != string.Empty;
            cboNetworkPort_SelectionChangeCommitted(cboNetworkPort, e);
        }

        private void cboNetworkPort_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboNetworkPort.Tag.ToString(), cboNetworkPort.Text);
        }

        private void cboHostAO_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboHostAO.Tag.ToString(), cboHostAO.Text);
        }


        internal void StiSourceDataChanged(object sender, EventArgs e)
        {
            // Can run before a tracker item was found, so it looks one up by sheet name.
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            }

            if (_sti.Source != null)
            {
                // GetChanges is non-null when the first table has added, modified or deleted rows.
                // That is the only condition that enables Synchronize. When Source is null, the
                // button is left as it was.
                if (_sti.Source.Tables[0].GetChanges() != null)
                {
                    btnSync.BackColor = Color.LightGreen;
                    btnSync.ForeColor = Color.Blue;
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

            // Repaints at once rather than waiting for the next paint message.
            btnSync.Refresh();
        }

        private void PopulateLookups()
        {
            // Only hosts are fetched up front. The other lists are loaded on demand when their
            // drop-downs open.
            GetHosts();
        }

        private void GetHosts()
        {
            // Need to determine how much data to return
            string result = _service.GetAvailableHostsWithFilter(null, null, UserSettings.DefaultLookUpSize + 1, 0);

            // A null response leaves any existing host binding as it is.
            if (result == null)
            {
                return;
            }

            DataTable dt = Helper.ReturnDsFromString(result).Tables["Hosts"];

            // DataSource is set before DisplayMember, which is when the row-view text guarded
            // against in cboHostName_SelectionChangeCommitted can appear.
            cboHostName.DataSource = dt;
            cboHostName.DisplayMember = "HostName";
            cboHostName.ValueMember = "ID";
        }

        private void GetHostIPAddresses(int hostID, string hostName = "")
        {
            XmlNode result = null;

            // The call is chosen by whether a host name was passed. A non-empty name always wins,
            // and hostID is then ignored.
            if (string.IsNullOrEmpty(hostName))
            {
                result = _service.GetIPAddressesByHost(hostID);
            }
            else
            {
                result = _service.GetIPAddressesByHostName(hostName);
            }

            // A null response unbinds the list and returns without changing the combo's Enabled
            // state.
            if (result == null)
            {
                cboIPAddress.DataSource = null;
                return;
            }

            DataTable dt = Helper.ReturnDsFromString(result.OuterXml).Tables["IPAddresses"];

            if (dt != null)
            {
                // Add in a blank option for carrying back empty lookup value
                DataRow dr = dt.NewRow();
                // The blank row gets ID 0 and index 0, so choosing it writes an empty value, which
                // WriteDatarowValue stores as DBNull. If the result has no "IPAddresses" table, dt
                // is null and the combo is unbound but still enabled.
                dr["ID"] = 0;
                dr["IPAddress"] = string.Empty;
                dt.Rows.InsertAt(dr, 0);
            }

            cboIPAddress.DataSource = dt;
            cboIPAddress.DisplayMember = "IPAddress";
            cboIPAddress.ValueMember = "ID";
            cboIPAddress.Enabled = true;
        }

        private void GetNetworkCards(int hostID, string hostName = "")
        {
            XmlNode result = null;

            // A single call receives both the ID and the name, so the service decides which one
            // applies.
            result = _service.GetNetworkCardsByHost(hostID, hostName);

            if (result == null)
            {
                cboNetworkCardName.DataSource = null;
                return;
            }

            DataTable dt = Helper.ReturnDsFromString(result.OuterXml).Tables["NetworkCards"];

            if (dt != null)
            {
                // Add in a blank option for carrying back empty lookup value
                DataRow dr = dt.NewRow();
                dr["ID"] = 0;
                dr["NetworkCardName"] = string.Empty;
                dt.Rows.InsertAt(dr, 0);
            }

            cboNetworkCardName.DataSource = dt;
            cboNetworkCardName.DisplayMember = "NetworkCardName";
            cboNetworkCardName.ValueMember = "ID";
            cboNetworkCardName.Enabled = true;
        }

        private void GetNetworkPorts(int assetID)
        {
            XmlNode result = _service.GetNetworkPortsByAsset(assetID);

            // Unlike the IP and card loaders, a null response keeps the current port binding.
            if (result == null)
            {
                return;
            }

            DataTable dt = Helper.ReturnDsFromString(result.OuterXml).Tables["NetworkPorts"];

            if (dt != null)
            {
                // Add in a blank option for carrying back empty lookup value
                DataRow dr = dt.NewRow();
                dr["ID"] = 0;
                dr["NetworkPortName"] = string.Empty;
                dt.Rows.InsertAt(dr, 0);
            }

            cboNetworkPort.DataSource = dt;
            cboNetworkPort.DisplayMember = "NetworkPortName";
            cboNetworkPort.ValueMember = "ID";
            cboNetworkPort.Enabled = true;
        }

        /// <summary>
        /// Maps the active cell's worksheet row to a row of Tables[0]. It uses the first list
        /// object on the active sheet; Excel collections are 1-based.
        /// </summary>
        private void UpdateWorksheetColumn(string columnName, object value)
        {
            var worksheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            var selectedRow = worksheet.Application.ActiveCell.Row;

            // Rows more than one past the list object's range are ignored. The row just below it
            // is still accepted, so a new entry can be started there.
            if (selectedRow > worksheet.ListObjects[1].Range.Rows.Count + 1)
            {
                return;
            }

            DataSet ds = _sti.Source;
            DataRow dr;
            try
            {
                // The data row index is the sheet row minus the header row minus one. With the
                // header on row 1 and the active cell on row 5, this is Rows[3]. An index beyond
                // the table throws and falls through to the new-row path.
                dr = ds.Tables[0].Rows[selectedRow - worksheet.ListObjects[1].HeaderRowRange.Row - 1];
            }
            catch (IndexOutOfRangeException)
            {
                dr = ds.Tables[0].NewRow();

                // adding a new row
                if (_sti.BoundListObject != null && worksheet.ListObjects[1].ListRows.Count - 1 == ds.Tables[0].Rows.Count)
                {
                    var index = 0;
                    foreach (Microsoft.Office.Interop.Excel.Range item in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                    {
                        if (item.Value2 != null)
                        {
                            dr[index] = item.Value2;
                        }

                        index++;
                    }
                }

                // Adding the row to the table makes it an added row, which GetChanges then reports
                // and which enables Synchronize.
                ds.Tables[0].Rows.Add(dr);
            }

            WriteDatarowValue(dr, columnName, value);
        }

        private static void WriteDatarowValue(DataRow dr, string columnName, object value)
        {
            // The row-view placeholder text is ignored here as well.
            if (value.ToString() == "System.Data.DataRowView")
            {
                return;
            }

            // Read-only columns are unlocked just long enough for the write and then locked again.
            // Empty text is stored as DBNull rather than as an empty string.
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

            // A first column left empty is set to 0, so a new row never carries an empty value in
            // that column.
            if (string.IsNullOrEmpty(dr[0].ToString()))
            {
                dr[0] = 0;
            }
        }
        #endregion

        #region IRefreshable Members

        /// <summary>
        /// AddError only appends a message; ShowErrors must be called to make the list and its
        /// group visible.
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
            // ClearErrors empties the list and hides both the list and its group again.
            lstErrors.Items.Clear();
            lstErrors.Visible = false;
            grpErrors.Visible = false;
        }

        public void SetLookUpText(SheetTrackerItem sti)
        {
            // With no tracker item or no source data set, the combos are left as they are.
            if (sti == null || sti.Source == null)
            {
                return;
            }

            UpdateComboBoxText(cboHostName, cboHostName.Tag.ToString());
            UpdateComboBoxText(cboIPAddress, cboIPAddress.Tag.ToString());
            UpdateComboBoxText(cboNetworkCardName, cboNetworkCardName.Tag.ToString());
            UpdateComboBoxText(cboNetworkPort, cboNetworkPort.Tag.ToString());
            UpdateComboBoxText(cboHostAO, cboHostAO.Tag.ToString());

            // EnableLookUp runs last, so its rules override the Enabled values set by
            // UpdateComboBoxText.
            EnableLookUp();
        }

        private void UpdateComboBoxText(ComboBox cbo, string columnName)
        {
            var worksheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            if (worksheet.Application.ActiveCell == null)
            {
                return;
            }

            if (cbo is CustomComboBox)
            {
                // Only the host combo is a CustomComboBox here. Its TextChanged handler is
                // detached so that setting the text programmatically does not write back to the
                // worksheet; it is re-attached at the end.
                cbo.TextChanged -= cboHostName_SelectionChangeCommitted;
            }

            // rowIndex is 1-based within the data. With the header on row 3 and the active cell on
            // row 7, rowIndex is 4, which reads Rows[3].
            var rowIndex = worksheet.Application.ActiveCell.Row - _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;
            if (rowIndex > 0 && rowIndex <= _sti.Source.Tables[0].Rows.Count)
            {
                var rowValue = _sti.Source.Tables[0].Rows[rowIndex - 1][columnName].ToString();
                cbo.Text = rowValue;

                // If the text does not take, for example a drop-down list whose items lack the
                // value, the value is added. A bound table gets a placeholder row, and an unbound
                // combo is reduced to that single item.
                if (cbo.Text != rowValue)
                {
                    // Value must not be in list so add it
                    if (cbo.DataSource != null)
                    {
                        AddComboItemToDisplay((DataTable)cbo.DataSource, rowValue);
                    }
                    else
                    {
                        cbo.Items.Clear();
                        cbo.Items.Add(rowValue);
                    }

                    cbo.Text = rowValue;
                }

                cbo.Enabled = true;
            }
            else if (rowIndex > 0 && rowIndex <= _sti.Source.Tables[0].Rows.Count + 1)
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

            if (cbo is CustomComboBox)
            {
                cbo.TextChanged += cboHostName_SelectionChangeCommitted;
            }
        }

        /// <summary>
        /// Assumes column 0 holds the ID and column 1 the display text. The value is inserted at
        /// the top with ID 0.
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
            // Host and status are always enabled here. IP and card need host text, and the port
            // also needs card text.
            cboHostName.Enabled = true;
            cboIPAddress.Enabled = cboHostName.Text != string.Empty;
            cboNetworkCardName.Enabled = cboHostName.Text != string.Empty;
            cboNetworkPort.Enabled = cboNetworkCardName.Text != string.Empty && cboHostName.Text != string.Empty;

            cboHostAO.Enabled = cboHostName.Enabled;
        }

        public void DisableLookup()
        {
            cboHostName.Enabled = false;
            cboIPAddress.Enabled = false;
            cboNetworkCardName.Enabled = false;
            cboNetworkPort.Enabled = false;

            cboHostAO.Enabled = false;
        }

        public void RefreshApplication()
        {
            // Re-activating the active cell and marking it dirty makes Excel recalculate it.
            var worksheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            var activeCell = worksheet.Application.ActiveCell;
            activeCell.Activate();
            activeCell.Dirty();
        }
        #endregion

        #region IPaginatedControl Members

        /// <summary>
        /// Paging state lives in the load manager. These properties only pass the value through.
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

        public void UpdateRefreshLookups()
        {
            // When the source holds at most one table, the load manager's refresh-lookups option
            // is turned off.
            if (_sti.Source.Tables.Count <= 1)
            {
                ucLoadManager.DisableRefreshLookups();
            }
        }
        #endregion

        #region context menu
        private void lstErrors_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click opens the menu at the cursor's screen position, and any other button
            // hides it.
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
            // Exports every entry in the error list. Cast<string> requires all items to be
            // strings, which holds while AddError is the only way entries are added.
            ExportErrorHelper.ExportErrors(e.ClickedItem.Text, SheetName, lstErrors.Items.Cast<string>());
        }
        #endregion
    }
}
