/*
 * Lets the user load, filter and edit lookup values for the "Equipment~Item Notes" worksheet from
 * the actions pane, then synchronise the changes. The constructor finds or creates the sheet's
 * SheetTrackerItem, and every handler works through it: its Source DataSet holds the rows behind
 * the worksheet's first ListObject. Committing a combo value writes it into the DataRow for the
 * active Excel row, which leaves pending changes. StiSourceDataChanged turns those changes into an
 * enabled Synchronize button. UpdateComboBoxText works the other way, reading the active row's
 * values back into the combos. Lookup lists come from the web service on Load, or on first
 * drop-down, each with a blank row at index 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using Velrilix.Caltalia.Integration.Excel.Properties;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Range = Microsoft.Office.Interop.Excel.Range;
using Color = System.Drawing.Color;

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    public partial class ucInternalEquipmentItemNotes : UserControl, IPaginatedControl, IRefreshable
    {
        #region Fields

        /// <summary>
        /// Key used to find or create the tracker item, and passed to LoadData, Synchronise and the
        /// error export.
        /// </summary>
        private const string SheetName = "Equipment~Item Notes";
        /// <summary>
        /// Entity passed to LoadData, and the asset combo's filter entity when no tracker item
        /// exists.
        /// </summary>
        private const string EntityName = "NoteInternalEquipmentItem";
        /// <summary>
        /// These column names are stored in the combos' Tag on Load and used as DataTable column
        /// names for both reading and writing row values.
        /// </summary>
        private const string ColumnAssetName = "Asset Name";
        private const string ColumnOperationalStatus = "Operational Status";
        private const string ColumnItemName = "Item Name";

        /// <summary>
        /// Shared by all handlers. It can stay null if creation returns null; StiSourceDataChanged
        /// and btnSetFilter_Click look it up again in that case.
        /// </summary>
        private SheetTrackerItem _sti;
        /// <summary>
        /// Created on Load, and every lookup fetch goes through it, so the Get methods only work
        /// after Load has run.
        /// </summary>
        private Service _service;

        #endregion

        #region Initialization

        public ucInternalEquipmentItemNotes()
        {
            // An existing tracker item is reused, so every instance of this control for the sheet
            // shares one item; one is created and registered only if none is found.
            this.InitializeComponent();
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(SheetName);
                // Registered only when creation returned an item.
                if (_sti != null) Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }

            // The asset combo filters by the tracker's entity name when there is one, otherwise by
            // EntityName.
            this.cboAssetName.InitializeData(
                Globals.ThisWorkbook.Credentials, ApplicationId.VelrilixIntegration, "AssetName", _sti != null ? _sti.EntityName : EntityName,
                CustomComboType.FiltersByObjectType);
        }

        #endregion

        #region Events

        /// <summary>
        /// The order matters: tags must be set before UpdateComboBoxText reads them, and the
        /// service must exist before PopulateLookups fetches lists.
        /// </summary>
        private void ucInternalEquipmentItemNotes_Load (object sender, EventArgs e)
        {
            this.cboAssetName.Tag = ColumnAssetName;
            this.cboOperationalStatus.Tag = ColumnOperationalStatus;
            this.cboItemName.Tag = ColumnItemName;

            _service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.VelrilixIntegration);
            if (_sti != null)
            {
                // remove events first to avoid it being processed more once
                this._sti.SourceDataChanged -= this.StiSourceDataChanged;
                this._sti.SourceDataChanged += this.StiSourceDataChanged;
                //Do this just in case the _sti was not created within
                //the same session object instance.
                this.StiSourceDataChanged(null,null);
                // Runs only when a tracker exists; otherwise the combos stay unbound until their
                // DropDown handlers fetch the lists.
                this.PopulateLookups();
            }

            // Returns at once when there is no tracker or no Source, so the combos then keep their
            // default text.
            SetLookUpText(_sti);
        }

        #endregion

        #region Buttons

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Replaces everything in the actions pane with a new home control, which removes this
            // control from the pane.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            // Resolves the tracker the same way as the constructor, in case it was unavailable
            // then.
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
                if (_sti == null)
                {
                    _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(SheetName);
                    Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
                }
            }
            // The filter dialog is modal and is disposed once it closes.
            using (var frm = new frmFilter(Globals.ThisWorkbook.Credentials,
                _sti, false, ApplicationId.VelrilixIntegration))
            {
                frm.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            var load = true;
            // An enabled Synchronize button means Tables[0] has pending changes, so the user must
            // confirm first; the default answer is No.
            if (this.btnSync.Enabled)
            {
                load = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!load) return;

            // The pager stays disabled while LoadData runs and is re-enabled at the end.
            this.ucLoadManager.Enabled = false;

            // pass whether to refresh look ups
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(
                SheetName, EntityName, e.PageSize, e.Page, e.RefreshLookups);

            // After a load, the button state is recomputed so it matches the freshly loaded table.
            if (_sti != null)
            {
                //remove events first to avoid it being processed more once
                this._sti.SourceDataChanged -= StiSourceDataChanged;
                this._sti.SourceDataChanged += StiSourceDataChanged;
                //Do this just in case the _sti was not created within
                //the same session object instance.
                this.StiSourceDataChanged(null,null);
            }

            this.ucLoadManager.Enabled = true;
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached during Synchronise so that changes made by the sync do
                // not toggle the button. The finally block reattaches it on success or failure,
                // leaving one subscription.
                _sti.SourceDataChanged -= StiSourceDataChanged;
                // Disabled first so the button cannot be clicked again while the sync runs.
                this.btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(SheetName);

                //Call data source changed because it
                //it wont be called by the synchronize,
                //from the data manager.
                this.StiSourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // On failure the button state is recomputed, so it enables again if changes are
                // still pending.
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.StiSourceDataChanged(null, null);
            }
            finally
            {
                _sti.SourceDataChanged += StiSourceDataChanged;
            }
        }

        #endregion

        #region ComboBox Drop Down Event
        private void cboAssetName_DropDown(object sender, EventArgs e)
        {
            // The list is fetched only once; after that the combo's DataSource is no longer null.
            // After binding, the active row's value is shown again.
            if (this.cboAssetName.DataSource != null)
                return;

            this.GetAssets();
            this.UpdateComboBoxText(this.cboAssetName, this.cboAssetName.Tag.ToString());
        }

        private void cboOperationalStatus_DropDown(object sender, EventArgs e)
        {
            if (this.cboOperationalStatus.DataSource != null)
                return;

            this.GetOperationalStatuses();
            this.UpdateComboBoxText(this.cboOperationalStatus, this.cboOperationalStatus.Tag.ToString());
        }

        private void cboItemName_DropDown(object sender, EventArgs e)
        {
            // Item names depend on the chosen asset, so this does nothing until an asset is
            // selected. The list itself is built by GetAssetItemName.
            if (this.cboAssetName.SelectedValue == null)
                return;

            this.UpdateComboBoxText(this.cboItemName, this.cboItemName.Tag.ToString());
        }
        #endregion

        #region ComSelected Index Changed Event
        /// <summary>
        /// The designer wires this to the custom combo's TextChanged, so it runs on every text
        /// change. UpdateComboBoxText detaches it while it sets text itself.
        /// </summary>
        private void cboAssetName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // While a DataTable is bound, Text can equal the DataRowView type name; that is not an
            // asset name, so nothing is written.
            if (this.cboAssetName.Text.Equals("System.Data.DataRowView")) return;

            UpdateWorksheetColumn(this.cboAssetName.Tag.ToString(), this.cboAssetName.Text);

            // A new asset invalidates the item list and the status. The status is reset and its
            // now-blank text is written, so the row keeps no stale value.
            this.cboItemName.DataSource = null;
            this.cboItemName.Items.Clear();

            this.cboOperationalStatus.SelectedIndex = -1;
            this.UpdateWorksheetColumn(this.cboOperationalStatus.Tag.ToString(), this.cboOperationalStatus.Text);

            // The item combo is usable only when an asset is named.
            this.cboItemName.Enabled = this.cboAssetName.Text != String.Empty;
            if (this.cboAssetName.SelectedValue != null || !String.IsNullOrEmpty(this.cboAssetName.Text))
            {
                // Items are requested by ID, or only by name when the typed text matches no list
                // entry, because then SelectedValue is null and the ID becomes 0.
                this.GetAssetItemName(this.cboAssetName.SelectedValue, this.cboAssetName.Text);
                //even this is so, the combo is needed to be refreshed because it can have the binding to datasource
                this.cboItemName_SelectionChangeCommitted(this.cboItemName, e);
            }
        }

        private void cboOperationalStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Writes the committed status text into the active row.
            this.UpdateWorksheetColumn (this.cboOperationalStatus.Tag.ToString(), this.cboOperationalStatus.Text);
        }

        private void cboItemName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Writes the committed item text into the active row.
            this.UpdateWorksheetColumn(this.cboItemName.Tag.ToString(), this.cboItemName.Text);
        }
        #endregion

        #region SourceDataChanged
        /// <summary>
        /// Called both as the tracker's event handler and directly with null arguments. If Source
        /// is null the button keeps its state but is still repainted.
        /// </summary>
        internal void StiSourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);

            if (_sti.Source != null)
            {
                // GetChanges returns null when no row was added, modified or deleted, so a
                // non-null result means there is something to synchronise.
                if (_sti.Source.Tables[0].GetChanges() != null)
                {
                    this.btnSync.BackColor = Color.LightGreen;
                    this.btnSync.ForeColor = Color.Blue;
                    this.btnSync.Enabled = true;
                }
                else
                {
                    // Restores the default colours and visual style.
                    this.btnSync.ResetBackColor();
                    this.btnSync.ResetForeColor();
                    this.btnSync.UseVisualStyleBackColor = true;
                    this.btnSync.Enabled = false;
                }
            }
            // Repaints the button immediately.
            btnSync.Refresh();
        }
        #endregion

        #region Private Methods

        private void PopulateLookups()
        {
            this.GetAssets();
            this.GetOperationalStatuses();
        }

        private void GetAssets()
        {
            // Requests DefaultLookUpSize + 1 assets; for example, a setting of 50 requests 51.
            var xml = _service.GetServerAndChassisAssetsWithEquipItemsWithFilter(null, null,
                new int?(UserSettings.DefaultLookUpSize + 1),0);
            // A null response or a missing "Assets" table leaves the combo unbound, so a later
            // DropDown tries again.
            if (xml == null) return;
            var dt = Helper.ReturnDsFromString(xml).Tables["Assets"];
            if (dt == null) return;
            var r=dt.NewRow();
            // The blank row with ID 0 at index 0 lets the user clear the asset; WriteDatarowValue
            // stores that empty text as DBNull.
            r["ID"] = 0;
            r["AssetName"] = string.Empty;
            dt.Rows.InsertAt(r,0);
            this.cboAssetName.DataSource = dt;
            this.cboAssetName.DisplayMember = "AssetName";
            this.cboAssetName.ValueMember = "ID";
        }

        private void GetOperationalStatuses()
        {
            // Same pattern as GetAssets: the AssetOperationalStatus table with a blank row first,
            // showing Detail and keeping ID as the value.
            var xml = _service.GetData("AssetOperationalStatus", new int?(0), 0, new int?(0));
            if (xml == null) return;
            var dt = Helper.ReturnDsFromString(xml).Tables["AssetOperationalStatus"];
            if (dt == null) return;
            var r = dt.NewRow();
            r["ID"] = 0;
            r["Detail"] = string.Empty;
            dt.Rows.InsertAt(r, 0);
            this.cboOperationalStatus.DataSource = dt;
            this.cboOperationalStatus.DisplayMember = "Detail";
            this.cboOperationalStatus.ValueMember = "ID";
        }

        private void GetAssetItemName(object assetId, string assetName)
        {
            // ID 0 is sent when nothing is selected, so the service then has only the name to go
            // on.
            var id = assetId == null ? 0 : int.Parse(assetId.ToString());
            var xml = _service.GetAssetEquipmentsWithRef(id, assetName);
            if(xml == null) return;
            // This response is an XML node, so its OuterXml is parsed, unlike the string responses
            // above.
            var dt = Helper.ReturnDsFromString(xml.OuterXml).Tables["Equipment"];
            if (dt == null) return;
            var r=dt.NewRow();
            r["ID"] = 0;
            r["Equipment Name"] = string.Empty;
            dt.Rows.InsertAt(r,0);
            this.cboItemName.DataSource = dt;
            this.cboItemName.DisplayMember = "Equipment Name";
            this.cboItemName.ValueMember = "ID";
            // Enabled here so that items can be chosen as soon as a list exists.
            this.cboItemName.Enabled = true;
        }

        /// <summary>
        /// Maps the active Excel row to a DataRow in Tables[0] and writes the value there; the row
        /// just below the data gets a new DataRow.
        /// </summary>
        private void UpdateWorksheetColumn(string columnName, object value)
        {
            
            Worksheet currentSheet = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            // The check compares the absolute row with the range's row count, which includes the
            // header. For a table at A1 with a header and 5 data rows, the count is 6, so rows up
            // to 7 pass.
            int rIndex = currentSheet.Application.ActiveCell.Row;
            // if the active row is below end of data range
            if (rIndex > currentSheet.ListObjects[1].Range.Rows.Count + 1)
                return;

            DataSet ds = _sti.Source;
            DataRow dr;

            try
            {
                // we don't need any extra offset when retrieving the data from _sti.Source
                // so just subtract the data range row from actual cell row
                dr = ds.Tables[0].Rows[rIndex - currentSheet.ListObjects[1].HeaderRowRange.Row - 1];
            }
            catch (IndexOutOfRangeException)
            {
                // The DataRowCollection indexer throws IndexOutOfRangeException past the end,
                // which is how a new entry row is detected.
                dr = ds.Tables[0].NewRow();
                // Only when the list object has exactly one row more than the DataTable are that
                // last worksheet row's non-empty cells copied into the new DataRow, by column
                // position.
                if (_sti.BoundListObject != null &&
                    currentSheet.ListObjects[1].ListRows.Count - 1 == ds.Tables[0].Rows.Count)
                {
                    int i = 0;
                    foreach (Range loRange in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                    {
                        // copy the value only of the last row so that
                        // other columns will now hold the correct value
                        if (loRange.Value2 != null)
                            dr[i] = loRange.Value2;
                        i++;
                    }
                }
                // The row is added in the Added state, so GetChanges reports it and Synchronize
                // becomes available.
                ds.Tables[0].Rows.Add(dr);
            }

            WriteDatarowValue(dr, columnName, value);
        }

        private static void WriteDatarowValue(DataRow dr, string columnName, object value)
        {
            
            // Skips the DataRowView type name, as in cboAssetName_SelectionChangeCommitted.
            if (value.ToString() == "System.Data.DataRowView") return;

            // A read-only column is unlocked just for this assignment and locked again, so lookup
            // columns can be set from the combos. In both branches empty text becomes DBNull.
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

            // a legacy code needs 0 as the ID
            if (string.IsNullOrEmpty(dr[0].ToString()))
                dr[0] = 0;
        }

        /// <summary>
        /// Errors collect silently and appear only after ShowErrors.
        /// </summary>
        public void AddError(string errMsg)
        {
            this.lstErrors.Items.Add(errMsg);
        }

        public void ShowErrors()
        {
            this.lstErrors.Visible = true;
            this.grpErrors.Visible = true;
        }

        public void ClearErrors()
        {
            // Hides the group as well, so an empty error box is never shown.
            this.lstErrors.Items.Clear();
            this.lstErrors.Visible = false;
            this.grpErrors.Visible = false;
        }

        public void SetLookUpText(SheetTrackerItem sti)
        {
            // Refreshes the combos from the active row. The asset comes first because the item
            // list is fetched from its selection.
            if (sti == null || sti.Source == null) return;

            this.UpdateComboBoxText (this.cboAssetName, this.cboAssetName.Tag.ToString());
            if (this.cboAssetName.SelectedValue != null || !String.IsNullOrEmpty(this.cboAssetName.Text))
            {
                this.GetAssetItemName(this.cboAssetName.SelectedValue, this.cboAssetName.Text);
            }

            this.UpdateComboBoxText (this.cboOperationalStatus, this.cboOperationalStatus.Tag.ToString());
            this.UpdateComboBoxText (this.cboItemName, this.cboItemName.Tag.ToString());
            // This overrides the states UpdateComboBoxText chose: asset and status are always
            // enabled, and the item combo only when an asset is named.
            this.EnableLookUp();
        }

        private void UpdateComboBoxText(ComboBox cbo, string columnName)
        {
            Worksheet currentSheet = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            // Every combo handler that writes or shows row values calls this.
            if (currentSheet.Application.ActiveCell == null) return;

            // disconnect the event so it wont fire unnecessarily
            if (cbo is CustomComboBox)
                cbo.TextChanged -= cboAssetName_SelectionChangeCommitted;

            int rIndex;
            // This is a 1-based data position. Example: with the header on row 3 and the active
            // cell on row 5, rIndex is 2, which reads Rows[1].
            rIndex = currentSheet.Application.ActiveCell.Row -
                     _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;
            if (rIndex > 0 && rIndex <= _sti.Source.Tables[0].Rows.Count)
            {
                string text = _sti.Source.Tables[0].Rows[rIndex - 1][columnName].ToString();
                cbo.Text = text;
                // A DropDownList combo does not take text missing from its list; the value is
                // added to the list, or becomes the only item when unbound, and set again.
                if (cbo.Text != text)
                {
                    //If the value they have selected is not in the current data source
                    if (cbo.DataSource != null)
                    {
                        AddComboItemToDisplay((DataTable) cbo.DataSource, text);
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
            else if (rIndex > 0 && rIndex <= _sti.Source.Tables[0].Rows.Count + 1)
            {
                // the last row, allow further input
                // IMPORTANT: No need to populate the combo if not necessary
                // the client has already called get data on the previous row
                if (cbo is CustomComboBox)
                    cbo.Text = string.Empty;
                else
                    cbo.SelectedIndex = -1;

                cbo.Enabled = true;
            }
            else
            {
                // The header, rows above the table or rows further below clear and disable the
                // combo.
                if (cbo is CustomComboBox)
                    cbo.Text = string.Empty;
                else
                    cbo.SelectedIndex = -1;

                cbo.Enabled = false;
            }

            // reconnect it back to the event
            if(cbo is CustomComboBox)
                cbo.TextChanged += cboAssetName_SelectionChangeCommitted;
        }

        /// <summary>
        /// Invokes this method when the selected value in the <see cref="ComboBox"/> result
        /// is not part of the query result. Example: It is outside the current page.
        /// </summary>
        private static void AddComboItemToDisplay(DataTable dt, string value)
        {
            // Column 0 gets ID 0 and column 1 gets the text, so the value shows only when the
            // second column is the DisplayMember.
            DataRow dr = dt.NewRow();
            dr[0] = 0;
            dr[1] = value;

            // Inserted at index 0, so it appears ahead of the blank row.
            dt.Rows.InsertAt(dr, 0);
        }

        public void EnableLookUp()
        {
            // Used to re-enable the lookups after DisableLookup.
            this.cboAssetName.Enabled = true;
            this.cboOperationalStatus.Enabled = true;
            this.cboItemName.Enabled = this.cboAssetName.Text != String.Empty;
        }

        public void DisableLookup()
        {
            this.cboAssetName.Enabled = false;
            this.cboOperationalStatus.Enabled = false;
            this.cboItemName.Enabled = false;
        }

        public void RefreshApplication()
        {
            // Just resync the current selected cell
            Worksheet currentSheet =
                (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            // Reactivates and dirties the current cell so Excel recalculates it and reruns its
            // cell handling.
            Range selCell = currentSheet.Application.ActiveCell;
            // force change event
            selCell.Activate();
            selCell.Dirty();
        }

        public int PageSize
        {
            // Both paging properties pass straight through to the pager control.
            get { return this.ucLoadManager.PageSize; }
            set { this.ucLoadManager.PageSize = value; }
        }

        public int CurrentPage
        {
            get { return this.ucLoadManager.CurrentPage; }
            set { this.ucLoadManager.CurrentPage = value; }
        }

        public void UpdateRefreshLookups()
        {
            // When the source holds at most one table, the pager's refresh-lookups option is
            // turned off.
            if (_sti.Source.Tables.Count <= 1)
                this.ucLoadManager.DisableRefreshLookups();
        }
        #endregion

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Passes the clicked item's text, the sheet name and every listed error to the export
            // helper.
            ExportErrorHelper.ExportErrors(e.ClickedItem.Text, SheetName, lstErrors.Items.Cast<string>());
	    }

        private void lstErrors_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click opens the export menu at the cursor; any other button hides it.
            if (e.Button==MouseButtons.Right)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            else
            {
                contextMenuStrip1.Visible = false;
            }
        }
    }
}
