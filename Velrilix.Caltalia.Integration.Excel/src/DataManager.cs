/*
 * Loads sheet data from the integration web service into a DataSet, binds its first table to a
 * "ListDynamic" list object on a worksheet, and sends the user's edits back row by row.
 * LoadStartUpData must run first, because CreateSheetTrackerItem and LoadSheet both read
 * AvailableSheets. Each sheet's state lives in a SheetTrackerItem held by sheetTracker: its source
 * DataSet, filter, bound worksheet and list object. Synchronise sends deletes, then updates, then
 * inserts, and collects the server's ErrorItem rows into one DataSet; ReportErrors then turns them
 * into red, commented cells and action pane entries. The field status XML, loaded in the
 * constructor, drives unit conversion, date-only fields and the power chain recalculation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using ListObject = Microsoft.Office.Tools.Excel.ListObject;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;


namespace Velrilix.Caltalia.Integration.Excel
{
    public partial class DataManager
    {
        /// <summary>
        /// Previous selection row as a 1-based data row number, given that the list header sits in
        /// worksheet row 1; Sheet_SelectionChanged reads data row prevActiveRow - 1. -1 means no
        /// previous row, LoadData sets it to the row count, and Synchronise resets it to -1.
        /// </summary>
        private int prevActiveRow = -1;
        /// <summary>
        /// Column of the previous selection; the id-restore logic in Sheet_SelectionChanged runs
        /// only when this is 1, the first (id) column.
        /// </summary>
        private int prevActiveColumn = 1;
        /// <summary>
        /// Static toggle, so at most one warning box shows for a pair of OriginalDataRestored
        /// events: it is set when a message is shown and cleared by the next event.
        /// </summary>
        private static bool secondThrow;
        /// <summary>
        /// Reset at the start of Synchronise and OR-ed by every UpdateDataRow call, so one changed
        /// power field in any row triggers a single recalculation after all rows are sent.
        /// </summary>
        private bool needToRecalculatePowerChain;
        /// <summary>
        /// Field status document from the embedded resource; it stays null if the resource cannot
        /// be found.
        /// </summary>
        private XmlDocument xmlDocFieldStatus;
        /// <summary>
        /// Cells that ReportErrors coloured and commented, so ClearErrors can undo them and
        /// ShowSelectedErrorInSheet can jump to one by index.
        /// </summary>
        private readonly List<Range> errRange;
        internal SheetTracker sheetTracker;
        /// <summary>
        /// Static, refreshed by every LoadData call from the web service and read later by the
        /// insert, update and delete paths when they build the row XML.
        /// </summary>
        private static bool _isImperial;

        /// <summary>
        /// Loads the field status XML at construction, so every load and sync that follows can
        /// query it.
        /// </summary>
        public DataManager()
        {
            sheetTracker = new SheetTracker();
            errRange = new List<Range>();
            needToRecalculatePowerChain = false;
            LoadFieldStatus();
        }

        /// <summary>
        /// Sheet catalogue from the web service; its "Sheet" table has Alias and Name columns,
        /// optional ContainsImage and FilterByLocation columns, and a parent relation that holds
        /// GroupName.
        /// </summary>
        public DataSet AvailableSheets { get; private set; }

        /// <summary>
        /// SelectionChange handler attached in LoadSheet. It switches the pane lookup on or off for
        /// the new cell, then checks the row the user just left: an edited id in column 1 is put
        /// back, or the row's changes are rejected when only the id changed.
        /// </summary>
        private void Sheet_SelectionChanged(Range target)
        {
            var activeSheet = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            SheetTrackerItem sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name);
            // Sheets that are not tracked, or not loaded yet, are ignored.
            if (sti == null || sti.Source == null) return;
            if (((ListObject) sti.BindingWorksheet.Controls["ListDynamic"]).ListRows.Count == 0)
            {
                if (sti.Source.Tables[0].Rows.Count == 1)
                {
                    // When the list shows no rows while the source holds exactly one, a cell
                    // relative to the target gets its own value written back.
                    Range x = (Range) target.Cells[0, 1000];
                    x.Value2 = x.Value2; // Relight the Excel spark to make sure all tables get included
                }

            }

            // Without an active cell there is nothing to locate, and the remembered previous
            // position stays as it was.
            if (activeSheet.Application.ActiveCell == null) return;
            int activeRow = activeSheet.Application.ActiveCell.Row;
            int activeColumn = activeSheet.Application.ActiveCell.Column;
            var listObject1 = sti.BindingWorksheet.ListObjects[1];
            // Offset from the header row: with the header in row 1, active row 3 gives 2. The
            // upper bound is Count + 1, so the blank insert row under the data also counts; with 5
            // data rows, offsets 1 to 6 enable the lookup.
            int row = activeRow - listObject1.HeaderRowRange.Row;
            if ((row >= 1) && (row <= sti.Source.Tables[0].Rows.Count + 1))
                ListDynamic_Selected(target);
            else
                ListDynamic_Deselected(target);

            // Any exception in the restore logic is swallowed, so the previous position below is
            // still updated.
            try
            {
                // Acts only when the previous selection was in column 1 and mapped onto an
                // existing data row; -1 or 0 skips it.
                if (prevActiveColumn == 1 && (prevActiveRow <= sti.Source.Tables[0].Rows.Count && prevActiveRow > 0))
                {
                    // prevActiveRow is 1-based, so data row 0 corresponds to prevActiveRow 1,
                    // which is worksheet row 2.
                    DataRow dataRow = sti.Source.Tables[0].Rows[prevActiveRow - 1];

                    //this means you are on a new line where theres no row yet
                    if (dataRow.RowState == DataRowState.Added)
                    {
                        if (dataRow[0].ToString() != "0")
                            dataRow[0] = "0";

                    }
                    else
                    {
                        // For an existing row, the id as loaded is compared with the id now in the
                        // cell.
                        string id = dataRow[0, DataRowVersion.Original].ToString();
                        if (id != dataRow[0].ToString())
                        {
                            // Scans columns 1 onward and stops at the first one whose current
                            // value differs from its original value.
                            int i = 1;
                            bool anyChange = false;
                            while (i < sti.Source.Tables[0].Columns.Count && !anyChange)
                            {
                                if (!Equals(dataRow[i], dataRow[i, DataRowVersion.Original]))
                                    anyChange = true;
                                else
                                    i++;
                            }


                            // If other fields changed, the edit is kept but the original id goes
                            // back; otherwise RejectChanges returns the row to Unchanged, so
                            // Synchronise does not send it as an update.
                            if (anyChange)
                                dataRow[0] = id;
                            else
                                dataRow.RejectChanges();
                        }
                    }

                   
               }
            }
            catch
            {
            }

            // Remembered for the next event: worksheet row 4 is stored as 3, which is read as data
            // row index 2.
            prevActiveColumn = activeColumn;
            prevActiveRow = activeRow - 1;
        }

        /// <summary>
        /// Switches off the lookup of the first pane control found in this order. ucLookUp is
        /// looked up inside the pane's first child, while the others are looked up on the pane's
        /// own Controls; only one branch runs.
        /// </summary>
        private void ListDynamic_Deselected(Range Target)
        {
            // Get the control from the document-level controls collection

            if (Globals.ThisWorkbook.ActionsPane.Controls[0].Controls.ContainsKey("ucLookUp"))
            {
                UserControls.ucLookUp ucLookup = (UserControls.ucLookUp)Globals.ThisWorkbook.ActionsPane.Controls[0].Controls["ucLookUp"];
                ucLookup.DisableLookup();
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucHostPortAssoc"))
            {
                UserControls.ucHostPortAssoc ucHostPortAssoc = (UserControls.ucHostPortAssoc)Globals.ThisWorkbook.ActionsPane.Controls["ucHostPortAssoc"];
                ucHostPortAssoc.DisableLookup();
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucAssetPortAssoc"))
            {
                UserControls.ucAssetPortAssoc ucAssetPortAssoc = (UserControls.ucAssetPortAssoc)Globals.ThisWorkbook.ActionsPane.Controls["ucAssetPortAssoc"];
                ucAssetPortAssoc.DisableLookup();
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucInternalEquipmentItemUtilisation"))
            {
                UserControls.ucInternalEquipmentItemUtilisation ucInternalEquipmentItemUtilisation = (UserControls.ucInternalEquipmentItemUtilisation)Globals.ThisWorkbook.ActionsPane.Controls["ucInternalEquipmentItemUtilisation"];
                ucInternalEquipmentItemUtilisation.DisableLookup();
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucInternalEquipmentItemNotes"))
            {
                UserControls.ucInternalEquipmentItemNotes ucInternalEquipmentItemNotes = (UserControls.ucInternalEquipmentItemNotes)Globals.ThisWorkbook.ActionsPane.Controls["ucInternalEquipmentItemNotes"];
                ucInternalEquipmentItemNotes.DisableLookup();
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucInternalEquipmentItemUtilisationNotes"))
            {
                UserControls.ucInternalEquipmentItemUtilisationNotes ucInternalEquipmentItemUtilisationNotes = (UserControls.ucInternalEquipmentItemUtilisationNotes)Globals.ThisWorkbook.ActionsPane.Controls["ucInternalEquipmentItemUtilisationNotes"];
                ucInternalEquipmentItemUtilisationNotes.DisableLookup();
            }
        }

        /// <summary>
        /// Mirrors ListDynamic_Deselected: the first matching pane control gets its lookup enabled
        /// and receives the active sheet's tracker item, so it can show lookups for that sheet. The
        /// ucChassisMounting and ucCustomFields branches only set the text.
        /// </summary>
        private void ListDynamic_Selected(Range Target)
        {
            // Get the control from the document-level controls collection            
            var activeSheet = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
           
            if (Globals.ThisWorkbook.ActionsPane.Controls[0].Controls.ContainsKey("ucLookUp"))
            {
                UserControls.ucLookUp ucLookup = (UserControls.ucLookUp)Globals.ThisWorkbook.ActionsPane.Controls[0].Controls["ucLookUp"];
                ucLookup.EnableLookUp();
                ucLookup.SetLookUpText(Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name));
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucChassisMounting"))
            {
                UserControls.ucChassisMounting ucChassisMounting = (UserControls.ucChassisMounting)Globals.ThisWorkbook.ActionsPane.Controls["ucChassisMounting"];
                ucChassisMounting.SetLookUpText(Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name));
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucHostPortAssoc"))
            {               
                UserControls.ucHostPortAssoc ucHostPortAssoc = (UserControls.ucHostPortAssoc)Globals.ThisWorkbook.ActionsPane.Controls["ucHostPortAssoc"];
                ucHostPortAssoc.EnableLookUp();
                ucHostPortAssoc.SetLookUpText(Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name));
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucAssetPortAssoc"))
            {
                UserControls.ucAssetPortAssoc ucAssetPortAssoc = (UserControls.ucAssetPortAssoc)Globals.ThisWorkbook.ActionsPane.Controls["ucAssetPortAssoc"];
                ucAssetPortAssoc.EnableLookUp();
                ucAssetPortAssoc.SetLookUpText(Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name));
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucInternalEquipmentItemUtilisation"))
            {
                UserControls.ucInternalEquipmentItemUtilisation ucInternalEquipmentItemUtilisation = (UserControls.ucInternalEquipmentItemUtilisation)Globals.ThisWorkbook.ActionsPane.Controls["ucInternalEquipmentItemUtilisation"];
                ucInternalEquipmentItemUtilisation.EnableLookUp();
                ucInternalEquipmentItemUtilisation.SetLookUpText(Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name));
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucInternalEquipmentItemNotes"))
            {
                UserControls.ucInternalEquipmentItemNotes ucInternalEquipmentItemNotes = (UserControls.ucInternalEquipmentItemNotes)Globals.ThisWorkbook.ActionsPane.Controls["ucInternalEquipmentItemNotes"];
                ucInternalEquipmentItemNotes.EnableLookUp();
                ucInternalEquipmentItemNotes.SetLookUpText(Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name));
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucInternalEquipmentItemUtilisationNotes"))
            {
                UserControls.ucInternalEquipmentItemUtilisationNotes ucInternalEquipmentItemUtilisationNotes = (UserControls.ucInternalEquipmentItemUtilisationNotes)Globals.ThisWorkbook.ActionsPane.Controls["ucInternalEquipmentItemUtilisationNotes"];
                ucInternalEquipmentItemUtilisationNotes.EnableLookUp();
                ucInternalEquipmentItemUtilisationNotes.SetLookUpText(Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name));
            }
            else if (Globals.ThisWorkbook.ActionsPane.Controls.ContainsKey("ucCustomFields"))
            {
                UserControls.ucChassisMounting ucChassisMounting = (UserControls.ucChassisMounting)Globals.ThisWorkbook.ActionsPane.Controls["ucCustomFields"];
                ucChassisMounting.SetLookUpText(Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(activeSheet.Name));
            }
          
        }

        /// <summary>
        /// Runs after the list object has undone a change that its binding does not allow, for
        /// example a delete when AllowDelete is off. A user delete or insert produces a warning and
        /// a refresh, while an undo returns at once.
        /// </summary>
        private void ListDynamic_OriginalDataRestored(object sender, OriginalDataRestoredEventArgs e)
        {
            string message = null;

            if (e.ChangeType == ChangeType.RowDeleted && e.ChangeReason == ChangeReason.UserAction)
            {
                message = "This sheet does not allow rows to be deleted.\n\nThe original row has been restored.";
            }
            else if (e.ChangeType == ChangeType.RowInserted && e.ChangeReason == ChangeReason.UserAction)
            {
                message = "This sheet does not allow rows to be added.\n\nThe new row has been removed.";
            }
            else if (e.ChangeReason == ChangeReason.Undo)
            {
                // Undo changes return without a refresh or any change to secondThrow.
                return;
            }

            // Shows the message only when secondThrow is clear. The next event, with or without a
            // message, just clears the flag, so at most one of two events in a row shows a box.
            if (message != null && !secondThrow)
            {
                MessageBox.Show(message, "Invalid operation",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                secondThrow = true;
            }
            else if (secondThrow)
                secondThrow = false;

            // Disable event listening temporarily while data is restored.
            ListObject list = (ListObject)sender;
            // The handler is detached while RefreshDataRows runs, so the refresh cannot raise this
            // event again and recurse; it is reattached afterwards.
            list.OriginalDataRestored -=
                new Microsoft.Office.Tools.Excel.OriginalDataRestoredEventHandler(
                ListDynamic_OriginalDataRestored);

            // Refresh the data to restore deleted from the list.
            list.RefreshDataRows();

            // Resume event listening.
            list.OriginalDataRestored +=
                new Microsoft.Office.Tools.Excel.OriginalDataRestoredEventHandler(
                ListDynamic_OriginalDataRestored);

        }

        /// <summary>
        /// New rows start with 0 in the first column; Sheet_SelectionChanged keeps Added rows at
        /// "0", and Synchronise sends them as inserts.
        /// </summary>
        private void ListDynamic_BeforeAddDataBoundRow(object sender, BeforeAddDataBoundRowEventArgs e)
        {
            // Set default value for first column Added Items
            ((DataRowView)e.Item).Row[0] = 0;
        }

        /// <summary>
        /// Shows the sheet's data: binds its "ListDynamic" table to Source.Tables[0] on the sheet named after it,
        /// or on a spare sheet that takes its name, and activates that sheet.
        /// </summary>
        private void LoadSheet(SheetTrackerItem sti, bool disableNewRow, bool disableDeleteRow)
        {
            // Target sheet: an existing sheet already named after the tracker item, or else the
            // first sheet that has no list objects, is not "Validation" and is not named after any
            // alias. If none qualifies, First throws, and LoadData's catch shows the error.
            var worksheets = Globals.ThisWorkbook.Worksheets.Cast<Worksheet>().ToList();
            var aliases = AvailableSheets.Tables["Sheet"].Rows.Cast<DataRow>().Select(sheet => sheet["Alias"].ToString()).ToList();
            var nativeSheet = worksheets.FirstOrDefault(ws => ws.Name == sti.SheetName)
                ?? worksheets.First(ws => ws.ListObjects.Count == 0 && ws.Name != "Validation" && !aliases.Contains(ws.Name));
            // The host worksheet wrapper exposes the Controls collection used to find or add
            // ListDynamic.
            var worksheet = Globals.ThisWorkbook.GetExtendedWorksheet(ref nativeSheet);
            worksheet.Name = sti.SheetName;

            ListObject listDynamic;
            // An existing list object is reused. Event handlers are attached only when the list is
            // created, so reloading a sheet does not subscribe twice.
            if (worksheet.Controls.Contains("ListDynamic"))
            {
                listDynamic = (ListObject)worksheet.Controls["ListDynamic"];
            }
            else
            {
                // The list is anchored at A1, so its header is worksheet row 1; ReportErrors (row
                // j + 2) and the selection row arithmetic both rely on this.
                listDynamic = worksheet.Controls.AddListObject(worksheet.Range["A1", "A1"], "ListDynamic");
                worksheet.SelectionChange += Sheet_SelectionChanged;
                listDynamic.BeforeAddDataBoundRow += ListDynamic_BeforeAddDataBoundRow;
                listDynamic.OriginalDataRestored += ListDynamic_OriginalDataRestored;
            }

            var source = sti.Source.Tables[0];
            // Binding to a DataTable goes through its DefaultView, so these flags decide whether
            // the list accepts new or deleted rows; refused changes come back through
            // ListDynamic_OriginalDataRestored.
            source.DefaultView.AllowNew = !disableNewRow;
            source.DefaultView.AllowDelete = !disableDeleteRow;
            listDynamic.AutoSetDataBoundColumnHeaders = true;
            listDynamic.SetDataBinding(source);
            // Stored on the tracker item so the selection handler and ReportErrors can find the
            // sheet and list later.
            sti.BindingWorksheet = worksheet;
            sti.BoundListObject = listDynamic;
            worksheet.Activate();
        }


        /// <summary>
        /// Reads the embedded field status XML. A null XmlResolver keeps the parser from resolving
        /// external resources; a missing resource shows an error box and leaves the document null.
        /// </summary>
        private void LoadFieldStatus()
        {
            using (Stream fieldStatus = Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "Velrilix.Caltalia.Integration.Excel.Config.FieldStatus.xml"))
            {
                if (fieldStatus == null)
                {
                    MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                xmlDocFieldStatus = new XmlDocument();
                xmlDocFieldStatus.XmlResolver = null;
                xmlDocFieldStatus.Load(fieldStatus);
            }
        }

        /// <summary>
        /// Returns a (field name, flag) pair for each Field of the given sheet. Name="X"
        /// RecalculatePowerChain="true" yields (X, true); a node missing either attribute, or whose
        /// value bool.TryParse rejects (only "true" or "false" in any case), is skipped.
        /// </summary>
        private List<KeyValuePair<string, bool>> NeedToRecalculatePowerChain(string workSheetName)
        {
            var fields = new List<KeyValuePair<string, bool>>();
            foreach (XmlNode node in xmlDocFieldStatus.SelectNodes(
                
                string.Format("/FieldStatus/Sheet[@SheetName='{0}']/Field", workSheetName)))
            {
                if (node != null)
                {
                    XmlAttribute xmlFieldName = node.Attributes["Name"];
                    XmlAttribute xmlFieldCalc = node.Attributes["RecalculatePowerChain"];
                    bool result;
                    if (xmlFieldName != null && xmlFieldCalc != null && bool.TryParse(xmlFieldCalc.Value, out result))
                    {
                        KeyValuePair<string, bool> kp = new KeyValuePair<string, bool>(xmlFieldName.Value, result);
                        fields.Add(kp);
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// Fetches the sheet catalogue, with up to three attempts. Setting numOfTries to 3 is how
        /// each branch ends the loop. Only a 401 response with withRetries set leads to a retry,
        /// after the user is asked for credentials again.
        /// </summary>
        public void LoadStartUpData(bool withRetries = true)
        {
            int numOfTries = 0;
            bool succeed = false;
            while (numOfTries < 3 && !succeed)
            {
                try
                {
                    GetAvailableSheets();
                    succeed = true;
                }
                catch (WebException ex)
                {
                    // No HTTP response, for example when the host cannot be reached: the error is
                    // reported and there are no retries.
                    if (ex.Response == null)
                    {
                        MessageBox.Show(
                            string.Format(
                                "{0}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.",
                                ex.Message), "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        numOfTries = 3;
                    }
                    else if (((HttpWebResponse) ex.Response).StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // On each 401 the credentials prompt runs and the count goes up. With a
                        // user name or a JWT status of OK the loop tries again, so three 401s in a
                        // row give two retries and then the error box on the third.
                        if (withRetries)
                        {
                            Shared.Credentials creds = Globals.ThisWorkbook.Credentials;
                            Helper.GetUserCredentials(creds, null);
                            numOfTries++;

                            if (numOfTries != 3 && (creds.UserName != null ||
                                creds.JwtStatusCode==HttpStatusCode.OK))
                                continue;

                            numOfTries = 3;
                            MessageBox.Show(
                                string.Format(
                                    "{0}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.",
                                    ex.Message), "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Without retries, a 401 ends the loop silently.
                            numOfTries = 3;
                        }

                    }
                    else
                    {
                        MessageBox.Show(string.Format("{0}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", ex.Message),
                            "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        numOfTries = 3;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        string.Format(
                            "{0}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.",
                            ex.Message), "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numOfTries = 3;
                }
            }

        }

        /// <summary>
        /// AvailableSheets is replaced with an empty DataSet before the call, so a failed fetch
        /// leaves no "Sheet" table, and CreateSheetTrackerItem then returns null.
        /// </summary>
        private void GetAvailableSheets()
        {
            AvailableSheets = new DataSet();
            var webService = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataIntegration);
            AvailableSheets = Helper.ReturnDsFromString(webService.GetAvailableSheets());
        }


        /// <summary>
        /// Convenience overload with location filtering on and both new and deleted rows allowed.
        /// </summary>
        public bool LoadData(string sheetName, string entityName, int pageSize, int page, bool refreshLookups)
        {
            return LoadData(sheetName, entityName, pageSize, page, refreshLookups, true, false, false);
        }

        /// <summary>
        /// Fetches one page of an entity, converts its values for display, stores the result on the
        /// sheet's tracker item and binds it to the worksheet. It returns false after showing an
        /// error box, and turns screen updating back on and closes the progress form in every case.
        /// </summary>
        public bool LoadData(string sheetName, string entityName, int pageSize, int page, bool refreshLookups, bool blnFilterByLocation, bool disableNewRow, bool disableDeleteRow)
        {
            bool bResult = false;
            Globals.ThisWorkbook.Application.ScreenUpdating = false;
           
            frmDataLoadLogo logoForm = null;
            try
            {
                // A tracker item is created on first load only; null means the sheet name matches
                // no alias in AvailableSheets.
                SheetTrackerItem trackerItem = sheetTracker.FindSheetTrackerItem(sheetName);
                var webService = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataIntegration);
                if (trackerItem == null)
                {
                    trackerItem = CreateSheetTrackerItem(sheetName);
                    if (trackerItem == null)
                        throw new Exception(
                            string.Format("There was an error loading data for this sheet - {0}\n\nPlease check your WebService settings.",
                                          sheetName));

                    sheetTracker.AddSheetTracker(trackerItem);
                }

                // A non-blank UniqueFilterLocation takes precedence over FilterLocation.
                string location = string.IsNullOrWhiteSpace(trackerItem.UniqueFilterLocation)
                                      ? trackerItem.FilterLocation
                                      : trackerItem.UniqueFilterLocation;

                // The service takes a row offset rather than a page number: page size 50 and page
                // 3 give 100, and page 1 gives 0.
                int pageIndex = pageSize * (page - 1);

                _isImperial = Helper.IsImperial(webService);
                // The filter is cloned so that the metric conversion below changes only the copy
                // sent now; converting the stored criteria would convert them again on every
                // reload.
                var filterCriteria = new XmlDocument();
                if (trackerItem.FilterCriteria != null)
                    filterCriteria = (XmlDocument)trackerItem.FilterCriteria.Clone();

                // Build a collection excel sheet fields to be converted from metric to imperial before being loaded.
                List<KeyValuePair<string, string>> fieldMeasurementType = Helper.GetMeasurementType(sheetName, xmlDocFieldStatus);
                // Filter values are treated as imperial and converted to metric before being sent,
                // but only on measurement sheets and only when the service reports imperial.
                if (trackerItem.FilterCriteria != null && _isImperial && Helper.IsMeasurementSheet(sheetName))
                    Helper.ConvertXmlFilterToMetric(filterCriteria, fieldMeasurementType);
                
                // Four calls, chosen by two flags: a stored filter selects the filtered calls, and
                // refreshLookups selects the variants that also return lookup tables, sized
                // DefaultLookUpSize + 1.
                string strData = trackerItem.FilterCriteria != null
                                    ? refreshLookups
                                        ? webService.GetDataByFilter(entityName, location, filterCriteria.OuterXml, null, pageSize, pageIndex, Shared.UserSettings.DefaultLookUpSize + 1, null)
                                        : webService.GetDataByFilterWithoutLookups(entityName, location, filterCriteria.OuterXml, null, pageSize, pageIndex, null)
                                    : refreshLookups
                                        ? webService.GetData(entityName, pageSize, pageIndex, Shared.UserSettings.DefaultLookUpSize + 1)
                                        : webService.GetDataWithoutLookups(entityName, pageSize, pageIndex);
                // A response that does not parse into a DataSet is raised as the exception
                // message, so the raw service text appears in the error box.
                DataSet ds = Helper.ReturnDsFromString(strData);
                if (ds == null)
                    throw new Exception(strData);

                if (fieldMeasurementType.Any() && _isImperial && Helper.IsMeasurementSheet(sheetName))
                {
                    // The uom is handled by the Excel app so the values need to be display to the user in Imperial.
                    // The code below checks the 'DisplayMeasurement' element of the field status xmldoc and get the 
                    // 'Type' element to determin what it should be converted to. As an example, 
                    // <Field Name="Height" DisplayMeasurement="Length" />
                    // The 'Length' maps to a method called ConverToImpercail with a case for Length
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        foreach (var keyValuePair in fieldMeasurementType)
                        {
                            dr[keyValuePair.Key] = UnitConversions.ConvertToImperial(dr[keyValuePair.Key],
                                                                                     keyValuePair.Value);
                        }
                    }
                }

                // Names of this sheet's fields that are date-only, passed on so the date/time
                // columns can be transformed.
                List<string> dateOnlyFields = Helper.GetDateOnlyFields(xmlDocFieldStatus,
                                                           string.Format(
                                                               "/FieldStatus/Sheet[@SheetName='{0}']/Field",
                                                               sheetName));

                Helper.TransformDateTimeFieldsInDataSet(ds, dateOnlyFields);

                // Accepting here makes the converted display values the originals; otherwise every
                // converted row would count as Modified and be sent as an update on the next sync.
                ds.AcceptChanges();
                prevActiveRow = ds.Tables[0].Rows.Count; // location row of FIRST dummy
                                
                Globals.ThisWorkbook.Application.ScreenUpdating = true;
                Globals.ThisWorkbook.Application.ScreenUpdating = false;
                logoForm = new frmDataLoadLogo();
                // A modal progress form shows over the action pane while binding runs; the finally
                // block closes it.
                logoForm.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);
                
                // Pending changes in the previous data are rejected before the new DataSet
                // replaces it, so unsynchronised edits are dropped, not sent.
                if (trackerItem.Source != null)
                    trackerItem.Source.RejectChanges();
                trackerItem.Source = ds;

                // Insert an empty first row into each lookup table
                for (int i = 1; i < trackerItem.Source.Tables.Count; i++)
                {
                    DataTable dataTable = trackerItem.Source.Tables[i];
                    if (dataTable.TableName != "NetworkSubType" && dataTable.Rows.Count > 0)
                    {
                        dataTable.Rows.InsertAt(dataTable.NewRow(), 0);
                        
                    }
                     
                }
                // The blank rows stay when the next load rejects this load's changes: the sheet's pane is bound to them.
                trackerItem.Source.AcceptChanges();
                
                // Old error marks are cleared before rebinding, because the row positions they
                // refer to may change.
                ClearErrors();

                LoadSheet(trackerItem, disableNewRow, disableDeleteRow);

                bResult = true;
            }
            catch (Exception ex)
            {
                // Any failure while loading, including a missing tracker item or target sheet,
                // ends up here and makes the method return false.
                MessageBox.Show(string.Format("There has been an error Loading the Data.\n\nReason: {0}",
                               ex.Message), "Load Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
            finally
            {
                Globals.ThisWorkbook.Application.ScreenUpdating = true;
                if (logoForm != null)
                    logoForm.CloseModal();
            }
            return bResult;
        }

        /// <summary>
        /// Sends the tracked sheet's pending changes. Deleted, modified and added rows are each
        /// captured before sending, so the AcceptChanges calls along the way do not disturb the
        /// loops. The return value counts the rows whose call returned true, meaning a parsed
        /// response with no ErrorItem table; it is 0 for an untracked sheet.
        /// </summary>
        public int Synchronise(string sheetName)
        {
            int returnErrors = 0;

            frmDataLoadLogo logoForm = null;
            needToRecalculatePowerChain = false;
            try
            {
                logoForm = new frmDataLoadLogo { LabelText = "Synchronising data..." };
                logoForm.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);
                SheetTrackerItem trackerItem = sheetTracker.FindSheetTrackerItem(sheetName);
                // Power chain flags are read once and shared by every update in this sync.
                List<KeyValuePair<string, bool>> recalcPower = NeedToRecalculatePowerChain(sheetName);

                if (trackerItem != null)
                {
                    var dsErrors = new DataSet();

                    // Deletes
                    DataRow[] deleteWorkRows = trackerItem.Source.Tables[0].Select(null, null, DataViewRowState.Deleted);
                    returnErrors = returnErrors + deleteWorkRows.Count(dr => DeleteDataRow(dr, dsErrors, trackerItem.Source.Tables[0].Rows.IndexOf(dr), sheetName));

                    //Nw Lan/Wan Asset Sub Type
                    NameValueCollection extraFields = null;
                    // Asset sheets listed here also send the NetworkSubType chosen in the pane's
                    // combo box, with both updates and inserts.
                    var extraItemForWrite = new List<string>
                    {
                        "Assets~Auxiliary", "Assets~Chassis", "Assets~KVM Switch", "Assets~Network",
                        "Assets~Server", "Assets~PDU", "Assets~Power Strip",
                        "Assets~Peripheral", "Assets~Static Switch", "Assets~UPS"
                    };
                    
                    if (extraItemForWrite.Contains(sheetName))
                    {
                        // Find Assoc Sheet LookUp
                        var cascadeComboBox = (CascadeComboBox)Globals.ThisWorkbook.ActionsPane.Controls["ucSheetMenu"].Controls["ucLookup"].Controls[0].Controls["AutoConnectToNetworkAssetSubtype"];
                        if (cascadeComboBox != null)
                        {
                            extraFields = new NameValueCollection()
                            {
                                { "NetworkSubType", cascadeComboBox.Text }// NetworkSubType must not change - This is built into the core assembly
                            };
                        }
                    }
                    
                    // Updates
                    DataRow[] updateWorkRows = trackerItem.Source.Tables[0].Select(null, null, DataViewRowState.ModifiedCurrent);
                    // Updates run before adds and use the ModifiedCurrent view, so rows that are
                    // only Added are not included here.
                    returnErrors = returnErrors + updateWorkRows.Count(dr => UpdateDataRow(dr, dsErrors, trackerItem.Source.Tables[0].Rows.IndexOf(dr), recalcPower, sheetName, extraFields));

                    // Adds
                    DataRow[] addWorkRows = trackerItem.Source.Tables[0].Select(null, null, DataViewRowState.Added);
                    returnErrors = returnErrors + addWorkRows.Count(dr => InsertDataRow(dr, dsErrors, trackerItem.Source.Tables[0].Rows.IndexOf(dr), sheetName, extraFields));

                    // Called even when there are no errors, so the marks from an earlier sync are
                    // cleared.
                    ReportErrors(trackerItem, dsErrors);

                    // One recalculation for the whole sync, triggered when any update changed a
                    // flagged field without errors.
                    if (needToRecalculatePowerChain)
                    {
                        Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataIntegration).RecalculatePowerChain();
                        Trace.WriteLine("Recalculate full power chain.");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("There has been an error saving data.\n\nReason: {0}",
                                              ex.Message), "Synchronize Data", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                if (logoForm != null)
                    logoForm.CloseModal();
            }
            // The remembered selection is reset after a sync, so the next selection change does
            // not restore ids against rows whose states have changed.
            prevActiveRow = -1;
            prevActiveColumn = 1;
            return returnErrors;
        }

        /// <summary>
        /// Sends one Added row as an insert. On success it writes the returned id into the row,
        /// copies it into "asset number" on asset sheets, and accepts the row. Returns false when
        /// the response does not parse or carries ErrorItem rows.
        /// </summary>
        private bool InsertDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string sheetName, NameValueCollection extraFields = null)
        {
            var webService = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataIntegration);
            Trace.WriteLine(string.Format("Inserting data via web service: {0}", DateTime.Now.ToLongTimeString()));
            // The measurement list is built only when the service reports imperial, and is passed
            // to the XML writer.
            var fieldMeasurementType = _isImperial ? Helper.GetMeasurementType(sheetName, xmlDocFieldStatus) : null;

            List<string> dateOnlyFields = Helper.GetDateOnlyFields(xmlDocFieldStatus,
                                                           string.Format(
                                                               "/FieldStatus/Sheet[@SheetName='{0}']/Field",
                                                               sheetName));
            // In metric mode, measurement columns are rounded in place before sending. Column and
            // key names match case-insensitively; decimal columns keep 4 places (12.345678 becomes
            // 12.3457), other types are stored as double, and "CORD LENGTH" is rounded to whole
            // units (2.6 becomes 3). Decimal.Round rounds halves to even (2.5 becomes 2), and a
            // value TryParse cannot read, including an empty cell, becomes 0.
            switch (_isImperial)
            {
                case false:
                    {
                        if (fieldMeasurementType == null && Helper.IsMeasurementSheet(sheetName))
                        {
                            var measurementType = Helper.IsMeasurementSheet(sheetName) ?
                                                    Helper.GetMeasurementType(sheetName, xmlDocFieldStatus) : null;
                            if (measurementType.Any())
                            {
                                foreach (DataColumn dataColumn in dr.Table.Columns)
                                {
                                    foreach (var keyValuePair in measurementType)
                                    {
                                        decimal measureResult;
                                        var colName = dataColumn.ColumnName;
                                        var dataRowValue = dr[colName];
                                        var colType = dataColumn.DataType;
                                        if (keyValuePair.Key.ToLower() == colName.ToLower())
                                        {
                                            if (colType == typeof(decimal))
                                            {
                                                Decimal.TryParse(dataRowValue.ToString(), out measureResult);
                                                dr[colName] = Decimal.Round(measureResult, 4);
                                            }
                                            else
                                            {
                                                Decimal.TryParse(dataRowValue.ToString(), out measureResult);
                                                if (colName.ToString().ToUpper() == "CORD LENGTH")
                                                {
                                                    dr[colName] = Convert.ToDouble((Double)Decimal.Round(measureResult, 0));
                                                }
                                                else
                                                {
                                                    dr[colName] = Convert.ToDouble((Double)Decimal.Round(measureResult, 4));
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
            }

            var dataRowXml = Helper.WriteDataRowXML(dr, dateOnlyFields, fieldMeasurementType, extraFields);
            Trace.WriteLine(dataRowXml);
            var responseString = webService.InsertData(dataRowXml);
            Trace.WriteLine(responseString);
            // An unparseable response returns false without recording an error, so this row adds
            // nothing to dsErrors.
            DataSet responseDs = Helper.ReturnDsFromString(responseString);
            if (responseDs == null) return false;

            if (!responseDs.Tables.Contains("RowDetails"))
                return ProcessResponseErrors(dsErrors, RowIndex, responseDs);

            // The server names the column that receives the new id. Text that does not parse gives
            // 0, and 0 is written into the row too.
            int id;
            int.TryParse(responseDs.Tables["RowDetails"].Rows[0]["ID"].ToString(), out id);
            dr[responseDs.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()] = id;
            // With id 0 the row is not accepted and stays Added, so the next sync tries the insert
            // again.
            if (id == 0)
                return ProcessResponseErrors(dsErrors, RowIndex, responseDs);

            // This test uses the active sheet's name, not the sheetName argument.
            if (((Worksheet)Globals.ThisWorkbook.ActiveSheet).Name.Contains("Assets~"))
                UpdateAssetNumber(dr, id);

            // Accepting marks the row as sent, so later syncs do not insert it again.
            dr.AcceptChanges();
            return ProcessResponseErrors(dsErrors, RowIndex, responseDs);
        }

        /// <summary>
        /// Returns true when the response has no ErrorItem table. Otherwise each error row is
        /// stamped with this row's index and merged into dsErrors, whose ErrorItem table is created
        /// on the first error by cloning the response schema; two errors for row 4 are both stamped
        /// 4.
        /// </summary>
        private static bool ProcessResponseErrors(DataSet dsErrors, int RowIndex, DataSet dsResponse)
        {
            if (!dsResponse.Tables.Contains("ErrorItem"))
                return true;

            for (int j = 0; j < dsResponse.Tables["ErrorItem"].Rows.Count; j++)
                dsResponse.Tables["ErrorItem"].Rows[j]["RowIndex"] = RowIndex;

            if (dsErrors.Tables.Count == 0)
                dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone());

            dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
            return false;
        }

        /// <summary>
        /// Finds the "asset number" column case-insensitively and writes the new id into it: an int
        /// column is set directly, and other types are converted with the invariant culture, so 42
        /// becomes "42" in a string column. Without that column nothing happens.
        /// </summary>
        private static void UpdateAssetNumber(DataRow dr, int id)
        {
            DataColumn dataColumn =
                dr.Table.Columns.Cast<DataColumn>().FirstOrDefault(
                    a => a.ColumnName.ToLower().Equals("asset number"));
            if (dataColumn == null)
                return;
            if (dataColumn.DataType == typeof(int))
                dr[dataColumn] = id;
            else
                dr[dataColumn] = Convert.ChangeType(id, dataColumn.DataType, CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Sends one modified row. It uses a DiffGram, which carries original and current values,
        /// when the server reports concurrency on, and plain row XML otherwise. It also raises
        /// needToRecalculatePowerChain when a flagged field changed. Measurement rounding in metric
        /// mode works as in InsertDataRow.
        /// </summary>
        private bool UpdateDataRow(DataRow dr, DataSet dsErrors, int RowIndex,
            IEnumerable<KeyValuePair<string, bool>> reCalculatePowerChainList, string sheetName,
            NameValueCollection extraFields = null)
        {
            var webService = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataIntegration);

            // Concurrency is read from the server on every call, so each updated row costs an
            // extra GetVersionInfo request.
            bool concurrency = GetConcurrencyInfo(webService);

            Trace.WriteLine(string.Format("Updating data via web service: {0}", DateTime.Now.ToLongTimeString()));

            List<KeyValuePair<string, string>> fieldMeasurementType =
               _isImperial && Helper.IsMeasurementSheet(sheetName) ? Helper.GetMeasurementType(sheetName, xmlDocFieldStatus) : null;

            switch (_isImperial)
            {
                case false:
                    {
                        if (fieldMeasurementType == null && Helper.IsMeasurementSheet(sheetName))
                        {
                            var measurementType = Helper.IsMeasurementSheet(sheetName) ? Helper.GetMeasurementType(sheetName, xmlDocFieldStatus) : null;
                            if (measurementType.Any())
                            {
                                foreach (DataColumn dataColumn in dr.Table.Columns)
                                {
                                    foreach (var keyValuePair in measurementType)
                                    {
                                        decimal measureResult;
                                        var colName = dataColumn.ColumnName;
                                        var dataRowValue = dr[colName];
                                        var colType = dataColumn.DataType;
                                        if (keyValuePair.Key.ToLower() == colName.ToLower())
                                        {
                                            if (colType == typeof(decimal))
                                            {
                                                Decimal.TryParse(dataRowValue.ToString(), out measureResult);
                                                dr[colName] = Decimal.Round(measureResult, 4);
                                            }
                                            else
                                            {
                                                Decimal.TryParse(dataRowValue.ToString(), out measureResult);
                                                if (colName.ToString().ToUpper() == "CORD LENGTH")
                                                {
                                                    dr[colName] = Convert.ToDouble((Double)Decimal.Round(measureResult, 0));
                                                }
                                                else
                                                {
                                                    dr[colName] = Convert.ToDouble((Double)Decimal.Round(measureResult, 4));
                                                }

                                            }
                                        }

                                    }
                                }
                            }
                        }
                        break;
                    }

            }
            List<string> dateOnlyFields = Helper.GetDateOnlyFields(xmlDocFieldStatus,
                                                           string.Format(
                                                               "/FieldStatus/Sheet[@SheetName='{0}']/Field",
                                                               sheetName));

            

            var dataRowXml = concurrency
                                 ? Helper.WriteDiffGram(dr, dateOnlyFields, fieldMeasurementType, extraFields)
                                 : Helper.WriteDataRowXML(dr, dateOnlyFields, fieldMeasurementType, extraFields);

            Trace.WriteLine(dataRowXml);
            var responseString = webService.UpdateData(dataRowXml);
            Trace.WriteLine(responseString);
            DataSet dsResponse = Helper.ReturnDsFromString(responseString);
            if (dsResponse == null) return false;
            // This runs before ProcessResponseResults, which may AcceptChanges and make the
            // original equal the current value. Flagged fields count only when the response has no
            // ErrorItem and the values differ ignoring case: "10" to "12" sets the flag, "abc" to
            // "ABC" does not.
            needToRecalculatePowerChain |= reCalculatePowerChainList.Any(reCalculatePowerChain => reCalculatePowerChain.Key != null && reCalculatePowerChain.Value
                                && (!dsResponse.Tables.Contains("ErrorItem")
                                    && dr.Table.Columns.Contains(reCalculatePowerChain.Key)
                                    && string.Compare(dr[reCalculatePowerChain.Key, DataRowVersion.Original].ToString(),
                                                      dr[reCalculatePowerChain.Key].ToString(),
                                                      StringComparison.OrdinalIgnoreCase) != 0));
            // The same row acts as the row that gets the id and as the row that gets accepted.
            return ProcessResponseResults(dr, dr, dsErrors, RowIndex, dsResponse);
        }

        /// <summary>
        /// Reads the Concurrency flag from the first row of the version info. bool.Parse throws on
        /// text other than true or false, which aborts the rest of Synchronise through its catch.
        /// </summary>
        private static bool GetConcurrencyInfo(Shared.VelrilixIntegrationService.Service webService)
        {
            DataSet versionInfo = Helper.ReturnDsFromString(webService.GetVersionInfo());
            return bool.Parse(versionInfo.Tables[0].Rows[0]["Concurrency"].ToString());
        }

        /// <summary>
        /// Writes the returned ID into drClone's column named by the response, and accepts dr only
        /// when that ID is not 0. For a delete, accepting the Deleted row removes it from the table
        /// for good; with ID 0 the deletion stays pending.
        /// </summary>
        private static bool ProcessResponseResults(DataRow drClone, DataRow dr, DataSet dsErrors, int RowIndex, DataSet dsResponse)
        {
            if (!dsResponse.Tables.Contains("RowDetails"))
                return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);

            drClone[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()] =
                dsResponse.Tables["RowDetails"].Rows[0]["ID"];

            if (int.Parse(dsResponse.Tables["RowDetails"].Rows[0]["ID"].ToString()) != 0)
                dr.AcceptChanges();

            return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);
        }

        /// <summary>
        /// A Deleted row's current values cannot be read, so the original values are copied into a
        /// new detached row. That row is serialised and receives the response id, while the real
        /// row is what gets accepted.
        /// </summary>
        private bool DeleteDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string SheetName)
        {
            // For delete rows - build a new row with original values
            var original_new_row = dr.Table.NewRow();
            for (int i = 0; i < dr.Table.Columns.Count; i++)
                original_new_row[i] = dr[i, DataRowVersion.Original];

            var webService = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataIntegration);

            bool concurrency = GetConcurrencyInfo(webService);


            Trace.WriteLine(string.Format("Deleting data via web service: {0}", DateTime.Now.ToLongTimeString()));

            // Deletes get the measurement list only for measurement sheets in imperial mode, and
            // never send extra fields.
            var fieldMeasurementType = _isImperial && Helper.IsMeasurementSheet(SheetName) ? Helper.GetMeasurementType(SheetName, xmlDocFieldStatus) : null;

            List<string> dateOnlyFields = Helper.GetDateOnlyFields(xmlDocFieldStatus, string.Format("/FieldStatus/Sheet[@SheetName='{0}']/Field", SheetName));

            var dataRowXml = concurrency
                                 ? Helper.WriteDiffGram(original_new_row, dateOnlyFields, fieldMeasurementType, null)
                                 : Helper.WriteDataRowXML(original_new_row, dateOnlyFields, fieldMeasurementType, null);
            Trace.WriteLine(dataRowXml);
            var responseString = webService.DeleteData(dataRowXml);
            Trace.WriteLine(responseString);
            DataSet dsResponse = Helper.ReturnDsFromString(responseString);
            if (dsResponse == null) return false;
            return ProcessResponseResults(original_new_row, dr, dsErrors, RowIndex, dsResponse);

        }

        /// <summary>
        /// Shows dsErrors on the sheet: the old marks are cleared, then each error row is matched
        /// to the data row whose index equals its RowIndex. The matching cell is coloured red and
        /// commented, and the message is added to the action pane, which is then shown.
        /// </summary>
        private void ReportErrors(SheetTrackerItem stiArray, DataSet dsErrors)
        {
            if (dsErrors.Tables.Count != 0)
                WriteReportedErrorsToTrace(dsErrors);

            ClearErrors();
            if (dsErrors.Tables.Count <= 0)
                return;

            for (int i = 0; i < dsErrors.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < stiArray.Source.Tables[0].Rows.Count; j++)
                {
                    // A Deleted row found during the scan has its deletion rejected so it shows
                    // again, and the list is rebound to a view of the current rows.
                    if (stiArray.Source.Tables[0].Rows[j].RowState == DataRowState.Deleted)
                    {
                        // rejecting deleted rows and rebinding the list to show the excel error
                        stiArray.Source.Tables[0].Rows[j].RejectChanges();
                        var dataView = new DataView
                        {
                            Table = stiArray.Source.Tables[0],
                            RowStateFilter = DataViewRowState.ModifiedOriginal,
                            Sort = stiArray.Source.Tables[0].Columns[0].ColumnName
                        };
                        dataView.RowStateFilter = DataViewRowState.CurrentRows;
                        dataView.Sort = string.Empty;
                        ((ListObject)stiArray.BindingWorksheet.Controls["ListDynamic"]).DataSource = dataView;
                    }

                    // IndexOf of row j is j itself; it is compared as text with the RowIndex
                    // stamped by ProcessResponseErrors.
                    string dataWorkRowIndex =
                        stiArray.Source.Tables[0].Rows.IndexOf(stiArray.Source.Tables[0].Rows[j]).ToString(
                            CultureInfo.InvariantCulture);
                    string dataWorkRowErrorIndex = dsErrors.Tables[0].Rows[i]["RowIndex"].ToString();

                    if (dataWorkRowIndex != dataWorkRowErrorIndex) continue;

                    // IndexOf returns -1 for an unknown column name, which gives 0 and skips the
                    // error; otherwise the +1 turns it into a 1-based Excel column, because the
                    // list starts at column A.
                    int iIndex = stiArray.Source.Tables[0].Columns.IndexOf(dsErrors.Tables[0].Rows[i]["Column"].ToString()) + 1;
                    if (iIndex <= 0) continue;
                    // Row 1 holds the header, so data row j sits in worksheet row j + 2: j = 3 is
                    // row 5.
                    Range rng = stiArray.BindingWorksheet.Cells[j + 2, iIndex];

                    // Only the first error for a cell colours it, comments it and adds it to
                    // errRange; later errors for the same cell still go to the pane below.
                    if (rng.Comment == null)
                    {
                        rng.Interior.ColorIndex = 3;
                        rng.AddComment(dsErrors.Tables[0].Rows[i]["Description"]);
                        rng.Comment.Shape.AutoShapeType = MsoAutoShapeType.msoShapeRoundedRectangle;
                        errRange.Add(rng);
                    }

                    // The A1 address has its dollar signs removed, so "$C$5" is shown as "C5".
                    string a1 = rng.get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1,
                                                Type.Missing, Type.Missing);
                    AddErrorToActionPane(string.Format("{0} (Worksheet = {1}, Cell = {2})", dsErrors.Tables[0].Rows[i]["Description"], rng.Worksheet.Name, a1.Replace("$", string.Empty)));
                    // An error belongs to one row, so the scan stops at the first match.
                    break;
                }
            }
            EnableErrorsInActionPane();
        }

        /// <summary>
        /// Writes one trace line per error row, each value followed by " -- ", for example "5 --
        /// Name -- Required -- ", between two banner lines.
        /// </summary>
        private static void WriteReportedErrorsToTrace(DataSet dsErrors)
        {
            int iColumnCount = dsErrors.Tables[0].Columns.Count;
            int iRowCount = dsErrors.Tables[0].Rows.Count;
            string traceLine = string.Empty;
            Trace.WriteLine("******Errors Reported For Synchronization*********");
            for (int i = 0; i < iRowCount; i++)
            {
                for (int j = 0; j < iColumnCount; j++)
                {
                    traceLine = string.Format("{0}{1} -- ", traceLine,
                                              dsErrors.Tables[0].Rows[i][j]);
                }
                Trace.WriteLine(traceLine);
                traceLine = string.Empty;
            }
            Trace.WriteLine("******************************");
        }

        /// <summary>
        /// Removes the colour and comment from each tracked error cell, ignoring failures on
        /// individual cells. The finally block then empties errRange and clears the first pane
        /// control's error list, even after an exception.
        /// </summary>
        private void ClearErrors()
        {
            try
            {
                foreach (Range rng in errRange)
                {
                    try
                    {
                        rng.Interior.ColorIndex = 0;
                        if (rng.Comment != null)
                            rng.Comment.Delete();
                    }
                    catch
                    {
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                errRange.Clear();
                if (Globals.ThisWorkbook.ActionsPane.Controls.Count > 0)
                {
                    if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucSheetMenu ucSheetMenu)
                        ucSheetMenu.ClearErrors();
                    else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucChassisMounting ucChassisMounting)
                        ucChassisMounting.ClearErrors();
                    else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucHostPortAssoc ucHostPortAssoc)
                        ucHostPortAssoc.ClearErrors();
                    else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucAssetPortAssoc ucAssetPortAssoc)
                        ucAssetPortAssoc.ClearErrors();
                    else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemUtilisation ucInternalEquipmentItemUtilisation)
                        ucInternalEquipmentItemUtilisation.ClearErrors();
                    else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemNotes ucInternalEquipmentItemNotes)
                        ucInternalEquipmentItemNotes.ClearErrors();
                    else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemUtilisationNotes ucInternalEquipmentItemUtilisationNotes)
                        ucInternalEquipmentItemUtilisationNotes.ClearErrors();
                }
            }
        }

        /// <summary>
        /// Passes the message to the pane's first control if it is one of the listed types;
        /// otherwise, or with an empty pane, nothing happens.
        /// </summary>
        private static void AddErrorToActionPane(string errMsg)
        {
            if (Globals.ThisWorkbook.ActionsPane.Controls.Count <= 0) return;
            if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucSheetMenu ucSheetMenu)
                ucSheetMenu.AddError(errMsg);
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucChassisMounting ucChassisMounting)
                ucChassisMounting.AddError(errMsg);
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucHostPortAssoc ucHostPortAssoc)
                ucHostPortAssoc.AddError(errMsg);
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucAssetPortAssoc ucAssetPortAssoc)
                ucAssetPortAssoc.AddError(errMsg);
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemUtilisation ucInternalEquipmentItemUtilisation)
                ucInternalEquipmentItemUtilisation.AddError(errMsg);
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemNotes ucInternalEquipmentItemNotes)
                ucInternalEquipmentItemNotes.AddError(errMsg);
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemUtilisationNotes ucInternalEquipmentItemUtilisationNotes)
                ucInternalEquipmentItemUtilisationNotes.AddError(errMsg);
          
        }

        /// <summary>
        /// Same type dispatch as AddErrorToActionPane, but it tells the control to show its error
        /// list.
        /// </summary>
        private static void EnableErrorsInActionPane()
        {
            if (Globals.ThisWorkbook.ActionsPane.Controls.Count <= 0) return;
            if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucSheetMenu ucSheetMenu)
                ucSheetMenu.ShowErrors();
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucChassisMounting ucChassisMounting)
                ucChassisMounting.ShowErrors();
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucHostPortAssoc ucHostPortAssoc)
                ucHostPortAssoc.ShowErrors();
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucAssetPortAssoc ucAssetPortAssoc)
                ucAssetPortAssoc.ShowErrors();
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemUtilisation ucInternalEquipmentItemUtilisation)
                ucInternalEquipmentItemUtilisation.ShowErrors();
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemNotes ucInternalEquipmentItemNotes)
                ucInternalEquipmentItemNotes.ShowErrors();
            else if (Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucInternalEquipmentItemUtilisationNotes ucInternalEquipmentItemUtilisationNotes)
                ucInternalEquipmentItemUtilisationNotes.ShowErrors();
           
        }

        /// <summary>
        /// Activates the sheet and then the cell of the selected error; an index past the end is
        /// ignored, and any failure is shown in a message box.
        /// </summary>
        public void ShowSelectedErrorInSheet(int selectedIndex)
        {
            try
            {
                if (errRange.Count <= selectedIndex)
                    return;

                errRange[selectedIndex].Worksheet.Activate();
                errRange[selectedIndex].Activate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds a tracker item from the catalogue row whose Alias matches sheetName exactly. It
        /// returns null when the catalogue has no "Sheet" table or no alias matches, and LoadData
        /// turns that null into an error.
        /// </summary>
        public SheetTrackerItem CreateSheetTrackerItem(string sheetName)
        {
            if (AvailableSheets == null || !AvailableSheets.Tables.Contains("Sheet"))
                return null;

            foreach (DataRow dr in AvailableSheets.Tables["Sheet"].Rows)
            {
                if (dr["Alias"].ToString() != sheetName)
                    continue;

                // GroupName comes from the first row of the first parent relation's parent table.
                var sti = new SheetTrackerItem
                {
                    EntityName = dr["Name"].ToString(),
                    SheetName = dr["Alias"].ToString(),
                    GroupName = dr.Table.ParentRelations[0].ParentTable.Rows[0]["GroupName"].ToString()
                };

                // ContainsImage and FilterByLocation are optional: if the column is missing, null
                // or empty, the default stays, and any text other than true or false makes
                // bool.Parse throw.
                if (dr.Table.Columns.Contains("ContainsImage") && !dr.IsNull("ContainsImage") && !string.IsNullOrEmpty(dr["ContainsImage"].ToString()))
                {
                    sti.ContainsImage = bool.Parse(dr["ContainsImage"].ToString());
                }

                if (dr.Table.Columns.Contains("FilterByLocation") && !dr.IsNull("FilterByLocation") && !string.IsNullOrEmpty(dr["FilterByLocation"].ToString()))
                {
                    sti.FilterByLocation = bool.Parse(dr["FilterByLocation"].ToString());
                }

                return sti;
            }

            return null;
        }
    }
}
