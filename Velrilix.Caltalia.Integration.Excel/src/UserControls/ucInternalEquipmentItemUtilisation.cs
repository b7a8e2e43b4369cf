/*
 * Edits the rows of one sheet-tracker data set from the actions pane. The rows come from a tracked
 * worksheet table, and edits use cascading lookups. The asset list comes from the web service on
 * demand. Choosing an asset fetches that asset's partitions, hosts and equipment. Each committed
 * choice is written into the DataRow that matches the active cell's row in the active sheet's
 * first list object. The Sync button lights up whenever the tracker's source table holds
 * uncommitted changes. The changeCommingFromSheet flag tells the asset handler whether its text
 * came from the sheet, so that reading a row back does not overwrite that row's dependent columns.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Properties;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using DataTable = System.Data.DataTable;

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    public partial class ucInternalEquipmentItemUtilisation : UserControl, IPaginatedControl, IRefreshable
    {
        #region | Fields |
        /// <summary>
        /// SheetName finds the tracker item and is passed to LoadData, Synchronise and the error
        /// export; EntityName is passed to LoadData and is the asset combo's fallback when no
        /// tracker item exists.
        /// </summary>
        private const string SheetName = "Equipment~Utilization";
        private const string EntityName = "InternalEquipmentItemUtilisation";
        /// <summary>
        /// These names are put into the combos' Tag properties on Load and used as column names of
        /// the source table; ColumnPartitionName and ColumnHostName must also exist in the
        /// service's Partitions and Hosts tables, because they are bound as DisplayMember there.
        /// </summary>
        private const string ColumnAssetName = "Asset Name";
        private const string ColumnPartitionName = "Partition Name";
        private const string ColumnEquipmentName = "Item Name";
        private const string ColumnItemNumber = "Item Number";
        private const string ColumnHostName = "Host Name";


        /// <summary>
        /// Stays null when no tracker item can be found or created; Load and SetLookUpText then
        /// skip their binding work.
        /// </summary>
        private SheetTrackerItem _sti;
        /// <summary>
        /// Created only in Load, so GetAssets and the Get* lookup methods need Load to have run
        /// first.
        /// </summary>
        private Service _service;
        /// <summary>
        /// Set to true just before asset text arrives from the sheet, so
        /// cboAssetName_SelectionChangeCommitted keeps the row's partition, item and host values
        /// instead of writing the combos' reset values back; that handler and UpdateComboBoxText
        /// clear it again.
        /// </summary>
        private bool changeCommingFromSheet;

        #endregion

        #region | Constructor |

        /// <summary>
        /// Designer controls must exist before cboAssetName.InitializeData is called below.
        /// </summary>
        public ucInternalEquipmentItemUtilisation()
        {
            InitializeComponent();

            // The tracker item is reused if one is already registered for this sheet; otherwise it
            // is created and registered only when creation succeeds.
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(SheetName);
                if (_sti != null) Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }
            cboAssetName.InitializeData(Globals.ThisWorkbook.Credentials, Shared.ApplicationId.Velrilix, "AssetName", _sti != null ? _sti.EntityName : EntityName, CustomComboType.CaltaliaAssetName);
        }   

        #endregion

        #region | Event Habdlers  |

        /// <summary>
        /// The Tags must be set first, because every later UpdateComboBoxText and
        /// UpdateWorksheetColumn call reads Tag.ToString(), and an unset Tag is null.
        /// </summary>
        private void ucInternalEquipmentItemUtilization_Load(object sender, EventArgs e)
        {
            cboAssetName.Tag = ColumnAssetName;
            cboPartition.Tag = ColumnPartitionName;
            cboEquipmentName.Tag = ColumnEquipmentName;
            cboEquipmentNumber.Tag = ColumnItemNumber;
            cboHostName.Tag = ColumnHostName;

            cboAssetName.SelectedIndex = -1;
            cboPartition.SelectedIndex = -1;
            cboEquipmentName.SelectedIndex = -1;
            cboEquipmentNumber.SelectedIndex = -1;
            cboHostName.SelectedIndex = -1;

            _service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, Shared.ApplicationId.Velrilix);
            if (_sti != null)
            {
                // Removing the handler before adding it leaves exactly one subscription, even when
                // Load runs again for the same tracker item.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                _sti.SourceDataChanged += StiSourceDataChanged;
                // Calling the handler directly sets the Sync button for data already in the source
                // before any change event fires.
                StiSourceDataChanged(null, null);
                PopulateLookups();
            }
            
            // Moves the combos to the values of the row under the active cell; SetLookUpText
            // returns at once when there is no tracker or source.
            SetLookUpText(_sti);
        }

        /// <summary>
        /// The home control replaces everything in the actions pane, this control included.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        /// <summary>
        /// The filter dialog needs a tracker item, so one is found or created here if the
        /// constructor could not get one; the modal form is disposed when it closes.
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
            using (var frmFilter = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, false, Shared.ApplicationId.Velrilix))
            {
                frmFilter.ShowDialog();
            }
        }

        /// <summary>
        /// btnSync is enabled only while the source has pending changes, so loading over them needs
        /// a Yes; the default button is No.
        /// </summary>
        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            var sync = true;
            if (btnSync.Enabled)
            {
                sync = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, @"Load", MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!sync)
            {
                return;
            }

            // The load manager is disabled during the load so a second click cannot start another
            // one, and PageLoaded reports the result back to it.
            ucLoadManager.Enabled = false;
          

            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(SheetName, EntityName, e.PageSize, e.Page,
                                                                               e.RefreshLookups);

            // Re-subscribing and refreshing makes the Sync button reflect the freshly loaded data.
            if (_sti != null)
            {
                _sti.SourceDataChanged -= StiSourceDataChanged;
                _sti.SourceDataChanged += StiSourceDataChanged;
                StiSourceDataChanged(null, null);
            }

            ucLoadManager.Enabled = true;     
        }

        /// <summary>
        /// The change handler is detached while synchronising so row changes made by Synchronise do
        /// not toggle the button mid-call; the state is refreshed explicitly after success or
        /// failure, and the finally block reattaches the handler either way.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                _sti.SourceDataChanged -= StiSourceDataChanged;
                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(SheetName);
                StiSourceDataChanged(null,null);
            }
            catch (Exception ex)
            {
                StiSourceDataChanged(null, null);
                MessageBox.Show(ex.Message, @"Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _sti.SourceDataChanged += StiSourceDataChanged;
            }
        }

        /// <summary>
        /// The asset list is fetched only on the first drop-down; later drop-downs reuse the bound
        /// table, and binding resets the text, so the text is read back from the active row
        /// afterwards.
        /// </summary>
        private void cboAssetName_DropDown(object sender, EventArgs e)
        {
            if (cboAssetName.DataSource != null)
            {
                return;
            }
            GetAssets();
            UpdateComboBoxText(cboAssetName, cboAssetName.Tag.ToString());
        }


        /// <summary>
        /// The dependent combos get their items from the Get* calls made when the asset changes;
        /// opening one only re-reads its text from the active row, and only once an asset value is
        /// selected.
        /// </summary>
        private void cboEquipmentName_DropDown(object sender, EventArgs e)
        {
            if (cboAssetName.SelectedValue == null)
            {
                return;
            }
            UpdateComboBoxText(cboEquipmentName, cboEquipmentName.Tag.ToString());
        }

        private void cboEquipmentNumber_DropDown(object sender, EventArgs e)
        {
            if (cboAssetName.SelectedValue == null)
            {
                return;
            }
            UpdateComboBoxText(cboEquipmentNumber, cboEquipmentNumber.Tag.ToString());
        }

        private void cboHost_DropDown(object sender, EventArgs e)
        {
            if (cboAssetName.SelectedValue == null)
            {
                return;
            }
            UpdateComboBoxText(cboHostName, cboHostName.Tag.ToString());
        }

        private void cboPartition_DropDown(object sender, EventArgs e)
        {
            if (cboAssetName.SelectedValue == null)
            {
                return;
            }
            UpdateComboBoxText(cboPartition, cboPartition.Tag.ToString());
        }

        /// <summary>
        /// The Designer wires this to the asset combo's TextChanged, so it also fires for text set
        /// in code, which is why UpdateComboBoxText detaches it; while a DataTable is bound before
        /// DisplayMember is set, the combo shows the row type name, and that text is ignored.
        /// </summary>
        private void cboAssetName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cboAssetName.Text.Equals("System.Data.DataRowView") )
                {
                return;
            }


            UpdateWorksheetColumn(cboAssetName.Tag.ToString(), cboAssetName.Text);
            // DataSource must be cleared before Items.Clear, since WinForms refuses to change
            // Items on a bound combo.
            cboPartition.DataSource = null;
            cboEquipmentName.DataSource = null;
            cboEquipmentNumber.DataSource = null;
            cboHostName.DataSource = null;
            cboPartition.Items.Clear();
            cboEquipmentName.Items.Clear();
            cboEquipmentNumber.Items.Clear();
            cboHostName.Items.Clear();

            cboPartition.Enabled = cboAssetName.Text != string.Empty;
            cboEquipmentName.Enabled = cboAssetName.Text != string.Empty;
            cboEquipmentNumber.Enabled = cboAssetName.Text != string.Empty;
            cboHostName.Enabled = cboAssetName.Text != string.Empty;
            
            // A changed asset reloads all three dependent lists; after binding, each combo
            // normally sits on the blank first row, so for a user change the calls below write
            // empty text, stored as DBNull, into the row's partition, item and host columns.
            if (cboAssetName.SelectedValue != null || !string.IsNullOrEmpty(cboAssetName.Text))
            {
                GetAssetPartition(cboAssetName.SelectedValue, cboAssetName.Text);
                GetAssetHosts(cboAssetName.SelectedValue, cboAssetName.Text);
                GetAssetEquipment(cboAssetName.SelectedValue, cboAssetName.Text);
                
                if(!changeCommingFromSheet)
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

        private void cboPartition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboPartition.Tag.ToString(), cboPartition.Text);
        }

        /// <summary>
        /// The equipment table's ID is what cboEquipmentNumber shows, so picking a name also writes
        /// its ID as the item number; for example, a row with ID 42 writes its name and 42, while
        /// the blank row writes 0.
        /// </summary>
        private void cboEquipmentName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboEquipmentName.Tag.ToString(), cboEquipmentName.Text);
            int value;
            if (cboEquipmentName.SelectedValue != null && int.TryParse(cboEquipmentName.SelectedValue.ToString(), out value))
            {
                UpdateWorksheetColumn(cboEquipmentNumber.Tag.ToString(), value);
            }
        }       

        /// <summary>
        /// Both equipment combos are bound to the same DataTable in the same order, so this index
        /// selects the matching row's name in cboEquipmentName.
        /// </summary>
        private void cboEquipmentNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboEquipmentNumber.Tag.ToString(), cboEquipmentNumber.Text);
            if (cboEquipmentNumber.SelectedIndex >= 0)
            {
                UpdateWorksheetColumn(cboEquipmentName.Tag.ToString(), cboEquipmentName.GetItemText(cboEquipmentName.Items[cboEquipmentNumber.SelectedIndex]));
            }
        }

        private void cboHostName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateWorksheetColumn(cboHostName.Tag.ToString(), cboHostName.Text);
        }

        /// <summary>
        /// GetChanges returns null when the first table has no added, modified or deleted rows, so
        /// the button is green and enabled only while changes await synchronisation; with no
        /// source, the button keeps its state and is only repainted.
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
            btnSync.Refresh();
        }

        #endregion

        #region |   Other Methods |

        /// <summary>
        /// The flag is raised before binding so a text change raised by GetAssets counts as coming
        /// from the sheet.
        /// </summary>
        private void PopulateLookups()
        {
            changeCommingFromSheet = true;
            GetAssets();
        }


        /// <summary>
        /// Asks for DefaultLookUpSize + 1 assets from the first page with no filters; if nothing
        /// comes back, the combo stays unbound and the next drop-down tries again.
        /// </summary>
        private void GetAssets()
        {
           
            var assets = _service.GetServerAndChassisAssetsWithFilter(null, null, UserSettings.DefaultLookUpSize + 1, 0);

            if (assets == null)
            {
                return;
            }
            var ds = Helper.ReturnDsFromString(assets);
            var dt = ds.Tables["Assets"];
            if (dt == null)
            {
                return;
            }

            // A blank row with ID 0 goes first so the list offers an empty choice.
            var dr = dt.NewRow();
            dr["ID"] = 0;
            dr["AssetName"] = string.Empty;
            dt.Rows.InsertAt(dr, 0);
            cboAssetName.DataSource = dt;
            cboAssetName.DisplayMember = "AssetName";
            cboAssetName.ValueMember = "ID";
        }

        /// <summary>
        /// A null asset ID is sent as 0, leaving the name to identify the asset; a non-numeric ID
        /// makes int.Parse throw.
        /// </summary>
        private void GetAssetPartition(object assetId, string assetName)
        {
            var value = assetId == null ? 0 : int.Parse(assetId.ToString());
            var xml = _service.GetAssetPartitions(value, assetName);
            if (xml == null)
            {
                return;
            }
            var ds = Helper.ReturnDsFromString(xml.OuterXml);
            var dt = ds.Tables["Partitions"];
            if (dt == null)
            {
                return;
            }

            var dr = dt.NewRow();
            dr["ID"] = 0;
            dr[ColumnPartitionName] = string.Empty;
            dt.Rows.InsertAt(dr, 0);
            cboPartition.DataSource = dt;
            cboPartition.DisplayMember = ColumnPartitionName;
            cboPartition.ValueMember = "ID";
            cboPartition.Enabled = true;
        }
        /// <summary>
        /// One table feeds both equipment combos, the name list showing names and the number list
        /// showing IDs, so the blank row appears as "0" in the number list.
        /// </summary>
        private void GetAssetEquipment(object assetId, string assetName)
        {
            var value = assetId == null ? 0 : int.Parse(assetId.ToString());
            var xml = _service.GetAssetEquipmentsWithRef(value, assetName);
            if (xml == null)
            {
                return;
            }
            var ds = Helper.ReturnDsFromString(xml.OuterXml);
            var dt = ds.Tables["Equipment"];
            if (dt == null)
            {
                return;
            }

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
        /// Built like the partition list: the service's XML goes to a DataSet, a blank ID 0 row is
        /// added at the top, and the Hosts table is bound.
        /// </summary>
        private void GetAssetHosts(object assetId, string assetName)
        {
            var value = assetId == null ? 0 : int.Parse(assetId.ToString());
            var xml = _service.GetAssetHosts(value, assetName);
            if (xml == null)
            {
                return;
            }
            var ds = Helper.ReturnDsFromString(xml.OuterXml);
            var dt = ds.Tables["Hosts"];
            if (dt == null)
            {
                return;
            }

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
        /// Maps the active cell to a source row by its offset below the header. For example, with
        /// the header on sheet row 3, row 5 maps to Rows[1]; a table spanning rows 3 to 6 accepts
        /// rows up to 7, the line just below it.
        /// </summary>
        private void UpdateWorksheetColumn(string columnName, object value)
        {
            var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            var row = ws.Application.ActiveCell.Row;

            if (row > ws.ListObjects[1].Range.Row + ws.ListObjects[1].Range.Rows.Count)
            {
                return;
            }
            var ds = _sti.Source;
            DataRow dr;
            try
            {
                dr = ds.Tables[0].Rows[row - ws.ListObjects[1].HeaderRowRange.Row - 1];
            }
            catch (IndexOutOfRangeException)
            {
                // A row past the end of the source table throws, and a new DataRow is appended
                // instead; when the list holds exactly one more row than the table, the cells of
                // the list's last row are first copied into it by position.
                dr = ds.Tables[0].NewRow();

                if (_sti.BoundListObject != null && ws.ListObjects[1].ListRows.Count - 1 == ds.Tables[0].Rows.Count)
                {
                    var index = 0;
                    foreach (Range cell in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                    {
                        if (cell.Value2 != null)
                        {
                            dr[index] = cell.Value2;
                        }
                        index++;
                    }
                }

                ds.Tables[0].Rows.Add(dr);
            }
            WriteDatarowValue(dr, columnName, value);
        }

        /// <summary>
        /// Empty text is stored as DBNull; a read-only column is unlocked for the write and locked
        /// again straight after.
        /// </summary>
        private static void WriteDatarowValue(DataRow dr, string columnName, object value)
        {
            if (value.ToString() == "System.Data.DataRowView")
            {
                return;
            }
            

            if (dr.Table.Columns[columnName].ReadOnly)
            {
                dr.Table.Columns[columnName].ReadOnly = false;
                dr[columnName] =  value.ToString().Length == 0 ? DBNull.Value : value;
                dr.Table.Columns[columnName].ReadOnly = true;
            }
            else
            {
                dr[columnName] = value.ToString().Length == 0 ? DBNull.Value : value;
            }

            // A new row whose first column is still empty gets 0 there.
            if (string.IsNullOrEmpty(dr[0].ToString()))
            {
                dr[0] = 0;
            }
        }

        /// <summary>
        /// Errors build up in the list and stay hidden until ShowErrors; ClearErrors empties the
        /// list and hides it again.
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
       /// The asset text is set first and its dependent lists loaded, so the later text assignments
       /// can match existing items; EnableLookUp then applies the enable rules.
       /// </summary>
       public void SetLookUpText(SheetTrackerItem sti)
        {
            if (sti == null || sti.Source == null)
            {
                return;
            }
         
                UpdateComboBoxText(cboAssetName, cboAssetName.Tag.ToString());
                if (cboAssetName.SelectedValue != null || !string.IsNullOrEmpty(cboAssetName.Text))
                {
                    GetAssetPartition(cboAssetName.SelectedValue, cboAssetName.Text);
                    GetAssetHosts(cboAssetName.SelectedValue, cboAssetName.Text);
                    GetAssetEquipment(cboAssetName.SelectedValue, cboAssetName.Text);
                }

                UpdateComboBoxText(cboPartition, cboPartition.Tag.ToString());
                UpdateComboBoxText(cboEquipmentName, cboEquipmentName.Tag.ToString());
                UpdateComboBoxText(cboEquipmentNumber, cboEquipmentNumber.Tag.ToString());
                UpdateComboBoxText(cboHostName, cboHostName.Tag.ToString());
                EnableLookUp();
            
        }

        /// <summary>
        /// row counts data rows from 1 below the header. With the header on row 3 and five source
        /// rows, rows 4 to 8 show values, row 9 (the next new row) is blank but enabled, and row 3
        /// or row 10 and below are cleared and disabled.
        /// </summary>
        private void UpdateComboBoxText(ComboBox cbo, string columnName)
        {
            var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            if (ws.Application.ActiveCell == null)
            {
                return;
            }
            var row = ws.Application.ActiveCell.Row - _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;
            // Detaching the asset handler stops the text set here from being written straight back
            // into the same row.
            if (cbo is CustomComboBox)
            {
                cbo.TextChanged -= cboAssetName_SelectionChangeCommitted;
            }
            if (row > 0 && row <= _sti.Source.Tables[0].Rows.Count)
            {
                var value = _sti.Source.Tables[0].Rows[row - 1][columnName].ToString();
                if (cbo == cboAssetName)
                {
                    changeCommingFromSheet = true;
                }
                cbo.Text = value;
                // A DropDownList cannot show text missing from its items; the value is then added
                // as a new first row, or as the only item when unbound, and set again, unless the
                // combo already shows "0".
                if (cbo.Text != value && cbo.Text != "0")
                {
                    if (cbo.DataSource != null)
                    {
                        AddComboItemToDisplay((DataTable)cbo.DataSource, value);
                    }
                    else
                    {
                        cbo.Items.Clear();
                        cbo.Items.Add(value);
                    }
                    cbo.Text = value;
                }
                cbo.Enabled = true;
            }
            else if (row > 0 && row <= _sti.Source.Tables[0].Rows.Count + 1)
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
                cbo.TextChanged += cboAssetName_SelectionChangeCommitted;
                changeCommingFromSheet = false; // the text came while the handler was detached
            }
        }

        /// <summary>
        /// Expects the ID in column 0 and the display text in column 1; the added row gets ID 0 and
        /// goes to the top.
        /// </summary>
        private static void AddComboItemToDisplay(DataTable dt, string value)
        {
            if (dt == null)
            {
                return;
            }
            var dr = dt.NewRow();
            dr[0] = 0;
            dr[1] = value;
            dt.Rows.InsertAt(dr, 0);
        }

        /// <summary>
        /// The asset combo is always enabled; the others need asset text.
        /// </summary>
        public void EnableLookUp()
        {            
            cboAssetName.Enabled = true;
            cboPartition.Enabled = cboAssetName.Text != string.Empty;;
            cboEquipmentName.Enabled = cboAssetName.Text != string.Empty;;
            cboEquipmentNumber.Enabled = cboAssetName.Text != string.Empty;;
            cboHostName.Enabled = cboAssetName.Text != string.Empty;;
        }

        public void DisableLookup()
        {
            cboAssetName.Enabled = false;
            cboPartition.Enabled = false;
            cboEquipmentName.Enabled = false;
            cboEquipmentNumber.Enabled = false;
            cboHostName.Enabled = false;
        }

        /// <summary>
        /// Reactivating the active cell and calling Dirty marks it for Excel's next recalculation.
        /// </summary>
        public void RefreshApplication()
        {
            var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            var row = ws.Application.ActiveCell;
            row.Activate();
            row.Dirty();
        }


        /// <summary>
        /// Paging state is kept by the load manager; these properties only pass values through to
        /// it.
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
        /// A source with no tables beyond the first has no lookup tables to refresh, so the option
        /// is turned off.
        /// </summary>
        public void UpdateRefreshLookups()
        {
            if (_sti.Source.Tables.Count <= 1)
            {
                ucLoadManager.DisableRefreshLookups();
            }
        }

        #region Export Errors
        /// <summary>
        /// A right-click opens the export menu at the cursor; any other button hides it.
        /// </summary>
        private void lstErrors_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(Cursor.Position);
            }
            else
            {
                contextMenuStrip1.Visible = false;
            }
        }

        /// <summary>
        /// The clicked item's text, the sheet name and the listed messages go to the export helper;
        /// the Cast works because AddError only ever adds strings.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ExportErrorHelper.ExportErrors(e.ClickedItem.Text, SheetName,
                lstErrors.Items.Cast<string>());
        }

        private void cboAssetName_SelectionChangeCommitted(object sender)
        {
        }

        #endregion
        #endregion
       
    }
}
