/*
 * Side panel for the "Hosts to Resolve" sheet. It decides which binding buttons are enabled from
 * the single data row the user selects, and binds that row's external host either to the suggested
 * host through the web service or to a host picked in a dialog. After a successful bind it removes
 * every row with the same External ID. Sheet rows map to table rows by subtracting _headerOffset,
 * and the Synchronize button follows whether the table holds uncommitted changes.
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
    public partial class ucHostResolution : UserControl
    {
        /// <summary>
        /// Tracker item for the sheet; the first table of its Source DataSet holds the rows shown
        /// in the list.
        /// </summary>
        SheetTrackerItem sti;
        HostResolution _sheet;
        /// <summary>
        /// Last range accepted by the SelectedSheetTarget setter; the bind handlers turn its Row
        /// into a table index.
        /// </summary>
        Microsoft.Office.Interop.Excel.Range _selectedSheetTarget;
        /// <summary>
        /// Gap between a worksheet row number and a table row index: sheet row 3 is table row 0,
        /// and sheet row 10 is table row 7.
        /// </summary>
        const int _headerOffset = 3;
        const string _sheetName = "Hosts to Resolve";
        /// <summary>
        /// A value of "none" in this column, in any letter case, means the row has no suggested
        /// host.
        /// </summary>
        const string _nameColumn = "caltalia Host Name";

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
                    // When the table is empty, both buttons are disabled and the previously stored
                    // target is kept.
                    if (sti.Source.Tables[0].Rows.Count == 0)
                        DisableSelection();
                    else
                    {
                        _selectedSheetTarget = value;
                        // Only a single-row, single-area selection qualifies, and only when the
                        // sheet's first list object (ListObjects is 1-based) is active.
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
                    // Any exception thrown while checking, including a null sti or Source,
                    // disables both buttons instead of propagating.
                    DisableSelection();
                }
            }
        }

        public ucHostResolution()
        {
            // The selection checks and Reload use _sheet, the host-resolution sheet.
            _sheet = Globals.HostResolution;
            InitializeComponent();
            InitData();
        }
        protected void InitData()
        {
            // When no tracker item exists yet, the method returns early, so there is no
            // subscription and no sync display.
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            UpdateLastSyncDisplay();
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);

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
            // The button is disabled first so repeated clicks do nothing during the sync. The
            // change check at the end may enable it again.
            this.btnSync.Enabled = false;
            Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            // The sync time is stamped locally with the current clock after Synchronise returns.
            sti.LastSyncDateTime = DateTime.Now;
            UpdateLastSyncDisplay();

            sti_SourceDataChanged(null, null);
        }
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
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
            _sheet.Range["B3:B3", "B3:B3"].Activate();

            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti == null) return;
            sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
            sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            sti_SourceDataChanged(null, null);
        }
        private void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // When Source is null, the button keeps whatever state it had.
            if (sti.Source != null)
            {
                // GetChanges returns null when the table has no added, modified or deleted rows.
                // Only pending changes enable and highlight Synchronize.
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

            // Repaints the button at once rather than waiting for the next paint cycle.
            this.btnSync.Refresh();
        }
        private void UpdateLastSyncDisplay()
        {
            // MinValue means the sheet was never synced, so the labels keep their "--" text.
            if (sti.LastSyncDateTime != DateTime.MinValue)
            {
                lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
                lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
            }
        }

        /// <summary>
        /// Enables both buttons, then checks each selected row. When a row's name column reads
        /// "none", it turns off bind-to-suggestion and leaves bind-to-other on. For example, sheet
        /// row 7 is table row 4; if that row's host name is "None", only bind-to-other stays on. A
        /// row beyond the table's end is skipped, so both buttons stay enabled.
        /// </summary>
        public void EnableSelection()
        {
            this.SuspendLayout();
            btnBindAsset.Enabled = true;
            btnBindOtherAsset.Enabled = true;

            foreach (Microsoft.Office.Interop.Excel.Range row in _selectedSheetTarget.Rows)
            {
                int currentRow = row.Row;
                if (sti == null || sti.Source == null)
                    return;
                DataTable dt = sti.Source.Tables[0];
                int targetRow = currentRow - _headerOffset;
                // The double negation means the value equals "none" after lower-casing.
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
            // Only Yes goes ahead; No, Cancel or closing the box leaves everything as it was.
            DialogResult confirm = MessageBox.Show("Are you sure you want to associate the suggested host to the selected External ID?", "Confirm association", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (confirm != System.Windows.Forms.DialogResult.Yes)
                return;
            DataRow dr = sti.Source.Tables[0].Rows[_selectedSheetTarget.Row - _headerOffset];
            // The ID field must parse as an Int32, or Parse throws here.
            BindToSuggestion(Int32.Parse(dr["ID"].ToString()));
        }

        private void btnBindOtherAsset_Click(object sender, EventArgs e)
        {
            // Doubling the single quotes escapes them for the RowFilter literal, so O'Neil becomes
            // 'O''Neil'. The filter matches every current row that shares the selected External
            // ID.
            string filter = string.Format("[External ID] = '{0}'", sti.Source.Tables[0].Rows[_selectedSheetTarget.Row - _headerOffset]["External ID"].ToString().Replace("'", "''"));
            DataView dv = new DataView(sti.Source.Tables[0], filter, null, DataViewRowState.CurrentRows);

            frmAssociateAsset f = new frmAssociateAsset();
            // The dialog gets the ID of the first matching row.
            f.QueueAssetSuggestionID = Int32.Parse(dv[0]["ID"].ToString());

            f.Text = "Associated Host to External Host (Virtual)";
            // Find searches nested controls too, and the label's caption is changed to "Host
            // Number".
            Control[] lbl = f.Controls.Find("lblAssetNumber", true);
            ((Label)lbl[0]).Text = "Host Number";

            // The address is saved in absolute A1 form, such as "$B$7", before the dialog runs, so
            // the same cell can be selected again afterwards.
            string oldAnchor = SelectedSheetTarget.get_Address(true, true, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, false, System.Type.Missing);

            DialogResult result = f.ShowDialog();
            f.Dispose();
            // Only Cancel stops here; any other dialog result removes the matching rows.
            if (result == System.Windows.Forms.DialogResult.Cancel) return;

            foreach (DataRowView drv in dv)
            {
                // Rows.Remove detaches each row rather than marking it Deleted, so these removals
                // don't count as pending changes for Synchronize.
                sti.Source.Tables[0].Rows.Remove(drv.Row);
            }

            // Selecting A1 and then the saved address changes the selection twice and ends on the
            // same address as before the removal.
            sti.BindingWorksheet.Range["A1", "A1"].Select();
            sti.BindingWorksheet.Range[oldAnchor, oldAnchor].Select();


        }
        private void BindToSuggestion(int QueueAssetSuggestionID)
        {
            // The service returns a string: the same ID on success, or otherwise text that is
            // parsed into a DataSet of messages.
            string strResult = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.MobilePatrolDiscovery).SetDiscoveryAssetAssociationBySuggestion(QueueAssetSuggestionID);

            // Success means an exact echo of the ID in invariant culture; for example, 42 must
            // come back as "42".
            if (strResult == QueueAssetSuggestionID.ToString(System.Globalization.CultureInfo.InvariantCulture))
            {
                // The address is captured before any rows are removed, for the same reselection
                // the other bind handler does.
                string oldAnchor = SelectedSheetTarget.get_Address(true, true, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, false, System.Type.Missing);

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
                // Each Description value in the first returned table becomes one line of the error
                // box, joined with "\n" and with no leading newline.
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
