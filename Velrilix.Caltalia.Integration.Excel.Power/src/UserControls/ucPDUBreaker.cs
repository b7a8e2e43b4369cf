/*
 * Turns a selection of breaker-position rows on the "PDU Breaker" worksheet into one-, two- or
 * three-phase breakers, or clears them, by writing columns of the first table in the sheet tracker
 * item's source DataSet, where a worksheet row r maps to table row r - 3. Setting
 * SelectedSheetTarget counts the distinct selected rows, and SetBreakerGroupStatus uses that count
 * to enable the create and clear buttons, so the selection must be set before any create or clear
 * handler runs. Each create handler first walks the selection to check that every row is empty
 * and, for groups, that each group shares one PDU and panel; it then walks it again to write the
 * leg, name, phase type and master position. The shared sti field is found lazily and its
 * SourceDataChanged event drives the Synchronize button, which turns on and is highlighted
 * whenever the table has pending changes. Loading pages, synchronising and setting the filter all
 * go through the workbook's DataManagerController.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Velrilix.Caltalia.Integration.Excel.Power.Properties;

namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class ucPDUBreaker : UserControl, IActionPaneControl,IPaginatedControl
    {
        /// <summary>
        /// Tracker item for the "PDU Breaker" sheet; it may stay null until a load, filter or sync
        /// finds or creates it, and every breaker handler reads its Source.Tables[0].
        /// </summary>
        private SheetTrackerItem sti;
        /// <summary>
        /// Setting this stores the range and recomputes which buttons are enabled from the number
        /// of distinct rows it covers.
        /// </summary>
        public Excel.Range SelectedSheetTarget
        {
            get
            {
                return _selectedSheetTarget;
            }

            set
            {
                _selectedSheetTarget = value;
                // Holds distinct worksheet row numbers, so rows covered by more than one
                // overlapping area are counted once.
                List<int> rowIdList = new List<int>();
                foreach (Excel.Range r in _selectedSheetTarget.Areas)
                {
                    // Areas spanning at least every row of the sheet (whole-column selections) are
                    // skipped, so selecting a column header adds no rows and leaves the breaker
                    // buttons disabled.
                    if (r.Rows.Count < _worksheetRowCount)
                    {
                        foreach (Excel.Range area in r.Rows)
                        {
                            if(!rowIdList.Contains(area.Cells.Row))
                            {
                                rowIdList.Add(area.Cells.Row);
                            }  
                        }
                    }
                }
                // Example: selecting rows 5 to 8 gives a count of 4, which enables the one- and
                // two-phase buttons but not the three-phase one.
                SetBreakerGroupStatus(rowIdList.Count);
            }
        }

        /// <summary>
        /// Builds the designer controls, adds a lookup control below the header, and wires the
        /// Synchronize button to the tracker item if one already exists for this sheet.
        /// </summary>
        public ucPDUBreaker()
        {
            InitializeComponent();
            // Cached so the SelectedSheetTarget setter can recognise an area that covers the whole
            // sheet height.
            _worksheetRowCount = ((Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet).Rows.Count;
            ucLoadManager.PageSize = UserSettings.DefaultPageSize;
            // May return null when the sheet has not been loaded or filtered yet; the handlers
            // that need it look it up again later.
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            ucLookUp lookup = new ucLookUp(_sheetName) { Name = "ucLookup" };
            // The lookup control is placed at a fixed vertical offset of 348 below the header
            // column; ucPDUBreaker_Load later positions the error group relative to it.
            lookup.PlaceControl(lblHeader.Left, 348, this.Width);
            this.Controls.Add(lookup);
            // Without a tracker item there is no last-sync time to show and no event to subscribe
            // to, so construction stops here.
            if (sti == null)
            {
                return;
            }

            UpdateLastSyncDisplay();
            // Removing the handler before adding it keeps exactly one subscription even if this
            // runs more than once for the same tracker item.
            this.sti.SourceDataChanged -= sti_SourceDataChanged;
            this.sti.SourceDataChanged += sti_SourceDataChanged;
            // Calling the handler directly sets the Synchronize button's initial enabled state and
            // colours from the current pending changes.
            sti_SourceDataChanged(null, null);
        }

        /// <summary>
        /// Runs after construction, once the lookup control exists, so the error group can be moved
        /// to sit 5 pixels below wherever the lookup control ended up.
        /// </summary>
        private void ucPDUBreaker_Load(object sender, EventArgs e)
        {
            var ___loadasset = this.Controls.Find("ucLookup", true);
            var _control = ___loadasset[0];
            grpErrors.Top = _control.Top + _control.Height + 5;
        }

        /// <summary>
        /// Replaces everything in the actions pane with a new home control, which drops this
        /// control from the pane.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        /// <summary>
        /// Pushes pending changes for this sheet through DataManagerController.Synchronise, then
        /// records the sync time and refreshes the button state.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached while synchronising so table changes made during the
                // sync do not toggle the button; the finally block reattaches it whether or not
                // the sync fails.
                sti.SourceDataChanged -= sti_SourceDataChanged;
                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
                if (sti == null)
                {
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem
                        (_sheetName);
                }

                // The sync time is stamped locally with DateTime.Now after a successful
                // Synchronise, and UpdateLastSyncDisplay shows it.
                sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();
                this.sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // On failure the user sees the exception message, and the button state is
                // recomputed so it reflects whatever changes are still pending.
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (sti != null)
                    sti_SourceDataChanged(null, null);
                return;
            }
            finally
            {
                if (sti != null)
                {
                    sti.SourceDataChanged += sti_SourceDataChanged;
                }
            }
        }

        /// <summary>
        /// Makes sure a tracker item exists for this sheet, first by looking it up and then by
        /// creating and registering a new one, because the filter dialog needs one to work on.
        /// </summary>
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem
                    (_sheetName);
            }

            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }

            // The filter dialog is shown modally and disposed when it closes; it receives the
            // workbook credentials, the tracker item and the Excel Power application id.
            using (frmFilter Filter = new frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.MSExcelPower))
            {
                Filter.ShowDialog();
            }
        }

        

        #region Variables

        private const string _sheetName = "PDU Breaker";
        private Excel.Range _selectedSheetTarget;
        /// <summary>
        /// Worksheet row minus this value gives the table row index, so sheet row 3 is table row 0
        /// and sheet row 5 is table row 2.
        /// </summary>
        private const int _headerOffset = 3;
        private const string _message = "A selected breaker position already contains a breaker. \r\n\r\n Please select empty breaker positions only or remove existing breakers first.";
        private const string _title = "Unable to create breaker";
        /// <summary>
        /// The {0} and {1} placeholders are filled with "PDU Name:Panel Name" keys of the first row
        /// of a group and of the row that does not match it.
        /// </summary>
        private const string _crossPduErrorMessage = "A breaker group cannot exist across multiple PDUs or Panels. \r\n\r\n Please re-check your breaker groupings on '{0}' and '{1}'.";
        /// <summary>
        /// Number of rows on the active sheet, read once in the constructor.
        /// </summary>
        private int _worksheetRowCount;
        #endregion

        #region Event Handlers

        /// <summary>
        /// Loads a page of sheet data after confirming with the user when unsynchronised changes
        /// exist, then rebinds the lookups if asked and rewires the change notification.
        /// </summary>
        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            bool loaddata = true;
            // An enabled Synchronize button means the table has pending changes; loading would
            // replace them, so the user is asked first, with No as the default answer.
            if (btnSync.Enabled)
            {
                loaddata = System.Windows.Forms.MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData,
                       "Load",
                       MessageBoxButtons.YesNo,
                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (!loaddata)
            {
                return;
            }

            // The load manager is disabled during the load so another load cannot be started, and
            // re-enabled at the end.
            ucLoadManager.Enabled = false;
            // The boolean result of LoadData is handed back through the event args as PageLoaded,
            // so the load manager knows whether the page was loaded.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, e.PageSize, e.Page, e.RefreshLookups, true, true);
            //Remove Highlighted Range
            Globals.PDUBreaker.Range["B3:B3", "B3:B3"].Activate();
            // The lookup control is found by the name "ucLookup" given to it in the constructor; a
            // failed lookup here would throw on the [0] index.
            if (e.RefreshLookups)
            {
                ((ucLookUp)this.Controls.Find("ucLookup", true)[0]).BindData();
            }
            // A first load can create the tracker item, so it is looked up again before
            // subscribing.
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }

            if (sti != null)
            {

                // Unsubscribing first avoids a second handler when a page is loaded again for the
                // same tracker item.
                sti.SourceDataChanged -= sti_SourceDataChanged;
                sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
            }
            ucLoadManager.Enabled = true;

        }

        /// <summary>
        /// Enables and highlights the Synchronize button when the first source table has any added,
        /// modified or deleted rows, and restores default colours when it has none.
        /// </summary>
        void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
            {
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem
                    (_sheetName);
            }

            if (sti.Source != null)
            {
                // DataTable.GetChanges returns null when there are no pending changes, which is
                // what separates the two button states.
                if (sti.Source.Tables[0].GetChanges() != null)
                {
                    btnSync.Enabled = true;
                    btnSync.BackColor = System.Drawing.Color.LightGreen;
                    btnSync.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    btnSync.Enabled = false;
                    btnSync.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    btnSync.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
            // Refresh forces an immediate repaint so the new colours show even while a long
            // operation keeps the UI thread busy.
            btnSync.Refresh();
        }

        /// <summary>
        /// Creates a single-phase breaker on each selected row, but only after checking that every
        /// selected row is marked "Is Empty".
        /// </summary>
        private void btnCreateBreaker1_Click(object sender, EventArgs e)
        {
            // make sure all selected positions are empty
            foreach (Excel.Range selectedArea in _selectedSheetTarget.Areas)
            foreach (Excel.Range selectedRow in selectedArea.Rows)
            {
                int r = selectedRow.Row;
                // Table row index is the worksheet row minus the three-row offset; any selected
                // row that is not empty stops the handler before anything is written.
                DataRow _row = sti.Source.Tables[0].Rows[r - _headerOffset];
                if ((bool)_row["Is Empty"])
                {
                    continue;
                }
                else
                {
                    MessageBox.Show(_message, _title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Tracks worksheet rows already written so overlapping areas do not write the same row
            // twice.
            List<int> duplicates = new List<int>();

            foreach (Excel.Range selectedArea in _selectedSheetTarget.Areas)
            foreach (Excel.Range selectedRow in selectedArea.Rows)
            {
                if (!duplicates.Contains(selectedRow.Cells.Row))
                {
                    duplicates.Add(selectedRow.Cells.Row);
                    int r = selectedRow.Row;
                    DataRow row = sti.Source.Tables[0].Rows[r - _headerOffset];
                    // Unless "Maintain breaker grouping" is checked, every row becomes its own
                    // breaker on leg L1, named "Panel Name/Breaker Position" and acting as its own
                    // phase master.
                    if (!chkMaintainGrouping.Checked)
                    {
                    // do update on actual data
                        Helper.WriteDatarowValue(row, "Breaker leg", "L1");
                        Helper.WriteDatarowValue(row, "Breaker Name", row["Panel Name"] + "/" + row["Breaker Position"]);
                        Helper.WriteDatarowValue(row, "Phase Power Type", "One Phase");
                        Helper.WriteDatarowValue(row, "Amperage", null);
                        Helper.WriteDatarowValue(row, "Type", "A");
                        Helper.WriteDatarowValue(row, "Is Powered", false);
                        Helper.WriteDatarowValue(row, "Phase Master Position", row["Breaker Position"]);
                        Helper.WriteDatarowValue(row, "Is Empty", false);
                        continue;
                    }
                    // keep groups together
                    Int64 divmod;
                    // With grouping kept, only positions whose remainder after dividing by 3 is 1
                    // are written: position 4 gives 4 = 1*3 + 1 and becomes a breaker, while
                    // position 5 (remainder 2) is left unchanged.
                    Math.DivRem(int.Parse(row["Breaker Position"].ToString()), 3, out divmod);
                    if (divmod == 1)
                    {
                        Helper.WriteDatarowValue(row, "Breaker leg", "L1");
                        Helper.WriteDatarowValue(row, "Breaker Name", row["Panel Name"] + "/" + row["Breaker Position"]);
                        Helper.WriteDatarowValue(row, "Phase Power Type", "One Phase");
                        Helper.WriteDatarowValue(row, "Amperage", null);
                        Helper.WriteDatarowValue(row, "Type", "A");
                        Helper.WriteDatarowValue(row, "Is Powered", false);
                        Helper.WriteDatarowValue(row, "Phase Master Position", row["Breaker Position"]);
                        Helper.WriteDatarowValue(row, "Is Empty", false);
                    }
                }
            }
        }


        /// <summary>
        /// Groups the selected rows into pairs in selection order and makes each pair a two-phase
        /// breaker, the first row being leg L1 and phase master, the second leg L2.
        /// </summary>
        private void btnCreateBreaker2_Click(object sender, EventArgs e)
        {
            string firstPDU = string.Empty;
            int duplicateCount = 1;
            Collection<string> groupedBreakers = new Collection<string>();
            int countRows = 0;
            int groupCount = 0;
            int firstBreakerNumber = 0;
            int secondBreakerNumber = 0;

            // see if all rows are on same Panel and PDU and that they are all empty
            foreach (Excel.Range selectedArea in _selectedSheetTarget.Areas)
            foreach (Excel.Range selectedRow in selectedArea.Rows)
            {
                int r = selectedRow.Row;
                var sheetTable = sti.Source.Tables[0];
                countRows = countRows + 1;
                // Odd-numbered rows remember their breaker position and each even-numbered row
                // closes a pair, so positions 7 then 9 add the label "7/9" to groupedBreakers.
                if (countRows % 2 == 0)
                {
                    secondBreakerNumber = int.Parse(sheetTable.Rows[r - _headerOffset]["Breaker Position"].ToString());
                    groupedBreakers.Add(string.Format("{0}/{1}", firstBreakerNumber, secondBreakerNumber));
                }
                else
                {
                    firstBreakerNumber = int.Parse(sheetTable.Rows[r - _headerOffset]["Breaker Position"].ToString());
                }
                // duplicateCount runs 1, 2, 1, 2 and so on: at 1 the "PDU:Panel" key of the pair's
                // first row is captured, at 2 the second row is compared with it.
                if (duplicateCount == 1)
                {
                    firstPDU = string.Format("{0}:{1}", sheetTable.Rows[r - _headerOffset]["PDU Name"], sheetTable.Rows[r - _headerOffset]["Panel Name"]);
                }

                // A mismatch inside one pair aborts with the cross-PDU message; different pairs
                // may still sit on different PDUs or panels because the key is reset after each
                // pair.
                if ((firstPDU != string.Format("{0}:{1}", sheetTable.Rows[r - _headerOffset]["PDU Name"], sheetTable.Rows[r - _headerOffset]["Panel Name"])) && duplicateCount != 1)
                {
                    MessageBox.Show(string.Format(_crossPduErrorMessage, firstPDU, string.Format("{0}:{1}", sheetTable.Rows[r - _headerOffset]["PDU Name"], sheetTable.Rows[r - _headerOffset]["Panel Name"])), _title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Reset after the second row so the increment below brings the counter back to 1
                // for the next pair.
                if (duplicateCount == 2)
                {
                    firstPDU = string.Empty;
                    duplicateCount = 0;
                }

                duplicateCount = duplicateCount + 1;

                // The emptiness check comes after the PDU check, so on a row that fails both the
                // cross-PDU message is the one shown.
                if ((bool)sheetTable.Rows[r - _headerOffset]["Is Empty"])
                {
                    continue;
                }
                else
                {
                    MessageBox.Show(_message, _title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // create groups
            int duplicates = 0;
            // Position of the most recent L1 row; the L2 row that follows it in the same pair
            // records this as its phase master.
            int masterBreakerNumber = 0;
            List<int> uniqueRows = new List<int>();
            countRows = 0;
            groupCount = 0;
            foreach (Excel.Range selectedArea in _selectedSheetTarget.Areas)
            foreach (Excel.Range selectedRow in selectedArea.Rows)
            {
                // Worksheet rows repeated across overlapping areas are written only once.
                if (!uniqueRows.Contains(selectedRow.Cells.Row))
                {
                    uniqueRows.Add(selectedRow.Cells.Row);
                    duplicates = duplicates + 1;
                    int r = selectedRow.Row;
                    var sheetTable = sti.Source.Tables[0];
                    // With grouping kept, the leg comes from the breaker position's remainder
                    // after dividing by 3; without it, the leg comes from whether the row is odd
                    // or even in selection order.
                    if (chkMaintainGrouping.Checked)
                    {
                        // create groups keeping existing groups together
                        DataRow row = sheetTable.Rows[r - _headerOffset];
                        Int64 divMod;
                        Math.DivRem(int.Parse(row["Breaker Position"].ToString()), 3, out divMod);
                        // groupedBreakers[groupCount] is the pair label built in the first pass,
                        // and groupCount advances after every second row, so both rows of a pair
                        // get the same name, such as "Panel/7/9".
                        Helper.WriteDatarowValue(row, "Breaker Name", row["Panel Name"] + "/" + groupedBreakers[groupCount]);
                        countRows = countRows + 1;
                        if (countRows % 2 == 0)
                        {
                            groupCount = groupCount + 1;
                        }
                        // Remainder 1 (positions 1, 4, 7 ...) makes the L1 master; remainder 2
                        // makes an L2 pointing at the last master; remainder 0 gets only the name
                        // written above.
                        if (divMod == 1)
                        {
                            Helper.WriteDatarowValue(row, "Breaker leg", "L1");
                            Helper.WriteDatarowValue(row, "Phase Power Type", "Two Phase");
                            Helper.WriteDatarowValue(row, "Amperage", null);
                            Helper.WriteDatarowValue(row, "Type", "A");
                            Helper.WriteDatarowValue(row, "Is Powered", false);
                            Helper.WriteDatarowValue(row, "Phase Master Position", row["Breaker Position"]);
                            Helper.WriteDatarowValue(row, "Is Empty", false);
                            masterBreakerNumber = int.Parse(row["Breaker Position"].ToString());
                        }
                        else if (divMod == 2)
                        {
                            Helper.WriteDatarowValue(row, "Breaker leg", "L2");
                            Helper.WriteDatarowValue(row, "Phase Power Type", "Two Phase");
                            Helper.WriteDatarowValue(row, "Amperage", null);
                            Helper.WriteDatarowValue(row, "Type", "A");
                            Helper.WriteDatarowValue(row, "Is Powered", false);
                            Helper.WriteDatarowValue(row, "Phase Master Position", masterBreakerNumber);
                            Helper.WriteDatarowValue(row, "Is Empty", false);
                        }
                    }
                    else
                    {
                        // create groups ignoring existing groups
                        Int64 divisor;
                        // divisor is the remainder of the running row count divided by 2: the 1st,
                        // 3rd, ... rows give 1 and become L1 masters, the 2nd, 4th, ... give 0 and
                        // become L2 rows.
                        Math.DivRem(duplicates, 2, out divisor);
                        DataRow row = sheetTable.Rows[r - _headerOffset];
                        Helper.WriteDatarowValue(row, "Breaker Name", row["Panel Name"] + "/" + groupedBreakers[groupCount]);
                        countRows = countRows + 1;
                        if (countRows % 2 == 0)
                        {
                            groupCount = groupCount + 1;
                        }
                        // Example: positions 7 then 9: the first row (count 1, remainder 1)
                        // becomes L1 with master 7, and the second (count 2, remainder 0) becomes
                        // L2 with master 7.
                        if (divisor == 0)
                        {
                            Helper.WriteDatarowValue(row, "Breaker leg", "L2");
                            Helper.WriteDatarowValue(row, "Phase Power Type", "Two Phase");
                            Helper.WriteDatarowValue(row, "Amperage", null);
                            Helper.WriteDatarowValue(row, "Type", "A");
                            Helper.WriteDatarowValue(row, "Is Powered", false);
                            Helper.WriteDatarowValue(row, "Phase Master Position", masterBreakerNumber);
                            Helper.WriteDatarowValue(row, "Is Empty", false);
                        }
                        else if (divisor == 1)
                        {
                            Helper.WriteDatarowValue(row, "Breaker leg", "L1");
                            Helper.WriteDatarowValue(row, "Phase Power Type", "Two Phase");
                            Helper.WriteDatarowValue(row, "Amperage", null);
                            Helper.WriteDatarowValue(row, "Type", "A");
                            Helper.WriteDatarowValue(row, "Is Powered", false);
                            Helper.WriteDatarowValue(row, "Phase Master Position", row["Breaker Position"]);
                            Helper.WriteDatarowValue(row, "Is Empty", false);
                            masterBreakerNumber = int.Parse(row["Breaker Position"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups the selected rows into triples in selection order and makes each triple a
        /// three-phase breaker with legs L1, L2 and L3 sharing one phase master.
        /// </summary>
        private void btnCreateBreaker3_Click(object sender, EventArgs e)
        {
            string firstPDU = string.Empty;
            int duplicateCount = 1;
            Collection<string> groupedBreakers = new Collection<string>();
            int countRows = 0;
            int groupCount = 0;
            int firstBreakerNumber = 0;
            int secondBreakerNumber = 0;
            int thirdBreakerNumber = 0;

            // see if all rows are on same Panel and PDU and that they are all empty
            foreach (Excel.Range selectedArea in _selectedSheetTarget.Areas)
            foreach (Excel.Range selectedRow in selectedArea.Rows)
            {
                int r = selectedRow.Row;
                var sheetTable = sti.Source.Tables[0];
                countRows = countRows + 1;
                // Each third row completes a triple label; if the third position is below the
                // second, those two swap places in the label, so 1, 5, 3 gives "1/3/5" while 1, 3,
                // 5 stays "1/3/5".
                if (countRows % 3 == 0)
                {
                    thirdBreakerNumber = int.Parse(sheetTable.Rows[r - _headerOffset]["Breaker Position"].ToString());
                    groupedBreakers.Add(thirdBreakerNumber < secondBreakerNumber ? string.Format("{0}/{2}/{1}", firstBreakerNumber, secondBreakerNumber, thirdBreakerNumber) 
                                                                                : string.Format("{0}/{1}/{2}", firstBreakerNumber, secondBreakerNumber, thirdBreakerNumber));
                }
                else if (countRows % 3 == 2)
                {
                    secondBreakerNumber = int.Parse(sheetTable.Rows[r - _headerOffset]["Breaker Position"].ToString());
                }
                else
                {
                    firstBreakerNumber = int.Parse(sheetTable.Rows[r - _headerOffset]["Breaker Position"].ToString());
                }
                // Same PDU and panel check as the two-phase handler, but the counter cycles 1 to
                // 3, so all three rows of a triple must share a "PDU:Panel" key.
                if (duplicateCount == 1)
                {
                    firstPDU = string.Format("{0}:{1}", sheetTable.Rows[r - _headerOffset]["PDU Name"], sheetTable.Rows[r - _headerOffset]["Panel Name"]);
                }

                if ((firstPDU != string.Format("{0}:{1}", sheetTable.Rows[r - _headerOffset]["PDU Name"], sheetTable.Rows[r - _headerOffset]["Panel Name"])) && duplicateCount != 1)
                {
                    MessageBox.Show(string.Format(_crossPduErrorMessage, firstPDU, string.Format("{0}:{1}", sheetTable.Rows[r - _headerOffset]["PDU Name"], sheetTable.Rows[r - _headerOffset]["Panel Name"])), _title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (duplicateCount == 3)
                {
                    firstPDU = string.Empty;
                    duplicateCount = 0;
                }

                duplicateCount = duplicateCount + 1;

                if ((bool)sheetTable.Rows[r - _headerOffset]["Is Empty"])
                {
                    continue;
                }
                else
                {
                    MessageBox.Show(_message, _title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // perform breaker creation
            int duplicates = 0;
            int masterBreakerNumber = 0;
            List<int> uniqueRows = new List<int>();
            countRows = 0;
            groupCount = 0;
            foreach (Excel.Range selectedArea in _selectedSheetTarget.Areas)
            foreach (Excel.Range selectedRow in selectedArea.Rows)
            {
                // Rows repeated across overlapping areas are written only once; every written row
                // gets the label of the current triple, and groupCount advances after every third
                // row.
                if (!uniqueRows.Contains(selectedRow.Cells.Row))
                {
                    uniqueRows.Add(selectedRow.Cells.Row);
                    duplicates = duplicates + 1;
                    int r = selectedRow.Row;
                    var sheetTable = sti.Source.Tables[0];
                    DataRow row = sheetTable.Rows[r - _headerOffset];
                    Int64 divMod;
                    // With grouping kept, the leg comes from the breaker position's remainder
                    // after dividing by 3; otherwise it comes from the row's place in selection
                    // order.
                    if (chkMaintainGrouping.Checked)
                    {
                        // create groups keeping existing groups together
                        Math.DivRem(int.Parse(row["Breaker Position"].ToString()), 3, out divMod);
                        // Example with grouping: positions 4, 5, 6 give remainders 1, 2, 0, so
                        // they become L1 (master 4), L2 and L3, and the last two record 4 as their
                        // phase master.
                        Helper.WriteDatarowValue(row, "Breaker Name", row["Panel Name"] + "/" + groupedBreakers[groupCount]);
                        countRows = countRows + 1;
                        if (countRows % 3 == 0)
                        {
                            groupCount = groupCount + 1;
                        }
                        // The L2 and L3 cases copy masterBreakerNumber, so they depend on an L1
                        // row having been written earlier in the same loop; otherwise they record
                        // 0.
                        switch (divMod)
                        {
                            case 0:
                                Helper.WriteDatarowValue(row, "Breaker leg", "L3");
                                Helper.WriteDatarowValue(row, "Phase Power Type", "Three Phase");
                                Helper.WriteDatarowValue(row, "Amperage", null);
                                Helper.WriteDatarowValue(row, "Type", "A");
                                Helper.WriteDatarowValue(row, "Is Powered", false);
                                Helper.WriteDatarowValue(row, "Phase Master Position", masterBreakerNumber);
                                Helper.WriteDatarowValue(row, "Is Empty", false);
                                break;
                            case 1:
                                Helper.WriteDatarowValue(row, "Breaker leg", "L1");
                                Helper.WriteDatarowValue(row, "Phase Power Type", "Three Phase");
                                Helper.WriteDatarowValue(row, "Amperage", null);
                                Helper.WriteDatarowValue(row, "Type", "A");
                                Helper.WriteDatarowValue(row, "Is Powered", false);
                                Helper.WriteDatarowValue(row, "Phase Master Position", row["Breaker Position"]);
                                Helper.WriteDatarowValue(row, "Is Empty", false);
                                masterBreakerNumber = int.Parse(row["Breaker Position"].ToString());
                                break;
                            case 2:
                                Helper.WriteDatarowValue(row, "Breaker leg", "L2");
                                Helper.WriteDatarowValue(row, "Phase Power Type", "Three Phase");
                                Helper.WriteDatarowValue(row, "Amperage", null);
                                Helper.WriteDatarowValue(row, "Type", "A");
                                Helper.WriteDatarowValue(row, "Is Powered", false);
                                Helper.WriteDatarowValue(row, "Phase Master Position", masterBreakerNumber);
                                Helper.WriteDatarowValue(row, "Is Empty", false);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // The running count divided by 3 leaves 1 for the 1st, 4th, ... rows (L1),
                        // 2 for the 2nd, 5th, ... (L2) and 0 for the 3rd, 6th, ... (L3).
                        Math.DivRem(duplicates, 3, out divMod);
                        Helper.WriteDatarowValue(row, "Breaker Name", row["Panel Name"] + "/" + groupedBreakers[groupCount]);
                        countRows = countRows + 1;
                        if (countRows % 3 == 0)
                        {
                            groupCount = groupCount + 1;
                        }
                        // Each L1 row sets masterBreakerNumber, which the next L2 and L3 rows in
                        // the selection record as their phase master.
                        switch (divMod)
                        {
                            case 0:
                                Helper.WriteDatarowValue(row, "Breaker leg", "L3");
                                Helper.WriteDatarowValue(row, "Phase Power Type", "Three Phase");
                                Helper.WriteDatarowValue(row, "Amperage", null);
                                Helper.WriteDatarowValue(row, "Type", "A");
                                Helper.WriteDatarowValue(row, "Is Powered", false);
                                Helper.WriteDatarowValue(row, "Phase Master Position", masterBreakerNumber);
                                Helper.WriteDatarowValue(row, "Is Empty", false);
                                break;
                            case 1:
                                Helper.WriteDatarowValue(row, "Breaker leg", "L1");
                                Helper.WriteDatarowValue(row, "Phase Power Type", "Three Phase");
                                Helper.WriteDatarowValue(row, "Amperage", null);
                                Helper.WriteDatarowValue(row, "Type", "A");
                                Helper.WriteDatarowValue(row, "Is Powered", false);
                                Helper.WriteDatarowValue(row, "Phase Master Position", row["Breaker Position"]);
                                Helper.WriteDatarowValue(row, "Is Empty", false);
                                masterBreakerNumber = int.Parse(row["Breaker Position"].ToString());
                                break;
                            case 2:
                                Helper.WriteDatarowValue(row, "Breaker leg", "L2");
                                Helper.WriteDatarowValue(row, "Phase Power Type", "Three Phase");
                                Helper.WriteDatarowValue(row, "Amperage", null);
                                Helper.WriteDatarowValue(row, "Type", "A");
                                Helper.WriteDatarowValue(row, "Is Powered", false);
                                Helper.WriteDatarowValue(row, "Phase Master Position", masterBreakerNumber);
                                Helper.WriteDatarowValue(row, "Is Empty", false);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        #region Breaker Clear
        
        /// <summary>
        /// This procedure clears out and resets all of the data to default values off the breaker rows that
        /// are currently selected in the spreadsheet.
        /// </summary>
        /// <param name="sender">Events sender</param>
        /// <param name="e">Event parameters.</param>
        private void btnClearBreakerPositions_Click(object sender, EventArgs e)
        {

            // Worksheet rows already handled, so rows repeated across overlapping areas are
            // processed once.
            List<int> uniqueRows = new List<int>();

            foreach (Excel.Range selectedArea in _selectedSheetTarget.Areas)
            foreach (Excel.Range selectedRow in selectedArea.Rows)
            {
                // A row whose breaker leg is empty holds no breaker, either from the start or
                // because clearing an earlier selected row in the same group already reset it, so
                // it is skipped.
                if (!uniqueRows.Contains(selectedRow.Cells.Row))
                {
                    uniqueRows.Add(selectedRow.Cells.Row);
                    int r = selectedRow.Row;
                    var sheetTable = sti.Source.Tables[0];
                    DataRow row = sheetTable.Rows[r - _headerOffset];

                    // Stop ‘whole breaker’ being processed when every row selected in sheet
                    if (row["Breaker leg"].ToString() == String.Empty)
                    {
                        continue;
                    }

                    // get all rows that belong to the same breaker group
                    DataRow[] wholeBreaker = sheetTable.Select(string.Format("[PDU Name] = '{0}' AND [PDU Number] = '{1}' AND [PDU Location] = '{2}' AND [Panel Name] = '{3}' AND [Phase Master Position] = '{4}'",
                                                                                                                              new object[] { EscapeFilterValue(row["PDU Name"]), EscapeFilterValue(row["PDU Number"]), 
                                                                                                                              EscapeFilterValue(row["PDU Location"]), EscapeFilterValue(row["Panel Name"]), EscapeFilterValue(row["Phase Master Position"]) }));
                    // The group is found by matching PDU name, number, location, panel and phase
                    // master position, so selecting any one leg clears every leg of that breaker.
                    bool isFirstInBreaker = true;
                    foreach (DataRow wholeBreakerRow in wholeBreaker)
                    {
                        // Every matched row except the first has its listed columns put back to
                        // their original versions and is then committed with AcceptChanges, so
                        // those values become the row's baseline before the defaults below are
                        // written.
                        if (!isFirstInBreaker)
                        {
                            // rollover the line if it was changed
                            Helper.WriteDatarowValue(wholeBreakerRow, "Breaker leg",wholeBreakerRow["Breaker leg", DataRowVersion.Original]);
                            Helper.WriteDatarowValue(wholeBreakerRow, "Breaker Name", wholeBreakerRow["Breaker Name",DataRowVersion.Original]);
                            Helper.WriteDatarowValue(wholeBreakerRow, "Phase Power Type", wholeBreakerRow["Phase Power Type",DataRowVersion.Original]);
                            Helper.WriteDatarowValue(wholeBreakerRow, "Amperage", null);
                            Helper.WriteDatarowValue(wholeBreakerRow, "Type", wholeBreakerRow["Type",DataRowVersion.Original]);
                            Helper.WriteDatarowValue(wholeBreakerRow, "Is Powered", null);
                            Helper.WriteDatarowValue(wholeBreakerRow, "Phase Master Position", wholeBreakerRow["Phase Master Position",DataRowVersion.Original]);
                            Helper.WriteDatarowValue(wholeBreakerRow, "Is Empty", wholeBreakerRow["Is Empty",DataRowVersion.Original]);
                            wholeBreakerRow.AcceptChanges();
                        }
                        // Write Defualt values
                        Helper.WriteDatarowValue(wholeBreakerRow, "Breaker leg", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Breaker Name", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Phase Power Type", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Amperage", null);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Type", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Is Powered", null);
                        // Defaults mark the position as free: no leg or name, phase master 0 and
                        // "Is Empty" true, with the curve, approval, power, service-off,
                        // ground-fault, manufacturer, model and installation fields emptied or
                        // nulled.
                        Helper.WriteDatarowValue(wholeBreakerRow, "Phase Master Position", 0);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Is Empty", true);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Breaker Curve", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Breaker Approved Date", null);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Approved By", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Breaker Power Date", null);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Planned Service Off Start Date", null);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Planned Service Off End Date", null);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Planned Service Off Description", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Ground Fault Device", false);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Ground Fault Device Test Result", null);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Ground Fault Device Initial Test Date", null);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Ground Fault Device Last Test Date", null);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Manufacturer", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Model", string.Empty);
                        Helper.WriteDatarowValue(wholeBreakerRow, "Breaker Installation Date", null);
                        // Set after the first row so only the rows after it get the
                        // restore-and-commit step above.
                        isFirstInBreaker = false;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a value into text for a DataTable.Select filter: null becomes an empty string and
        /// each apostrophe is doubled, so "O'Neil" becomes "O''Neil" and stays inside the quoted
        /// literal.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #endregion // Breaker Clear

        #endregion // Event Handlers
        #region Private Methods

        private void UpdateLastSyncDisplay()
        {
            // DateTime.MinValue means no sync has been recorded, so the date and time labels keep
            // their "--" placeholders.
            if (sti.LastSyncDateTime == DateTime.MinValue)
            {
                return;
            }

            // Short time and short date formats follow the current culture.
            lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }
        #endregion
        /// <summary>
        /// This procedure removes existing errors from the pane so that new errors can be inserted.
        /// </summary>
        public void ClearErrors()
        {
            lstErrors.Items.Clear();
            // Hides the list's parent container, which is the "Errors to be resolved" group,
            // together with the emptied list.
            lstErrors.Parent.Visible = false;
        }

        /// <summary>
        /// Enables the breaker buttons from a count of distinct selected rows: one or more enables
        /// single-phase create and clear, a positive multiple of 2 enables two-phase and a positive
        /// multiple of 3 enables three-phase.
        /// </summary>
        public void SetBreakerGroupStatus(int Count)
        {
            this.SuspendLayout();
            // If the first table (ListObject) on the PDU Breaker sheet is not active, the
            // selection is treated as empty, which disables every button.
            if (!Globals.PDUBreaker.ListObjects[1].Active)
            {
                Count = 0;
            }

            // All buttons are disabled first so each one ends up enabled only by the checks below.
            btnCreateBreaker1.Enabled = false;
            btnCreateBreaker2.Enabled = false;
            btnCreateBreaker3.Enabled = false;
            btnClearBreakerPositions.Enabled = false;

            if(Count >= 1)
            {
                btnCreateBreaker1.Enabled = true;
                btnClearBreakerPositions.Enabled = true;
            }
            int mod;
            // Math.DivRem returns the quotient, so requiring it above 0 stops a count of 0 from
            // passing: a count of 2 gives quotient 1 and remainder 0, which enables two-phase,
            // while 3 gives remainder 1, which does not.
            if (Math.DivRem(Count, 2, out mod) > 0 && mod == 0)
            {
                btnCreateBreaker2.Enabled = true;
            }
            // Example: a count of 6 passes both the 2 and the 3 checks, so single-, two- and
            // three-phase creation are all enabled.
            if (Math.DivRem(Count, 3, out mod) > 0 && mod == 0)
            {
                btnCreateBreaker3.Enabled = true;
            }
            this.ResumeLayout();
        }

        #region Interface Members

        /// <summary>
        /// Starts a load through the load manager's LoadClick, the same entry point as the load
        /// button on that control.
        /// </summary>
        public void PerformLoad()
        {
            ucLoadManager.LoadClick();
        }

        #endregion
    }
}
