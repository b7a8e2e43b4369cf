/*
 * Builds a "Lookup" group box of cascading combo boxes for one worksheet, reading the field list
 * from the embedded FieldStatus.xml resource, and keeps those boxes in step with the source
 * DataSet row under the active Excel row. On Load, CreateLookUps creates a label and a combo per
 * configured field and links children to parents through CascadeParent; BindData then binds root
 * combos to tables in the sheet tracker item's LookUpDataSource and SetLookUpText copies the
 * active row's values into every combo. Picking a value writes it back into the DataRow and blanks
 * the direct child, whose list is fetched from DataManagerController only when its dropdown opens.
 * Event handlers are detached around every programmatic change so filling a combo does not write
 * back into the row.
 */
using Velrilix.Caltalia.Integration.Excel.Networks;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public partial class ucLookUp : UserControl, IRefreshable
    {
        #region Variables

        /// <summary>
        /// Value UsePortLocation takes when a field's UsePortLocation attribute is "Front";
        /// GetDtCascade callers turn it into the internal-port flag.
        /// </summary>
        private const int NetworkPortLocationFront = 1;

        /// <summary>
        /// Attribute text compared against the UsePortLocation XML attribute to select location 1.
        /// </summary>
        private const string sNetworkPortLocationFront = "Front";

        /// <summary>
        /// Sheet name set by the sheet-specific constructors; it picks the XML section, the tracker
        /// item and every sheet-specific column name below.
        /// </summary>
        private readonly string _sheetName;

        /// <summary>
        /// Tracker item holding the Source DataSet and LookUpDataSource; may be null after the name
        /// constructor, in which case BindData looks it up again.
        /// </summary>
        private SheetTrackerItem _sti;

        /// <summary>
        /// Created only for the port-mapping and service-provider panes; when it is null
        /// cbo_DropDown always queries, when present it queries only while checked.
        /// </summary>
        private CheckBox chkInteractive;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Designer constructor; no sheet is attached, so _sheetName and _sti stay null.
        /// </summary>
        public ucLookUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the tracker item by name; the result may be null if the tracker has no item for
        /// this sheet.
        /// </summary>
        public ucLookUp(string SheetName)
        {
            InitializeComponent();
            _sheetName = SheetName;
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
        }

        /// <summary>
        /// Takes the item directly; sti must be non-null because its SheetName is read at once.
        /// </summary>
        public ucLookUp(SheetTrackerItem sti)
        {
            InitializeComponent();
            _sti = sti;
            _sheetName = sti.SheetName;
        }

        #endregion

        #region User Control Events

        private void ucLookUp_Load(object sender, EventArgs e)
        {
            // The name test against the first actions-pane control ignores case (third argument
            // true).
            bool isServiceProvider = string.Compare(Globals.ThisWorkbook.ActionsPane.Controls[0].Name, "ucServiceProvider", true) == 0;
            if ((string.Compare(Globals.ThisWorkbook.ActionsPane.Controls[0].Name, "ucCreateNetworkCardAndMapPort", true) == 0 ||
                string.Compare(Globals.ThisWorkbook.ActionsPane.Controls[0].Name, "ucPatchPortMapping", true) == 0 ||
                string.Compare(Globals.ThisWorkbook.ActionsPane.Controls[0].Name, "ucCablePortMapping", true) == 0 ||
                string.Compare(Globals.ThisWorkbook.ActionsPane.Controls[0].Name, "ucMixedPortMapping", true) == 0 ||
                string.Compare(Globals.ThisWorkbook.ActionsPane.Controls[0].Name, "ucNetworkCardPortMapping", true) == 0) || isServiceProvider)
            {
                // Only these panes get the interactive checkbox; it sits at Top 20, and
                // CreateLookUps(true) shifts the combos down so they do not overlap it.
                chkInteractive = new CheckBox();
                chkInteractive.Text = "Enable Interactive Mode";
                chkInteractive.AutoSize = true;
                Controls.Add(chkInteractive);
                chkInteractive.Top = 20;
                // The service-provider pane uses a 13-pixel left margin, the others 8.
                chkInteractive.Left = isServiceProvider ? 13 : 8;
                chkInteractive.CheckedChanged += chkInteractive_CheckedChanged;
                CreateLookUps(true);
            }
            else
                CreateLookUps();
            // Binding must follow CreateLookUps, because BindData works on the group box that call
            // adds.
            BindData();
        }

        private void cboLookUp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works on the active sheet rather than _sheetName, so the tracker item is looked up
            // again by the worksheet's name.
            var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            // Ignores rows more than one past the table; with a table at row 1 spanning 11 rows,
            // active row 13 gives 12 > 12, false, and continues, while row 14 gives 13 > 12 and
            // returns.
            if (Globals.ThisWorkbook.DataManagerController.ActiveRow - 1 >
                ws.ListObjects[1].Range.Rows.Count + 1)
            {
                return;
            }
            //==================================================
            // Add row to Source Dataset bound to the Listobject
            // ==================================================
            DataSet ds = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(ws.Name).Source;
            DataRow dr;
            try
            {
                // CurrentRows excludes deleted rows, so array positions match the visible data
                // rows of the list object.
                var drs = ds.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                // Offset of the active row below the header; header at row 5 and active row 7 give
                // index 1, the second data row.
                int dsrow = Globals.ThisWorkbook.DataManagerController.ActiveRow - ws.ListObjects[1].HeaderRowRange.Row - 1;
                // An index past the end throws IndexOutOfRangeException, which is the signal to
                // append a new row instead.
                dr = drs[dsrow];
            }
            catch (IndexOutOfRangeException)
            {
                // Starts a new row for the sheet's insert row, then fills it from the worksheet
                // before appending it.
                dr = ds.Tables[0].NewRow();
                // Copies only when the list object has exactly one more row than the table,
                // meaning its last row has not reached the DataSet yet.
                if (_sti.BoundListObject != null)
                    if (ws.ListObjects[1].ListRows.Count - 1 == ds.Tables[0].Rows.Count)
                    {
                        int dsCol = 0;
                        // Cells are copied by position, so the list object's columns must line up
                        // with the DataTable's columns; empty cells stay at their defaults.
                        foreach (Range c in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                        {
                            if (c.Value2 != null)
                            {
                                dr[dsCol] = c.Value2;
                            }
                            dsCol++;
                        }
                    }
                // The row is appended only in this path; existing rows are edited in place.
                ds.Tables[0].Rows.Add(dr);
            }
            //=================================================

            var cbo = (CascadeComboBox)sender;
            // WriteDatarowValue stores an empty text as DBNull.
            WriteDatarowValue(dr, cbo.BoundColumn, cbo.Text);
            // Only the direct child is cleared here; its own child is not touched until it is
            // picked or rebound.
            if (cbo.CascadedComboBox != null)
            {
                // Detaches DropDown so clearing the child does not start a query, and reattaches
                // it at the end.
                cbo.CascadedComboBox.DropDown -= cbo_DropDown;
                cbo.CascadedComboBox.DataSource = null;
                // Blanks the child's column, since the old child value no longer matches the new
                // parent.
                WriteDatarowValue(dr, ((CascadeComboBox)cbo.CascadedComboBox).BoundColumn, string.Empty);
                // The child stays disabled while the parent text is blank.
                cbo.CascadedComboBox.Enabled = cbo.Text.Trim() != string.Empty;
                cbo.CascadedComboBox.DropDown += cbo_DropDown;
            }
        }

        private void cbo_DropDown(object sender, EventArgs e)
        {
            // An unchecked interactive box leaves the current list in place with no query.
            if (chkInteractive != null && !chkInteractive.Checked)
                return;

            var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            SheetTrackerItem sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(ws.Name);

            var cbo = (CascadeComboBox)sender;
            string Value = cbo.Text;

            // Root combos keep their static LookUpDataSource binding and are never requeried here.
            if (cbo.ParentComboBox == null)
                return;

            try
            {
                // Rebinding DataSource below raises SelectedIndexChanged; detaching it keeps that
                // from writing into the row, and finally reattaches it.
                cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;

                // Zero stays for each value no matching field or control supplies.
                int UsePortLocation = 0;
                int DeviceTypeID = 0; // All
                int MaterialType = 0;

                // The resource is read again on every dropdown opening.
                System.IO.Stream xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Networks.Config.FieldStatus.xml");
                var doc = new XPathDocument(xmlStream);
                xmlStream.Close();
                XPathNavigator nav = doc.CreateNavigator();

                XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(nav.NameTable);
                // Selects /FieldStatus/<normalized sheet name>/Field, the same section
                // CreateLookUps uses to build the combos.
                XPathNodeIterator nodeIterator = nav.Select(string.Format("/FieldStatus/{0}/Field",
                                                                                  Helper.GetNormalizedSheetName(sti.SheetName)));
                if (nodeIterator.Count > 0)
                {
                    while (nodeIterator.MoveNext())
                    {
                        string xmlBoundColumn = nodeIterator.Current.GetAttribute("Name", xmlnsManager.DefaultNamespace);
                        // Finds the Field whose Name, with spaces removed, equals the combo's
                        // Name, the naming CreateLookUps gives each combo.
                        if (!string.IsNullOrEmpty(xmlBoundColumn) && (xmlBoundColumn.Replace(" ", string.Empty) == cbo.Name))
                        {
                            // UsePortLocationField names another combo whose selected id becomes
                            // the port location.
                            string use_port_location_field = nodeIterator.Current.GetAttribute("UsePortLocationField", xmlnsManager.DefaultNamespace);
                            if (!string.IsNullOrEmpty(use_port_location_field))
                            {
                                string use_port_loc_field_name = use_port_location_field.Replace(" ", String.Empty);
                                var ctl = Controls.Find(use_port_loc_field_name, true).FirstOrDefault() as System.Windows.Forms.ComboBox;
                                if (ctl != null)
                                {
                                    // The id is read by matching the combo's text against column 1
                                    // of its items and taking column 0 of that item.
                                    DataRowView drv = ctl.Items.Cast<DataRowView>().FirstOrDefault(x => x.Row[1].ToString() == ctl.Text);
                                    // A missing match or a DBNull id aborts the query with a
                                    // message from the general catch.
                                    if (drv == null || drv[0] == DBNull.Value)
                                        throw new Exception("No port location has been specified.");
                                    else
                                        UsePortLocation = (int)(drv[0]);
                                }
                            }
                            else if (!string.IsNullOrEmpty(nodeIterator.Current.GetAttribute("UsePortLocation", xmlnsManager.DefaultNamespace)) && sNetworkPortLocationFront == nodeIterator.Current.GetAttribute("UsePortLocation", xmlnsManager.DefaultNamespace))
                            {
                                    // Without a field reference, a literal UsePortLocation of
                                    // "Front" selects location 1.
                                    UsePortLocation = NetworkPortLocationFront;
                            }
                            // Port type works the same way, except that a DBNull id means 0, all
                            // device types.
                            string use_port_type_field = nodeIterator.Current.GetAttribute("UsePortTypeField", xmlnsManager.DefaultNamespace);
                            if (!string.IsNullOrEmpty(use_port_type_field))
                            {
                                string use_port_type_field_name = use_port_type_field.Replace(" ", String.Empty);
                                var ctl = Controls.Find(use_port_type_field_name, true).FirstOrDefault() as System.Windows.Forms.ComboBox;

                                if (ctl != null)
                                {
                                    DataRowView drv = ctl.Items.Cast<DataRowView>().FirstOrDefault(x => x.Row[1].ToString() == ctl.Text);
                                    if (drv == null)
                                       throw new Exception("No port type has been specified.");
                                    else
                                        DeviceTypeID = drv[0] == DBNull.Value ? 0 : (int)drv[0];
                                }
                            }
                            // Material type never aborts: no match or DBNull gives 0.
                            string use_mat_type_field = nodeIterator.Current.GetAttribute("UseMaterialTypeField", xmlnsManager.DefaultNamespace);
                            if (!string.IsNullOrEmpty(use_mat_type_field))
                            {
                                string use_mat_type_field_name = use_mat_type_field.Replace(" ", String.Empty);
                                var ctl = Controls.Find(use_mat_type_field_name, true).FirstOrDefault() as System.Windows.Forms.ComboBox;
                                // A missing material-type combo leaves the loop at once, as the
                                // break below would.
                                if (ctl == null)
                                    break;
                                DataRowView drv = ctl.Items.Cast<DataRowView>().FirstOrDefault(x => x.Row[1].ToString() == ctl.Text);
                                MaterialType = drv == null ? 0 : (drv[0] == DBNull.Value ? 0 : (int)drv[0]);
                            }
                            // Only the first matching Field is used.
                            break;
                        }
                    }
                }

                DataTable dt = null;
                // Non-null only when the parent is a CustomComboBox, the asset- or panel-name
                // kind.
                var parentCBO = cbo.ParentComboBox as CustomComboBox;

                var drs = sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                // Same header-relative row index as in cboLookUp_SelectedIndexChanged; an index
                // past the end lands in the IndexOutOfRangeException catch.
                int dsrow = Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row - 1;
                bool isServiceProvider = _sheetName == "Service Provider";
                object selectedParentID;
                if (parentCBO != null)
                {
                    // When the parent has no selected value, the asset is identified from the
                    // row's own columns instead of by id.
                    selectedParentID = parentCBO.SelectedValue;
                    if (selectedParentID == null)
                    {
                        string operationalStatusColumn, assetNumberColumn, assetNameColumn, pgTypeColumn, pgNameColumn, CardNameColumn, CardNumberColumn;
                        // Column names depend on the combo's BoundColumn and the sheet; unused
                        // ones come back empty.
                        AssignColumnNamesBySheet(cbo, out operationalStatusColumn, out assetNumberColumn, out assetNameColumn, out pgTypeColumn, out pgNameColumn, out CardNameColumn, out CardNumberColumn);                    

                        // Empty column names give empty strings instead of reading a column.
                        string assetnumstring = string.IsNullOrEmpty(assetNumberColumn) ? string.Empty : drs[dsrow][assetNumberColumn].ToString();
                        string assetname = drs[dsrow][assetNameColumn].ToString();
                        string pgtype = string.IsNullOrEmpty(pgTypeColumn) ? string.Empty : drs[dsrow][pgTypeColumn].ToString();
                        string operationalstatus = drs[dsrow][operationalStatusColumn].ToString();
                        string pgname = drs[dsrow][pgNameColumn].ToString();
                        string cardname = string.IsNullOrEmpty(CardNameColumn) ? string.Empty : drs[dsrow][CardNameColumn].ToString();
                        string cardnum = string.IsNullOrEmpty(CardNumberColumn)? string.Empty : drs[dsrow][CardNumberColumn].ToString();

                        // This sheet asks for port types by asset name and number, with parent id
                        // 0.
                        if (_sheetName == "Create Network Card & Map Port")
                        {
                            string DestinationAssetCard = string.Empty;
                            // With location 9999 the row's Destination Asset Card cell must be
                            // filled, or the query is refused.
                            if (UsePortLocation == 9999)
                            {
                                DestinationAssetCard = drs[dsrow]["Destination Asset Card"].ToString();
                                if (string.IsNullOrWhiteSpace(DestinationAssetCard))
                                {
                                    throw new Exception("No Destination Asset Card has been specified.");
                                }
                            }
                            // An empty asset number is sent as 0; a non-numeric one throws
                            // FormatException and is shown by the general catch.
                            dt = Globals.ThisWorkbook.DataManagerController.GetPortTypeList(0, assetname, string.IsNullOrEmpty(assetnumstring) ? 0 : int.Parse(assetnumstring), operationalstatus, MaterialType, UsePortLocation, DeviceTypeID, DestinationAssetCard);
                        }
                        else
                        {
                            // Asset id 0 forces lookup by number and name; here only location 1
                            // sets the internal-port flag.
                            dt = GetDtCascade(cbo.Name, 0, UsePortLocation == NetworkPortLocationFront, cardnum, cardname, assetnumstring, operationalstatus, assetname, pgtype, isServiceProvider, pgname);
                        }

                        // Call Data Manager
                        // Fill dt with values from the database
                    }
                }
                else
                {
                    // Non-custom parents supply their selected value directly; it may also be
                    // null, which skips the query below.
                    selectedParentID = cbo.ParentComboBox.SelectedValue;
                }

                // Runs only when a parent id exists, so it never replaces the list built in the
                // branch above.
                if (selectedParentID != null)
                {
                    // The parent's value must parse as an integer id.
                    int objectId = int.Parse(selectedParentID.ToString());
                    // On this sheet only DestinationPortName asks for port types by the parent id.
                    if (_sheetName == "Create Network Card & Map Port" && cbo.Name == "DestinationPortName")
                    {
                        string DestinationAssetCard = string.Empty; 
                        if (UsePortLocation == 9999)
                        {
                            DestinationAssetCard = drs[dsrow]["Destination Asset Card"].ToString();
                            if (string.IsNullOrWhiteSpace(DestinationAssetCard))
                            {
                                throw new Exception("No Destination Asset Card has been specified.");
                            }
                        }
                        dt = Globals.ThisWorkbook.DataManagerController.GetPortTypeList(int.Parse(selectedParentID.ToString()), string.Empty, 0, string.Empty, MaterialType, UsePortLocation, DeviceTypeID, DestinationAssetCard);
                    }
                    else
                    {
                        string assetNameColumn, pgTypeColumn, pgNameColumn;
                        string cardNameStr = string.Empty;
                        string cardNumberStr = string.Empty;
                        string assetnumStr = string.Empty;
                        // Column names here come from the combo's Name, without spaces, rather
                        // than its BoundColumn.
                        AssignAssetNameAndPGColumnNamesBySheet(cbo.Name, out assetNameColumn, out pgTypeColumn, out pgNameColumn);
                        if (_sheetName == "Service Provider")
                        {
                            // Only the service-provider sheet passes asset number and card
                            // columns; other sheets send empty strings.
                            assetnumStr = drs[dsrow]["Asset Number"].ToString();
                            cardNameStr = string.IsNullOrEmpty("Card Name") ? string.Empty : drs[dsrow]["Card Name"].ToString();
                            cardNumberStr = string.IsNullOrEmpty("Card Asset Number") ? string.Empty : drs[dsrow]["Card Asset Number"].ToString();
                        }

                        string assetname = drs[dsrow][assetNameColumn].ToString();
                        string pgname = drs[dsrow][pgNameColumn].ToString();
                        string pgtype = string.IsNullOrEmpty(pgTypeColumn) ? string.Empty : drs[dsrow][pgTypeColumn].ToString();

                        // Here both location 1 and location 9999 set the internal-port flag.
                        dt = GetDtCascade(cbo.Name, objectId, UsePortLocation == NetworkPortLocationFront || UsePortLocation == 9999, cardNumberStr, cardNameStr, assetnumStr, string.Empty, assetname, pgtype, isServiceProvider, pgname);
                    }
                }
                if (dt != null)
                {
                    // A blank first row lets the user pick an empty value.
                    dt.Rows.InsertAt(dt.NewRow(), 0);
                    cbo.DataBindings.Clear();
                    cbo.DataSource = dt;
                    // Every list is assumed to have its display text in column 1 and its id in
                    // column 0, the same layout used when matching items above.
                    cbo.DisplayMember = dt.Columns[1].ColumnName;
                    cbo.ValueMember = dt.Columns[0].ColumnName;
                }
                // Restores the text from before rebinding, because setting DataSource changes the
                // combo's text.
                cbo.Enabled = true;
                cbo.Text = Value;
            }
            catch (IndexOutOfRangeException) 
            {
                // Any IndexOutOfRangeException, such as from drs[dsrow] or a list with fewer than
                // two columns, empties the combo and is reported as "no ports".
                cbo.DataBindings.Clear();
                cbo.DataSource = null;
                cbo.Items.Clear();
                MessageBox.Show("No ports exist for this device at the specified port location.", "No data to retrieve", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Focus();
                return;
            }
            catch (Exception ex)
            {
                // Other failures, including the messages thrown above, also empty the combo so no
                // stale list remains.
                cbo.DataBindings.Clear();
                cbo.DataSource = null;
                cbo.Items.Clear();
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error retrieving data", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                Focus();
                return;
            }
            finally
            {
                // Runs on every exit path, so the handler is back even after an error.
                cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Maps a combo's Name to the row columns holding asset name and port group; for
        /// "SourcePortName" on the Cable Port Mapping sheet this gives "Source Panel Name", "Source
        /// Port Group Type" and "Source Port Group".
        /// </summary>
        private void AssignAssetNameAndPGColumnNamesBySheet(string cboName, out string assetNameColumn, out string pgTypeColumn, out string pgNameColumn)
        {
            // Only the substring "Source" decides the side; any other name counts as destination.
            var isSource = cboName.Contains("Source");
            var isServiceProvider = _sheetName.Contains("Service Provider");
            // Non-source fields on the service-provider sheet use the unprefixed column names.
            pgTypeColumn = isSource ? "Source Port Group Type" : (isServiceProvider ? "Port Group Type" : "Destination Port Group Type");
            pgNameColumn = isSource ? "Source Port Group" : (isServiceProvider ? "Port Group" : "Destination Port Group");
            switch (_sheetName)
            {
                case "Cable Port Mapping":
                    assetNameColumn = isSource ? "Source Panel Name" : "Destination Panel Name";
                    break;
                case "Mixed Port Mapping":
                case "Patch Port Mapping":
                case "Create Network Card & Map Port":
                    assetNameColumn = isSource ? "Source Asset Name" : "Destination Asset Name";
                    break;
                case "Service Provider":
                    assetNameColumn = "Asset Name";
                    break;
                // Other sheets read the source asset from "Source Asset Card" but the destination
                // from "Destination Asset Name".
                default:
                    assetNameColumn = isSource ? "Source Asset Card" : "Destination Asset Name";
                    break;
            }

            // This sheet has no port group type column, so callers pass an empty type.
            if (_sheetName.Equals("Create Network Card & Map Port"))
                pgTypeColumn = string.Empty;
        }

        /// <summary>
        /// Same mapping as above but keyed on BoundColumn and returning asset number, operational
        /// status and card columns too; card columns are filled only on the service-provider sheet.
        /// </summary>
        private void AssignColumnNamesBySheet(CascadeComboBox cbo, out string operationalStatusColumn, out string assetNumberColumn, out string assetNameColumn, out string pgTypeColumn, out string pgNameColumn, out string CardNameColumn, out string CardNumberColumn)
        {
            var isSource = cbo.BoundColumn.Contains("Source");
            var isServiceProvider = _sheetName.Contains("Service Provider");
            CardNameColumn = string.Empty;
            CardNumberColumn = string.Empty;
            pgTypeColumn = isSource ? "Source Port Group Type" : (isServiceProvider ? "Port Group Type" : "Destination Port Group Type");
            pgNameColumn = isSource ? "Source Port Group" : (isServiceProvider ? "Port Group" : "Destination Port Group");
            switch (_sheetName)
            {
                case "Cable Port Mapping":
                    assetNameColumn = isSource ? "Source Panel Name" : "Destination Panel Name";
                    assetNumberColumn = isSource ? "Source Panel Number" : "Destination Panel Number";
                    operationalStatusColumn = isSource ? "Source Panel Operational Status" : "Destination Panel Operational Status";
                    break;
                case "Patch Port Mapping":
                case "Mixed Port Mapping":
                case "Create Network Card & Map Port":
                    assetNumberColumn = isSource ? "Source Asset Number" : "Destination Asset Number";
                    operationalStatusColumn = isSource ? "Source Asset Operational Status" : "Destination Asset Operational Status";
                    assetNameColumn = isSource ? "Source Asset Name" : "Destination Asset Name";
                    break;
                case "Service Provider":
                    assetNumberColumn = "Asset Number";
                    operationalStatusColumn = "Asset Operational Status";
                    assetNameColumn = "Asset Name";
                    CardNameColumn = "Card Name";
                    CardNumberColumn = "Card Asset Number";
                    break;
                default:
                    assetNumberColumn = isSource ? "Source Asset Number" : "Destination Asset Number";
                    operationalStatusColumn = isSource ? "Source Asset Operational Status" : "Destination Asset Operational Status";
                    assetNameColumn = isSource ? "Source Asset Card" : "Destination Asset Name";
                    break;
            }

            if (_sheetName.Equals("Create Network Card & Map Port"))
                pgTypeColumn = string.Empty;
        }

        /// <summary>
        /// Picks the DataManagerController query from the combo name, choosing between asset and
        /// card identity; cardName "NIC1", cardNumber "42", assetID 17 on a PortName combo gives
        /// portCardId 17, assetID 0, number 42 and name "NIC1" for GetPortList.
        /// </summary>
        private static DataTable GetDtCascade(string cboName, int assetID, bool isInternalPort, string cardNumber, string cardName, string assetNumber, string OperationalStatus, string AssetName,
                                              string PGType, bool includeConnectedPlanned, string PGName)
        {
            string cardname;
            // "N/A" counts as no card name.
            cardname = !cardName.Equals("N/A") ? cardName : string.Empty;

            // A non-empty card number must be numeric, or int.Parse throws.
            var cardid = !string.IsNullOrEmpty(cardNumber)? int.Parse(cardNumber) : 0;

            bool isCard = !string.IsNullOrEmpty(cardname) || cardid != 0;
            int portCardId = 0;
            // For a card, the parent id identifies the card, so it moves to portCardId and the
            // asset id is zeroed.
            if (isCard)
            {
                portCardId = assetID;
                assetID = 0;
            }

            // CardName combos and non-card rows use the asset's number and name; otherwise the
            // card number and name replace them.
            int assetNumInteger = (cboName.Contains("CardName") || !isCard) ? (!string.IsNullOrEmpty(assetNumber) ? int.Parse(assetNumber) : 0) : cardid;
            string assetName = (cboName.Contains("CardName") || !isCard) ? AssetName : cardname; 
            // PortGroup is tested before PortName, so a name holding both gets the port group
            // list.
            if (cboName.Contains("PortGroup"))
            {
                return Globals.ThisWorkbook.DataManagerController.GetPortGroupList(assetID, isInternalPort, assetNumInteger, OperationalStatus, assetName, PGType, includeConnectedPlanned, portCardId);
            }
            if (cboName.Contains("PortName"))
            {
                return Globals.ThisWorkbook.DataManagerController.GetPortList(assetID, isInternalPort, assetNumInteger, OperationalStatus, assetName, PGType, PGName, includeConnectedPlanned, portCardId);
            }
            // Any other combo gets the card list with the raw asset number and name, ignoring the
            // card substitution above.
            return Globals.ThisWorkbook.DataManagerController.GetCardList(assetID, string.IsNullOrEmpty(assetNumber) ? 0 : int.Parse(assetNumber), AssetName);   
        }

        private void chkInteractive_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the checkbox into the controller's shared Interactive flag.
            Globals.ThisWorkbook.DataManagerController.Interactive = chkInteractive.Checked;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds one label and one combo per Field that has a LookupName, stacking them 45 pixels
        /// apart in a new group box; failures inside the try show a message and leave the group box
        /// out.
        /// </summary>
        private void CreateLookUps(bool Interactive = false)
        {
            // The service call sits outside the try, so its failures are not turned into the
            // message below.
            var create_service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            var NetworkCardPortNameLookupEnabled = create_service.NetworkCardPortNameLookupEnabled();

            // The entity is passed to every CustomComboBox created below.
            string Entity = Globals.ThisWorkbook.DataManagerController.GetEntityFromSheet(_sheetName);

            try
            {
                #region GetFieldsStatus
                System.IO.Stream xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Networks.Config.FieldStatus.xml");
                var doc = new XPathDocument(xmlStream);
                xmlStream.Close();
                XPathNavigator nav = doc.CreateNavigator();

                XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(nav.NameTable);
                XPathNodeIterator nodeIterator = nav.Select(string.Format("/FieldStatus/{0}/Field",
                                                                                  (Helper.GetNormalizedSheetName(_sheetName))));
                #endregion

                // No configured fields means no group box; BindData then finds none and returns.
                if (nodeIterator.Count <= 0) return;
                int GroupBoxY = _sheetName == "Service Provider" ? 55 : 0;
                var gb = new GroupBox
                {
                    Location = new System.Drawing.Point(0, GroupBoxY),
                    Name = "grboxLookUp"
                };
                // Width follows Parent, so the control must be parented before Load; height 1
                // grows through AutoSize.
                gb.Size = new System.Drawing.Size(Parent.Width - gb.Left - 10, 1);
                gb.TabIndex = 0;
                gb.TabStop = false;
                gb.Text = "Lookup";
                gb.AutoSize = true;
                gb.SuspendLayout();

                // The first field adds 45, placing its combo at 35 and label at 15; interactive
                // mode starts at 20 and 0, giving 65 and 45, or 45 and 25 on the service-provider
                // sheet.
                int cbotop = -10;
                int lbltop = -30;

                if (Interactive)
                {
                    cbotop = _sheetName == "Service Provider" ? 0 : 20;
                    lbltop = _sheetName == "Service Provider" ? -20 : 0;
                }
                while (nodeIterator.MoveNext())
                {
                    // The NetworkCardPortName lookup is skipped unless the service enables it,
                    // except on the Create Network Card & Map Port sheet where it always shows.
                    if ((_sheetName != "Create Network Card & Map Port"
                        && nodeIterator.Current.GetAttribute("LookupName", xmlnsManager.DefaultNamespace) == "NetworkCardPortName")
                        && !NetworkCardPortNameLookupEnabled)
                        continue;

                    string NodeLookupName = nodeIterator.Current.GetAttribute("LookupName", xmlnsManager.DefaultNamespace);

                    // Fields without a LookupName get no control and do not advance the positions.
                    if (string.IsNullOrEmpty(NodeLookupName)) continue;

                    cbotop = cbotop + 45;
                    lbltop = lbltop + 45;

                    string columnName = nodeIterator.Current.GetAttribute("Name", xmlnsManager.DefaultNamespace);

                    var lbl = new Label
                    {
                        Text = columnName,
                        AutoSize = true,
                        Location = new System.Drawing.Point(8, lbltop),
                        Size = new System.Drawing.Size(59, 13)
                    };
                    CascadeComboBox cbo;
                    // Asset-name and panel-name columns get a CustomComboBox with a location
                    // filter; its LocationChanged keeps the other filters in step.
                    if (columnName.Contains("Asset Name")
                        || columnName.Equals("Source Panel Name")
                        || columnName.Equals("Destination Panel Name"))
                    {
                        cbo = new CustomComboBox(Globals.ThisWorkbook.Credentials, ApplicationId.Networks, columnName, Entity, CustomComboType.UserControl)
                        {
                            DropDownStyle = ComboBoxStyle.DropDownList,
                            FormattingEnabled = true,
                            Location = new System.Drawing.Point(20, cbotop),
                            Name = columnName.Replace(" ", string.Empty),
                            DrawMode = DrawMode.OwnerDrawFixed,
                            SheetName = _sheetName
                        };
                        ((CustomComboBox)cbo).LocationChanged += new EventHandler(cboLookUp_LocationChanged);
                    }
                    else
                    {
                        cbo = new CascadeComboBox
                        {
                            DropDownStyle = ComboBoxStyle.DropDownList,
                            FormattingEnabled = true,
                            Location = new System.Drawing.Point(20, cbotop),
                            Name = columnName.Replace(" ", string.Empty)
                        };
                    }
                    if (nodeIterator.Current.GetAttribute("Renderer", xmlnsManager.DefaultNamespace) == "Colour")
                    {
                        cbo.DrawMode = DrawMode.OwnerDrawFixed;
                        cbo.DrawItem += cbo_DrawItem;
                    }
                    // ListTable names the LookUpDataSource table used by BindData; BoundColumn
                    // keeps the spaced column name used against the DataRow.
                    cbo.ListTable = nodeIterator.Current.GetAttribute("LookupName", xmlnsManager.DefaultNamespace);
                    cbo.BoundColumn = nodeIterator.Current.GetAttribute("Name", xmlnsManager.DefaultNamespace);
                    cbo.Size = new System.Drawing.Size(gb.Width - cbo.Left - 10, 21);
                    cbo.BringToFront();
                    // The parent name, spaces removed, must match a combo already in the group
                    // box, so parents must come earlier in the XML; otherwise indexing the empty
                    // Find result throws and the whole group box is dropped.
                    string parentCBOName = nodeIterator.Current.GetAttribute("CascadeParent", xmlnsManager.DefaultNamespace).Replace(" ", string.Empty);
                    string parentCBOName2 = nodeIterator.Current.GetAttribute("CascadeParent2", xmlnsManager.DefaultNamespace);
                    if (parentCBOName.Length > 0)
                    {
                        ((CascadeComboBox)gb.Controls.Find(parentCBOName, true)[0]).SetCascadedComboBox(cbo);
                        if (parentCBOName2.Length > 0)
                        {
                            // The secondary parent is kept as a column name and read by
                            // UpdateCascadedComboBoxText.
                            cbo.SecondaryParentColumnName = parentCBOName2;
                        }
                    }
                    gb.Controls.Add(lbl);
                    gb.Controls.Add(cbo);
                }
                gb.ResumeLayout(false);
                gb.PerformLayout();
                // The group box is added only after every field succeeded.
                Controls.Add(gb);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error retrieving data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Focus();
            }
        }

        /// <summary>
        /// Binds root combos to their lookup tables, re-sorts already bound ones, clears location
        /// filters and then shows the active row's values.
        /// </summary>
        public void BindData()
        {
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // Without source data every combo is disabled and nothing is bound.
            if (_sti == null || _sti.Source == null)
            {
                DisableLookup();
                return;
            }

            var grboxLookUp = Controls.Find("grboxLookUp", true).FirstOrDefault() as GroupBox;
            if (grboxLookUp == null)
                return;

            foreach (Control ctrl in grboxLookUp.Controls)
            {
                // Exact type checks, so only these two combo types are handled.
                if (ctrl.GetType() == typeof(CascadeComboBox) || ctrl.GetType() == typeof(CustomComboBox))
                {
                    var cbo = (CascadeComboBox)ctrl;
                    cbo.DropDownHeight = 200;
                    // Only unbound root combos get a first binding; children are filled by
                    // cbo_DropDown.
                    if (cbo.DataSource == null && cbo.ParentComboBox == null)
                    {
                        if (_sti.LookUpDataSource != null
                            && _sti.LookUpDataSource.Tables.Contains(cbo.ListTable))
                        {
                            // A separate BindingContext keeps combos bound to the same table from
                            // sharing one current position.
                            cbo.BindingContext = new BindingContext();
                            // CustomComboBox reports changes through TextChanged, the others
                            // through SelectedIndexChanged; the handler is detached so binding
                            // does not write into the row.
                            if (ctrl is CustomComboBox)
                                cbo.TextChanged -= new EventHandler(cboLookUp_SelectedIndexChanged);
                            else
                                cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                            DataTable dtList = _sti.LookUpDataSource.Tables[cbo.ListTable];
                            // Column 1 is displayed and column 0 is the value, the same layout
                            // cbo_DropDown assumes.
                            string columnName = _sti.LookUpDataSource.Tables[cbo.ListTable].Columns[1].ColumnName;
                            SortDataSource(dtList, columnName);
                            cbo.DisplayMember = columnName;
                            cbo.ValueMember = _sti.LookUpDataSource.Tables[cbo.ListTable].Columns[0].ColumnName;
                            cbo.DataSource = dtList;
                            cbo.Enabled = true;
                            if (ctrl is CustomComboBox)
                                cbo.TextChanged += new EventHandler(cboLookUp_SelectedIndexChanged);
                            else
                                cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
                        }
                    }
                    else if (cbo.DataSource != null && _sti.LookUpDataSource != null
                        && _sti.LookUpDataSource.Tables.Contains(cbo.ListTable))
                    {
                        if (ctrl is CustomComboBox)
                        {
                            cbo.TextChanged -= new EventHandler(cboLookUp_SelectedIndexChanged);
                        }
                        else
                        {
                            cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                        }
                        DataTable dtList = _sti.LookUpDataSource.Tables[cbo.ListTable];
                        var ProponentColumn = cbo.DisplayMember;
                        SortDataSource(dtList, ProponentColumn);
                        cbo.DataSource = dtList;
                        if (ctrl is CustomComboBox)
                        {
                            cbo.TextChanged += new EventHandler(cboLookUp_SelectedIndexChanged);
                        }
                        else
                        {
                            cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
                        }
                    }

                    var customCBO = ctrl as CustomComboBox;
                    if (customCBO != null)
                    {
                        ((ucLocationFilterDropDown)customCBO.DropDownControl).ClearFilters();
                    }
                    // A child with a blank parent is disabled.
                    if (cbo.ParentComboBox != null)
                        if (cbo.ParentComboBox.Text.Length == 0)
                            ctrl.Enabled = false;
                }
                // Runs once per control in the group box, labels included, reapplying the row's
                // text each time.
                SetLookUpText(_sti);
            }
        }

        /// <summary>
        /// Only string columns are sorted; others keep the table's order. The sort sits on
        /// DefaultView, which the combos bind through.
        /// </summary>
        private static void SortDataSource(DataTable dt, string columnName)
        {
            if (dt.Columns[columnName].DataType == typeof(string))
                dt.DefaultView.Sort = columnName;
        }

        /// <summary>
        /// Copies the active row's values into every combo with the change handlers detached, so
        /// the copy is not written back.
        /// </summary>
        public void SetLookUpText(SheetTrackerItem sti)
        {
            #region Checks

            if (sti == null) return;
            if (sti.Source == null) return;
            foreach (Control ctrl in (Controls["grboxLookUp"].Controls.Cast<Control>()
                                    .Where(cbo => cbo.GetType() == typeof(CascadeComboBox) || cbo.GetType() == typeof(CustomComboBox))))
            {
                if (ctrl is CustomComboBox)
                    ctrl.TextChanged -= new EventHandler(cboLookUp_SelectedIndexChanged);
                else
                    ((CascadeComboBox)ctrl).SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                UpdateCascadedComboBoxText(sti, (CascadeComboBox)ctrl);
                if (ctrl is CustomComboBox)
                    ctrl.TextChanged += new EventHandler(cboLookUp_SelectedIndexChanged);
                else
                    ((CascadeComboBox)ctrl).SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
            }

            #endregion
        }

        /// <summary>
        /// Writes into read-only columns by lifting ReadOnly for the write and restoring it; an
        /// empty value is stored as DBNull.
        /// </summary>
        private static void WriteDatarowValue(DataRow dr, string ColumnName, object Value)
        {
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
        }

        /// <summary>
        /// Sets a combo from the row under the active cell, or clears it when the active cell is on
        /// the insert row or outside the table.
        /// </summary>
        private void UpdateCascadedComboBoxText(SheetTrackerItem sti, CascadeComboBox cbo)
        {
            #region Current on current sheets identifier cell row
            // Offset 1 to Rows.Count means an existing row; with the header at row 5 and 3 rows,
            // active rows 6 to 8 qualify.
            if (Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row <= sti.Source.Tables[0].Rows.Count
                && Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row > 0)
            {
                var dr = sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                int dsrow = Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row - 1;
                if (cbo.ParentComboBox == null)
                {
                    try
                    {
                        // Rows.Count also counts deleted rows that CurrentRows excludes, so the
                        // index can still overrun and is caught below.
                        cbo.Text = dr[dsrow][cbo.BoundColumn].ToString().Trim();
                        cbo.Enabled = true;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        if (cbo is CustomComboBox)
                            cbo.Text = string.Empty;
                        else
                            cbo.SelectedIndex = -1;
                    }
                }
                else
                {
                    // A child gets a one-item list holding its stored value, so it shows without a
                    // query; the real list loads on DropDown.
                    cbo.DropDown -= cbo_DropDown;
                    cbo.DataSource = null;
                    cbo.Items.Clear();
                    cbo.Items.Add(dr[dsrow][((CascadeComboBox)cbo).BoundColumn].ToString().Trim());
                    cbo.Text = dr[dsrow][((CascadeComboBox)cbo).BoundColumn].ToString().Trim();

                    // The value is non-null whenever a secondary parent column is configured, even
                    // if the cell is blank, so such children stay enabled.
                    string secondaryParentValue = (string.IsNullOrEmpty(cbo.SecondaryParentColumnName)) ? null : dr[dsrow][((CascadeComboBox)cbo).SecondaryParentColumnName].ToString().Trim();

                    cbo.Enabled = cbo.ParentComboBox.Text.Trim() != string.Empty || secondaryParentValue != null;
                    cbo.DropDown += cbo_DropDown;
                }
            }
            #endregion
            else
            {
                #region New on new last row
                // One past the last row with the list object active is the insert row; header at 5
                // with 3 rows means active row 9.
                if (Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row == sti.Source.Tables[0].Rows.Count + 1
                    && sti.BindingWorksheet.ListObjects[1].Active)
                {
                    // Roots are enabled, children disabled until a parent is chosen.
                    if (cbo is CustomComboBox)
                        cbo.Text = string.Empty;
                    else
                        cbo.SelectedIndex = -1;
                    if (cbo.ParentComboBox != null)
                    {
                        cbo.DataSource = null;
                        cbo.Enabled = false;
                    }
                    else
                        cbo.Enabled = true;
                }
                #endregion
                else
                {
                    #region Current on sheet below or above active table
                    // Outside the table every combo is cleared and disabled.
                    if (cbo is CustomComboBox)
                        cbo.Text = string.Empty;
                    else
                        cbo.SelectedIndex = -1;
                    if (cbo.ParentComboBox != null)
                    {
                        cbo.DataSource = null;
                        cbo.Items.Clear();
                    }
                    cbo.Enabled = false;
                    #endregion Current on sheet below or above active table
                }
            }
        }

        /// <summary>
        /// Roots are always enabled; children only when their parent has text, otherwise they keep
        /// their state.
        /// </summary>
        public void EnableLookUp()
        {
            if (Controls["grboxLookup"] == null) return;
            foreach (Control ctrl in (Controls["grboxLookup"].Controls.Cast<Control>()
                                .Where(c => c.GetType() == typeof(CascadeComboBox) || c.GetType() == typeof(CustomComboBox))))
            {
                if (((CascadeComboBox)ctrl).ParentComboBox != null)
                {
                    if (((CascadeComboBox)ctrl).ParentComboBox.Text != string.Empty)
                    {
                        ctrl.Enabled = true;
                    }
                }
                else
                {
                    ctrl.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Disables every combo regardless of parent state.
        /// </summary>
        public void DisableLookup()
        {
            if (Controls["grboxLookup"] == null) return;
            foreach (Control ctrl in (Controls["grboxLookup"].Controls.Cast<Control>()
                                      .Where(c => c.GetType() == typeof(CascadeComboBox) || c.GetType() == typeof(CustomComboBox))))
            {
                {
                    ctrl.Enabled = false;
                }
            }
        }

        #endregion

        #region Assorted Event Handlers

        /// <summary>
        /// Owner-draws items whose display text has the form 0xRRGGBB by filling the item with that
        /// colour; "0x00FF00" gives red 0, green 255, blue 0.
        /// </summary>
        private static void cbo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 means no item to draw.
            if (e.Index == -1)
                return;

            ComboBox combo = sender as ComboBox;

            var item = combo.Items[e.Index] as DataRowView;

            object itemCol = item[combo.DisplayMember];
            if (itemCol == null)
                return;

            e.DrawBackground();
            string color = itemCol.ToString();
            // Only 8-character 0x strings are filled; the text itself is drawn for every item.
            if (color.StartsWith("0x") && color.Length == 8)
            {
                System.Drawing.Color c = System.Drawing.Color.FromArgb(255,
                    int.Parse(color.Substring(2, 2), System.Globalization.NumberStyles.HexNumber),
                    int.Parse(color.Substring(4, 2), System.Globalization.NumberStyles.HexNumber),
                    int.Parse(color.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));

                using (System.Drawing.SolidBrush backBrush = new System.Drawing.SolidBrush(c))
                    e.Graphics.FillRectangle(backBrush,
                        e.Bounds);
            }

            using (System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(color, combo.Font, foreBrush, e.Bounds.X, e.Bounds.Y);
        }

        /// <summary>
        /// Copies one combo's location filter to the other CustomComboBoxes and saves it on the
        /// tracker item.
        /// </summary>
        void cboLookUp_LocationChanged(object sender, EventArgs e)
        {
            foreach (CustomComboBox ccbo in ((GroupBox)Controls.Find("grboxLookUp", true)[0]).Controls.OfType<CustomComboBox>().Where(ccbo => ccbo != sender))
            {
                // Each target's handler is detached while its filter is set, so the copy does not
                // come back to this handler.
                ccbo.LocationChanged -= cboLookUp_LocationChanged;
                ccbo.LocationFilter = ((CustomComboBox)sender).LocationFilter;
                ccbo.LocationChanged += cboLookUp_LocationChanged;
            }
            _sti.CustomComboBoxFilterLocation = ((CustomComboBox)sender).LocationFilter;
        }

        public void PlaceControl(int left, int top, int width)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
        }

        /// <summary>
        /// Activates the active cell and marks it dirty so Excel recalculates it.
        /// </summary>
        public void RefreshApplication()
        {
            var cell = ((Worksheet)Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell;
            cell.Activate();
            cell.Dirty();
        }

        #endregion
    }
}
