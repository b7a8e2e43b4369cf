/*
 * Runs the actions-pane panel for the "Assets to Resolve" sheet, whose tracked table carries
 * External ID, ID and caltalia Asset Name columns. A range assigned to SelectedSheetTarget decides
 * whether the two bind buttons are usable, and EnableSelection then narrows that by the selected
 * row's name value. Binding either sends the row's ID to the web service or opens
 * frmAssociateAsset. On success it removes every row sharing the External ID from the tracked
 * DataTable and selects the old address again. Sheet rows map to DataTable rows by subtracting
 * _headerOffset, and the sync, filter, reload and home actions work as on the other sheet panels.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Tools.Excel;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Discovery.Forms;
using System.ComponentModel;

namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    public partial class ucAssetResolution : UserControl
    {
        /// <summary>
        /// Tracker item for this sheet, null until the sheet is tracked; its Source.Tables[0] is
        /// the table the sheet rows map onto.
        /// </summary>
        SheetTrackerItem sti;
        AssetResolution _sheet;
        Microsoft.Office.Interop.Excel.Range _selectedSheetTarget;
        /// <summary>
        /// Sheet row minus this gives the DataTable row: sheet row 3 is row 0, and sheet row 7 is
        /// row 4.
        /// </summary>
        const int _headerOffset = 3;
        const string _sheetName = "Assets to Resolve";
        /// <summary>
        /// A value of "none", in any letter case, in this column marks a row with no suggested
        /// asset.
        /// </summary>
        const string _nameColumn = "caltalia Asset Name";

        public Microsoft.Office.Interop.Excel.Range SelectedSheetTarget
        {
            get
            {
                return _selectedSheetTarget;
            }
            set
            {
                try
                {
                    // With an empty table nothing can be bound; the new range is not stored, so
                    // _selectedSheetTarget keeps its previous value.
                    if (sti.Source.Tables[0].Rows.Count == 0)
                        DisableSelection();
                    else
                    {
                        _selectedSheetTarget = value;
                        // Disabled for multi-row or multi-area selections, when the sheet's first
                        // list object (ListObjects is 1-based) is not active, on its header row,
                        // or on its insert row when one exists; only a single data row enables.
                        if (_selectedSheetTarget.Rows.Count > 1 ||
                            _selectedSheetTarget.Areas.Count > 1 ||
                            (_sheet.ListObjects.Count > 0 && !_sheet.ListObjects[1].Active))
                            DisableSelection();
                        else if (
                            _selectedSheetTarget.Rows.Row ==
                            _sheet.ListObjects[1].HeaderRowRange.Row)
                            DisableSelection();
                        else if (
                            _sheet.ListObjects[1].InsertRowRange != null &&
                            _selectedSheetTarget.Rows.Row ==
                            _sheet.ListObjects[1].InsertRowRange.Row)
                            DisableSelection();
                        else
                            EnableSelection();
                    }
                }
                catch
                {
                    // Any failure while checking, such as a null Source or a sheet with no list
                    // object, leaves both buttons disabled.
                    DisableSelection();
                }
            }
        }

        public ucAssetResolution()
        {
            _sheet = Globals.AssetResolution;
            InitializeComponent();
            InitData();
        }
        protected void InitData()
        {
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            UpdateLastSyncDisplay();
            // Detaching and then attaching keeps a single subscription across repeated calls.
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);

            // Called directly with null arguments to set the Synchronize button before any change
            // event fires.
            sti_SourceDataChanged(null, null);
        }
        private void btnHome_Click(object sender, EventArgs e)
        {
            if (sti != null)
                sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new UserControls.ucHome());
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            // Disabled before Synchronise to block a second click; the change check at the end
            // re-enables it only if edits remain.
            this.btnSync.Enabled = false;
            Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            sti.LastSyncDateTime = DateTime.Now;
            UpdateLastSyncDisplay();

            sti_SourceDataChanged(null, null);
        }
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            // Creates and registers a tracker item when none exists, so the filter dialog has one
            // to edit before any data has been loaded.
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }
            using (frmFilter f = new frmFilter(Globals.ThisWorkbook.Credentials, sti, false, ApplicationId.MobilePatrolDiscovery))
                f.ShowDialog();
        }
        private void btnReload_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, true, true);
            // B3 is on sheet row 3, which maps to data row 0 by the header offset.
            _sheet.Range["B3:B3", "B3:B3"].Activate();

            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            // Subscribes again here, because reloading may be the first point at which a tracker
            // item exists; the removal keeps it to one subscription.
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            sti_SourceDataChanged(null, null);
        }
        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (sti.Source != null)
            {
                // GetChanges returns null when nothing was added, modified or deleted, so the
                // button is highlighted only while there are unsynced edits.
                if (sti.Source.Tables[0].GetChanges() != null)
                {
                    this.btnSync.Enabled = true;
                    this.btnSync.BackColor = System.Drawing.Color.LightGreen;
                    this.btnSync.ForeColor = System.Drawing.Color.Blue;

                }
                else
                {
                    this.btnSync.Enabled = false;
                    this.btnSync.BackColor = System.Drawing.SystemColors.Control;
                    this.btnSync.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }

            this.btnSync.Refresh();
        }
        private void UpdateLastSyncDisplay()
        {
            // DateTime.MinValue means never synchronised; the labels then keep their current text.
            if (sti.LastSyncDateTime != DateTime.MinValue)
            {
                lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
                lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
            }
        }
        public void EnableSelection()
        {
            // Both buttons start enabled; a row whose name column reads "none" then turns off
            // suggestion binding and leaves only binding to another asset.
            this.SuspendLayout();
            btnBindAsset.Enabled = true;
            btnBindOtherAsset.Enabled = true;

            foreach (Microsoft.Office.Interop.Excel.Range row in _selectedSheetTarget.Rows)
            {
                int currentRow = row.Row;
                if (sti == null || sti.Source == null)
                    return;
                DataTable dt = sti.Source.Tables[0];
                // Example: sheet row 5 gives targetRow 2. The Count check passes over rows past
                // the end of the table, which leave both buttons on.
                int targetRow = currentRow - _headerOffset;
                // The negated inequality means the lower-cased name equals "none", so there is no
                // suggestion to bind to.
                if(dt.Rows.Count > targetRow && !(dt.Rows[targetRow][_nameColumn].ToString().ToLower() != "none"))
                {   // no suggestions
                    btnBindAsset.Enabled = false;
                    btnBindOtherAsset.Enabled = true;
                    break;    // kill the foreach loop to prevent false positives
                }
            }
            this.ResumeLayout();
        }

        public void DisableSelection()
        {
            this.SuspendLayout();
            btnBindAsset.Enabled = false;
            btnBindOtherAsset.Enabled = false;
            this.ResumeLayout();
        }

        private void btnBindAsset_Click(object sender, EventArgs e)
        {
            // Only an explicit Yes continues; No and Cancel both return.
            DialogResult confirm = MessageBox.Show("Are you sure you want to associate the suggested asset to the selected External ID?", "Confirm association", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (confirm != System.Windows.Forms.DialogResult.Yes)
                return;
            // The selected sheet row maps to its data row by the header offset, and that row's ID
            // is sent to the service as the suggestion ID.
            DataRow dr = sti.Source.Tables[0].Rows[_selectedSheetTarget.Row - _headerOffset];
            BindToSuggestion(Int32.Parse(dr["ID"].ToString()));
        }

        private void btnBindOtherAsset_Click(object sender, EventArgs e)
        {
            // Builds a RowFilter on External ID and doubles single quotes, so a value ab'c appears
            // as 'ab''c' in the filter expression.
            string filter = string.Format("[External ID] = '{0}'", sti.Source.Tables[0].Rows[_selectedSheetTarget.Row - _headerOffset]["External ID"].ToString().Replace("'", "''"));
            // CurrentRows leaves out deleted rows, so the view holds the live rows that share this
            // External ID.
            DataView dv = new DataView(sti.Source.Tables[0], filter, null, DataViewRowState.CurrentRows);

            frmAssociateAsset f = new frmAssociateAsset();
            // The dialog receives the ID of the first matching row.
            f.QueueAssetSuggestionID = Int32.Parse(dv[0]["ID"].ToString());

            f.Text = "Associate Asset to External Asset";

            // The absolute A1 address is saved before the dialog, because the rows under the
            // selection are removed afterwards.
            string oldAnchor = SelectedSheetTarget.get_Address(true, true, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, false, System.Type.Missing);

            DialogResult result = f.ShowDialog();
            f.Dispose();
            // Only Cancel stops here; any other dialog result removes the rows.
            if (result == System.Windows.Forms.DialogResult.Cancel) return;

            foreach (DataRowView drv in dv)
            {
                // Rows.Remove takes the rows out of the table instead of marking them deleted, so
                // they do not count as pending changes for the Synchronize button.
                sti.Source.Tables[0].Rows.Remove(drv.Row);
            }

            // Selecting A1 and then the old address again sets the selection back on the same
            // cells, which now lie over different rows after the removals.
            sti.BindingWorksheet.Range["A1", "A1"].Select();
            sti.BindingWorksheet.Range[oldAnchor, oldAnchor].Select();


        }
        private void BindToSuggestion(int QueueAssetSuggestionID)
        {
            // On success the service replies with the suggestion ID itself; any other reply is
            // treated as an error payload.
            string strResult = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.MobilePatrolDiscovery).SetDiscoveryAssetAssociationBySuggestion(QueueAssetSuggestionID);

            // The ID is compared as invariant-culture text: for ID 42, success means the reply is
            // exactly "42".
            if (strResult == QueueAssetSuggestionID.ToString(System.Globalization.CultureInfo.InvariantCulture))
            {
                string oldAnchor = SelectedSheetTarget.get_Address(true, true, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, false, System.Type.Missing);

                // Same removal as in the other-asset path: every live row sharing the selected
                // row's External ID is removed, and the old address is selected again.
                string filter = string.Format("[External ID] = '{0}'", sti.Source.Tables[0].Rows[_selectedSheetTarget.Row - _headerOffset]["External ID"].ToString().Replace("'", "''"));
                DataView dv = new DataView(sti.Source.Tables[0], filter, null, DataViewRowState.CurrentRows);
                    foreach (DataRowView drv in dv)
                    {
                        sti.Source.Tables[0].Rows.Remove(drv.Row);
                    }
                    sti.BindingWorksheet.Range["A1", "A1"].Select();
                    sti.BindingWorksheet.Range[oldAnchor, oldAnchor].Select();
            }
            else
            {
                // The error reply is parsed into a DataSet, and each Description in its first
                // table becomes one line of the message box.
                DataSet ds = Helper.ReturnDsFromString(strResult);
                string strMessages = string.Empty;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (strMessages.Length > 0) strMessages += "\n";
                    strMessages += row["Description"];
                }
                MessageBox.Show(strMessages, "Error creating association", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
