/*
 * Registers a new network card through the web service and then shows its ports in the components
 * worksheet. On load the form reads the parent asset, material and cabinet lookup lists and
 * records how many rows the sheet's table already has. Choosing a parent asset fills cabinet and
 * location from that asset's row, while a blank parent asset unlocks the cabinet, whose own row
 * then fills the location. On Add the form validates, sends the card as one XML row, fetches the
 * new card's ports, merges them into the sheet tracker's source table, reformats the sheet and
 * selects the added rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Networks.Forms
{
    public partial class frmNetworkDevices : Form
    {
        /// <summary>
        /// Separate views over the lookup tables, so setting RowFilter to find one asset or cabinet
        /// never changes the lists bound to the combo boxes.
        /// </summary>
        private DataView _dvParentAsset;
        private DataView _dvCabinet;

        /// <summary>
        /// Location filter in force when the form opened; compared with the card's location to
        /// decide whether its ports belong on the sheet.
        /// </summary>
        private string _location;
        /// <summary>
        /// Worksheet row number of the table's header row, read after the sheet is reformatted.
        /// </summary>
        private int _rowOffSet;
        /// <summary>
        /// Table row count taken at load, before any ports are merged; the first new row sits just
        /// after these rows.
        /// </summary>
        private int _rangeRowCount;

        public frmNetworkDevices()
        {
            InitializeComponent();
        }

        private void frmNetworkDevices_Load(object sender, EventArgs e)
        {
            frmDataLoadLogo frmLoadData = new frmDataLoadLogo();
            try
            {
                // Kept hidden while the loading logo shows and the lookups are fetched, then shown
                // once the combos are bound.
                Visible = false;

                frmLoadData.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);

                _rangeRowCount = Globals.Sheet9.ListObjects[1].ListRows.Count;

                _location = Globals.ThisWorkbook.DataManagerController.strLocationFilter;

                // Cabinet and location start locked; only a blank parent asset choice unlocks
                // them.
                cboCabinet.Enabled = false;
                txtLocation.Enabled = false;

                SetLookUpData();

                Visible = true;
            }
            catch (Exception ex)
            {
                // Any load failure reports its message and closes the form; the finally block
                // still removes the loading logo.
                MessageBox.Show(string.Format("Unable to load the 'Add Network Card' form." +
                                              "\n\n{0}", ex.Message),
                                "Error loading form",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                Close();
            }
            finally
            {
                frmLoadData.CloseModal();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Clears the red markers from an earlier attempt first, so only the field failing now
            // is flagged.
            ResetFields();
            if (IsValidate())
            {
                AddNetWorkCard();
            }
        }

        private void cboPAsset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The blank first row has a null id whose string is empty, so it takes the
                // manual-entry branch; a null SelectedValue throws on ToString and the catch gives
                // the same state.
                if (cboPAsset.SelectedValue.ToString().Trim().Length > 0)
                {
                    // Narrows the private view to the chosen asset, so row 0 is its row; no match
                    // makes the indexer throw and lands in the catch.
                    string sFilter = string.Format("AssetID = {0}", cboPAsset.SelectedValue);
                    _dvParentAsset.RowFilter = sFilter;
                    // Setting Text on a drop-down list selects the matching cabinet and can raise
                    // cboCabinet_SelectedIndexChanged, so the location line runs after it and sets
                    // the final value.
                    cboCabinet.Text = _dvParentAsset[0]["Cabinet"].ToString();
                    txtLocation.Text = _dvParentAsset[0]["LocationGroupName"].ToString();
                    cboCabinet.Enabled = false;
                    txtLocation.Enabled = false;
                }
                else
                {
                    cboCabinet.Enabled = true;
                    txtLocation.Enabled = true;
                    cboCabinet.SelectedIndex = -1;
                    txtLocation.Text = string.Empty;
                }
            }
            catch (Exception)
            {
                cboCabinet.Enabled = true;
                txtLocation.Enabled = true;
                cboCabinet.SelectedIndex = -1;
                txtLocation.Text = string.Empty;
            }
        }

        private void cboCabinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The blank first cabinet row gives an empty string here, which clears the
                // location and unlocks it.
                if (cboCabinet.SelectedValue.ToString().Trim().Length > 0)
                {
                    string sFilter = string.Format("CabinetID = {0}", cboCabinet.SelectedValue);
                    _dvCabinet.RowFilter = sFilter;
                    // Location comes from the cabinet row's "Location Group" column and is locked,
                    // while the cabinet stays selectable.
                    txtLocation.Text = _dvCabinet[0]["Location Group"].ToString();
                    txtLocation.Enabled = false;
                }
                else
                {
                    cboCabinet.Enabled = true;
                    txtLocation.Enabled = true;
                    cboCabinet.SelectedIndex = -1;
                    txtLocation.Text = string.Empty;
                }
            }
            catch (Exception)
            {
                cboCabinet.Enabled = true;
                txtLocation.Enabled = true;
                cboCabinet.SelectedIndex = -1;
                txtLocation.Text = string.Empty;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// SetLookUpData - Sets the Parent Asset, Network Material and Cabinet cboBox values
        /// </summary>
        private void SetLookUpData()
        {
            try
            {
                // One service connection serves all three lookups.
                Service dataService = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.F15);

                // Parent Asset
                DataSet ds = Helper.ReturnDsFromString(dataService.GetData("LookUpNetworkCardParentAsset", 0, 0, 0));
                // A blank row at index 0 makes the list start empty; its empty display text is
                // what IsValidate rejects.
                DataRow dr = ds.Tables[0].NewRow();
                ds.Tables[0].Rows.InsertAt(dr, 0);
                _dvParentAsset = new DataView(ds.Tables[0]);
                cboPAsset.DataSource = ds.Tables[0];
                cboPAsset.DisplayMember = ds.Tables[0].Columns[1].ColumnName;
                cboPAsset.ValueMember = ds.Tables[0].Columns[0].ColumnName;

                // Network Material
                ds = Helper.ReturnDsFromString(dataService.GetData("LookUpNetworkCardMaterial", 0, 0, 0));
                // No blank row here, so the first material is selected by default and its text is
                // what gets sent.
                cboNetworkMaterial.DataSource = ds.Tables[0];
                cboNetworkMaterial.DisplayMember = ds.Tables[0].Columns[1].ColumnName;
                // Both members use the name column; AddNetWorkCard sends cboNetworkMaterial.Text
                // rather than the value.
                cboNetworkMaterial.ValueMember = ds.Tables[0].Columns[1].ColumnName;


                // Cabinet
                ds = Helper.ReturnDsFromString(dataService.GetData("Cabinet", 0, 0, 0));
                // Cabinet also gets a blank first row, so an empty choice is sent as null.
                dr = ds.Tables[0].NewRow();
                ds.Tables[0].Rows.InsertAt(dr, 0);
                _dvCabinet = new DataView(ds.Tables[0]);
                cboCabinet.DataSource = ds.Tables[0];
                cboCabinet.DisplayMember = ds.Tables[0].Columns[1].ColumnName;
                cboCabinet.ValueMember = ds.Tables[0].Columns[0].ColumnName;
            }
            catch (Exception ex)
            {
                // A failure here is written to the console and passed on to the load handler,
                // which reports it and closes the form.
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// AddNetWorkCard - Add a network card 
        /// </summary>
        private void AddNetWorkCard()
        {
            bool bErrors = false;
            bool bInserted = false;

            // The form hides while the card is created and is closed in the finally block whatever
            // the result.
            Hide();
           
            Globals.ThisWorkbook.Application.ScreenUpdating = true;

            Globals.ThisWorkbook.Application.ScreenUpdating = false;

            frmDataLoadLogo frmLoadData = new frmDataLoadLogo();

            try
            {
                Service dataService = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.F15);

                frmLoadData.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);

                // Get XML structure
                DataTable dt = new DataTable("NetworkCard");
                // Column names and order define the XML row sent to the service; newRow is filled
                // by index, so changing the order shifts every value.
                DataColumn col1 = new DataColumn("NetworkID", typeof(int));
                DataColumn col2 = new DataColumn("AssetName", typeof(string));
                DataColumn col3 = new DataColumn("Tag", typeof(string));
                DataColumn col4 = new DataColumn("Network Material", typeof(string));
                DataColumn col5 = new DataColumn("Cabinet", typeof(string));
                DataColumn col6 = new DataColumn("LowerCabinetUNumber", typeof(int));
                DataColumn col7 = new DataColumn("Purchase Price", typeof(decimal));
                DataColumn col8 = new DataColumn("Serial Number", typeof(string));
                DataColumn col9 = new DataColumn("Location Group", typeof(string));
                DataColumn col10 = new DataColumn("ParentAssetName", typeof(string));

                dt.Columns.Add(col1);
                dt.Columns.Add(col2);
                dt.Columns.Add(col3);
                dt.Columns.Add(col4);
                dt.Columns.Add(col5);
                dt.Columns.Add(col6);
                dt.Columns.Add(col7);
                dt.Columns.Add(col8);
                dt.Columns.Add(col9);
                dt.Columns.Add(col10);

                // Create a datarow and set the column values
                DataRow newRow = dt.NewRow();
                // NetworkID is 0 for a new card; empty tag, cabinet and serial are sent as null,
                // and an empty location as "World".
                newRow[0] = 0;
                newRow[1] = txtAssetName.Text;
                if (string.IsNullOrEmpty(txtTag.Text))
                    newRow[2] = DBNull.Value;
                else
                    newRow[2] = txtTag.Text;
                newRow[3] = cboNetworkMaterial.Text;
                if (string.IsNullOrEmpty(cboCabinet.Text))
                    newRow[4] = DBNull.Value;
                else
                    newRow[4] = cboCabinet.Text;
                // U-number and purchase price are not asked for and are always sent as null.
                newRow[5] = DBNull.Value;
                newRow[6] = DBNull.Value;
                if (string.IsNullOrEmpty(txtSerialNumber.Text))
                    newRow[7] = DBNull.Value;
                else
                    newRow[7] = txtSerialNumber.Text;
                if (string.IsNullOrEmpty(txtLocation.Text))
                    newRow[8] = "World";
                else
                    newRow[8] = txtLocation.Text;
                newRow[9] = cboPAsset.Text;

                // Add the row to the data table.
                dt.Rows.Add(newRow);

                // Write XML
                string returnXML = dataService.InsertData(Helper.WriteDataRowXML(newRow, null, null, null));
                bInserted = true;

                // If the form opened with a location filter other than empty or "World" and the
                // card's location differs, the method stops here: the card exists and the finally
                // block still reports success, but no ports are merged or selected.
                if (_location != txtLocation.Text && _location != string.Empty && _location != "World")
                    return;

                DataSet dsNId = Helper.ReturnDsFromString(returnXML);
                // The new card's id is read from column 1 of the first row of the insert response.
                int nId = Convert.ToInt32(dsNId.Tables[0].Rows[0][1]);

                dsNId = Helper.ReturnDsFromString(dataService.GetNetworkPortList(nId));

                // Get the Sheet's Components tracker and add the network to it.
                SheetTrackerItem cTracker = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(Globals.Sheet9.Name);
                DataTable dtComponents = cTracker.Source.Tables[0];
                // preserveChanges true keeps local edits in existing rows, and
                // MissingSchemaAction.Ignore drops port columns the sheet's table lacks.
                dtComponents.Merge(dsNId.Tables[0], true, MissingSchemaAction.Ignore);
                // Only the rows the merge just added are in Added state; accepting them marks them
                // Unchanged.
                DataRow[] view = dtComponents.Select(null, null, DataViewRowState.Added);
                foreach (var Row in view)
                    Row.AcceptChanges();

                DataManager.FormatSheet(cTracker);

                // Read after FormatSheet so it reflects the reformatted table.
                _rowOffSet = cTracker.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;

                // Row to select new card - cell B and M
                int startRow = _rangeRowCount + _rowOffSet + 1;
                int newNetWorkCardCount = Globals.Sheet9.ListObjects[1].ListRows.Count - _rangeRowCount;
                int endRow = _rangeRowCount + newNetWorkCardCount + _rowOffSet;
                string startCell = string.Format("B{0}:M{0}", startRow);
                string endCell = string.Format("B{0}:M{0}", endRow);

                Globals.Sheet9.Range[startCell, endCell].Activate();
                // Scrolls so the first new row is at the top of the window.
                Globals.ThisWorkbook.ThisApplication.ActiveWindow.ScrollRow = Globals.Sheet9.Range[startCell, endCell].Row;

            }
            catch
            {
                // bErrors stops the finally block from also reporting success.
                bErrors = true;
                Globals.ThisWorkbook.Application.ScreenUpdating = true;
                MessageBox.Show(bInserted
                    ? "The network card was created, but its ports could not be shown on the sheet. \n\nPlease refresh the sheet or contact support."
                    : "The network card was not created. \n\nPlease try again or contact support.", "Error creating network card", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            finally
            {
                // Runs on success, on the early return and on failure: restores screen updating,
                // removes the logo and closes the form.
                Globals.ThisWorkbook.Application.ScreenUpdating = true;
                if(frmLoadData != null)
                    frmLoadData.CloseModal();

                // Indicated only to indicate once the network is added, else notify there are errors
                if (!bErrors)
                MessageBox.Show("The network card has been successfully created.", "Card creation complete", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                Close();
            }

        }

        /// <summary>
        /// validate - Validated the controls 
        /// </summary>
        private bool IsValidate()
        {
            // Only parent asset and asset name are required; checks stop at the first failure,
            // turn its asterisk red and focus that control.
            if(string.IsNullOrEmpty(cboPAsset.Text))
            {
                
                lblValidate.Text = "Please select a parent asset name.";
                lblPAN.ForeColor = System.Drawing.Color.Red;
                lblValidate.Visible = true;
                cboPAsset.Focus();
                return false;
            }
            else if (string.IsNullOrEmpty(txtAssetName.Text))
            {
                lblValidate.Text = "Please enter an asset name.";
                lblAN.ForeColor = System.Drawing.Color.Red;
                lblValidate.Visible = true;
                txtAssetName.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// ResetFields - Reset label colours
        /// </summary>
        private void ResetFields()
        {
            lblAN.ForeColor = System.Drawing.Color.Black;
            lblPAN.ForeColor = System.Drawing.Color.Black;
            lblValidate.Visible = false;
        }
    }
}
