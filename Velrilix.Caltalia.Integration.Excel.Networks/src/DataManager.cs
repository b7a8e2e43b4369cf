/*
 * Loads network entity data from the integration web service into bound Excel tables, keeps each
 * sheet's DataSet in a SheetTracker, and writes the user's edits back. LoadData turns a sheet
 * alias into an entity name through AvailableSheets, so LoadStartUpData or
 * GetAvailableNetworkSheets must run first. It fetches one page, converts imperial measurements
 * and date-only fields, builds lookup tables and monitored columns from the embedded
 * FieldStatus.xml, then binds and formats the sheet. Synchronise sends deleted rows, then modified
 * rows, then added rows, and collects the service's ErrorItem rows so ReportErrors can mark the
 * failing cells. Sheet and table events turn lookups on or off as the selection moves, restore
 * refused edits, and fill dependent columns when a monitored column changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Velrilix.Caltalia.Integration.Excel.Networks.UserControls;
using Microsoft.Office.Core;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;

namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class DataManager
    {
        /// <summary>
        /// Alternates between calls of ListDynamic_OriginalDataRestored. It is set when a warning
        /// is shown, and the next call only clears it without showing a message, so two restore
        /// events in a row give one dialog.
        /// </summary>
        private static bool secondThrow = false;
        /// <summary>
        /// Set by Sheet_SelectionChanged just before it calls ListDynamic_Deselected, which does
        /// nothing unless the flag is set and clears it when it finishes.
        /// </summary>
        private static bool triggerDeselected = false;
        /// <summary>
        /// Holds the cells that ReportErrors filled red and commented. ClearErrors resets those
        /// cells and empties the list, so it holds only the marks from the latest synchronise.
        /// </summary>
        private readonly List<Excel.Range> arlErrorCells;
        /// <summary>
        /// Static, so it is shared by every instance. Each LoadData sets it from the service, and
        /// the static insert, update and delete helpers read it to decide whether measurement
        /// columns are handled on write. It reflects the most recent load of any sheet.
        /// </summary>
        private static bool _isImperial;
        /// <summary>
        /// Holds one SheetTrackerItem per loaded sheet, found by sheet alias. LoadData reuses an
        /// existing item, so its filter settings carry over between pages and reloads.
        /// </summary>
        internal SheetTracker sheetTracker;
        /// <summary>
        /// The item from the most recent successful LoadData. sti_SourceColumnChanged reads its
        /// MonitorColumns and EntityName whichever tracked table raised the event.
        /// </summary>
        internal SheetTrackerItem sheetTrackerItem;
        internal string strLocationFilter = "World";

        #region Constructors

        /// <summary>
        /// AvailableSheets stays null until GetAvailableNetworkSheets runs. Until then LoadData and
        /// CreateSheetTrackerItem find no sheet, and GetEntityFromSheet throws.
        /// </summary>
        public DataManager()
        {
            sheetTracker = new SheetTracker();
            arlErrorCells = new List<Excel.Range>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The last selected cell in Excel's 1-based numbering, written by UpdateActiveSheetCell
        /// from the sheet's selection handler.
        /// </summary>
        public int ActiveRow { get; set; }

        public int ActiveColumn { get; set; }

        /// <summary>
        /// When false, sti_SourceColumnChanged ignores column edits, so no dependent web method is
        /// called while values change.
        /// </summary>
        public bool Interactive { get; set; }

        /// <summary>
        /// Filled from the service. Its "Sheet" table maps each Alias (the worksheet name) to Name
        /// (the entity name passed to data calls).
        /// </summary>
        public DataSet AvailableSheets { get; private set; }

        #endregion

        #region Private Helper

        /// <summary>
        /// Describes one column marked MonitorColumn in FieldStatus.xml. A change to ColumnName
        /// calls the service method named WebMethodName through reflection. Parameters lists the
        /// row columns whose values become its arguments, and for port columns it also carries a
        /// side value (Front, Back or a column name).
        /// </summary>
        internal struct ColumnMonitorInfo
        {
            internal string ColumnName;
            internal string WebMethodName;
            internal ArrayList Parameters;
        }

        /// <summary>
        /// Per-column layout settings that FormatSheet reads from FieldStatus.xml. ColumnIndex is
        /// the zero-based DataColumn ordinal. GroupName is the banner label placed over consecutive
        /// columns. ReadOnly locks the column and greys it.
        /// </summary>
        internal struct HeaderControl
        {
            internal string ColumnName;
            internal int ColumnIndex;
            internal string GroupName;
            internal bool ReadOnly;
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method loads the data for the given entity block into the active worksheet
        /// </summary>
        /// <param name="SheetName"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="refreshLookups"></param>
        /// <returns></returns>
        public bool LoadData(string SheetName, int pageSize, int page, bool refreshLookups)
        {
            // Convenience overload that allows new and deleted rows and keeps added rows after
            // synchronising.
            return LoadData(SheetName, pageSize, page, refreshLookups, false, false, false);
        }

        /// <summary>
        /// This method loads the data for the given entity block into the active worksheet
        /// </summary>
        /// <param name="SheetName"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="refreshLookups"></param>
        /// <param name="DisableNewRow"></param>
        /// <param name="DisableDeleteRow"></param>
        /// <returns></returns>
        public bool LoadData(string SheetName, int pageSize, int page, bool refreshLookups, bool DisableNewRow, bool DisableDeleteRow, bool deleteAddedSynchRows)
        {
            // Becomes true only if every step through LoadSheet completes. Any exception is shown
            // in a message box instead of being thrown, so callers see only false.
            var result = false;

            //speed up ui
            Globals.ThisWorkbook.Application.ScreenUpdating = false;

            frmDataLoadLogo logo = null;

            try
            {
                // The credentials object is shared with the rest of the workbook, so a re-prompt
                // in LoadStartUpData affects this call too.
                var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);

                string SheetWebServiceName = null;
                string LocalSheetName = null;
                // Turns the caller's alias into the service entity name. If the alias is not
                // listed, both names stay null. When the tracker then has no item,
                // CreateSheetTrackerItem finds no match and the load stops with the WebService
                // settings message.
                if (AvailableSheets != null && AvailableSheets.Tables.Contains("Sheet"))
                {
                    var drAvailableSheet = AvailableSheets.Tables["Sheet"]
                        .Rows.Cast<DataRow>()
                        .FirstOrDefault(dr => dr["Alias"].ToString() == SheetName);

                    if (drAvailableSheet != null)
                    {
                        SheetWebServiceName = drAvailableSheet["Name"].ToString();
                        LocalSheetName = drAvailableSheet["Alias"].ToString();
                    }
                }

                // A sheet loaded before reuses its item, which keeps its FilterCriteria, location
                // filters and event hookup.
                var sti = sheetTracker.FindSheetTrackerItem(LocalSheetName);

                if (sti == null)
                {
                    sti = CreateSheetTrackerItem(LocalSheetName, null);

                    if (sti == null)
                    {
                        throw new Exception($"There was an error loading data for this sheet - {SheetName}\n\nPlease check your WebService settings.");
                    }

                    sheetTracker.AddSheetTracker(sti);
                }

                // A non-blank UniqueFilterLocation takes precedence over FilterLocation for the
                // main data query.
                var filter = string.IsNullOrWhiteSpace(sti.UniqueFilterLocation) ? sti.FilterLocation : sti.UniqueFilterLocation;
                // Gives the zero-based offset of the first row of a 1-based page. Example:
                // pageSize 50 and page 3 give startIndex 100. Page 1 gives 0.
                int startIndex = pageSize*(page - 1);

                // Stored in the static field because Synchronise's write helpers run later and
                // need it.
                _isImperial = Helper.IsImperial(service);

                // The criteria are cloned so that the metric conversion below changes only the
                // copy sent to the service, not the filter kept on the tracker item for later
                // loads.
                var xmlFilterCriteria = new XmlDocument();
                if (sti.FilterCriteria != null)
                {
                    xmlFilterCriteria = (XmlDocument)sti.FilterCriteria.Clone();
                }

                 // If the embedded resource is missing, this is null after a message box.
                 // GetNetworkMeasurementType then throws, and the catch shows the load error.
                 var fieldStatus = GetXmlDocFieldStatus();

                // Name and MetricMeasurement pairs for this sheet. The same list converts filter
                // values to metric before the query and result values to imperial after it.
                var measurementTypes = GetNetworkMeasurementType(fieldStatus, SheetName);
                if (sti.FilterCriteria != null && _isImperial && Helper.IsMeasurementSheet(SheetName))
                    Helper.ConvertXmlFilterToMetric(xmlFilterCriteria, measurementTypes);

                //Get the network sheet data
                var xmlData = sti.FilterCriteria != null
                    ? refreshLookups
                        ? service.GetDataByFilter(
                            SheetWebServiceName,
                            filter,
                            xmlFilterCriteria.OuterXml,
                            null,
                            pageSize,
                            startIndex,
                            UserSettings.DefaultLookUpSize + 1,
                            null)
                        : service.GetDataByFilterWithoutLookups(
                            SheetWebServiceName,
                            filter,
                            xmlFilterCriteria.OuterXml,
                            null,
                            pageSize,
                            startIndex,
                            null)
                    : refreshLookups
                        ? service.GetData(SheetWebServiceName, pageSize, startIndex, UserSettings.DefaultLookUpSize + 1)
                        : service.GetDataWithoutLookups(SheetWebServiceName, pageSize, startIndex);

                // The service returns XML text. When it cannot be read as a DataSet, the raw text
                // is taken to be the server's error message and thrown as one.
                var ds = Helper.ReturnDsFromString(xmlData);

                if (ds == null)
                {
                    throw new Exception(xmlData);
                }

                // Each row of the first table has every measurement column converted in place.
                // This happens before AcceptChanges, so the conversions are not counted as user
                // edits.
                if (measurementTypes.Any() && _isImperial && Helper.IsMeasurementSheet(SheetName))
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        foreach (var columnName in measurementTypes)
                        {
                            dr[columnName.Key] = UnitConversions.ConvertToImperial(dr[columnName.Key], columnName.Value);
                        }
                    }
                }

                // Filter out the IsDateOnly fields from the string and convert to DataTime before display
                var dateOnlyFields = Helper.GetDateOnlyFields(fieldStatus, string.Format(@"/FieldStatus/{0}/Field",
                    Helper.GetNormalizedSheetName(SheetName)));
                // The date-only fields come from the same /FieldStatus/<sheet>/Field nodes used
                // for measurements, located with the normalised sheet name.
                Helper.TransformDateTimeFieldsInDataSet(ds, dateOnlyFields);

                // Marks every loaded and converted value as original, so Synchronise later sees
                // only the rows the user changes as Modified, Added or Deleted.
                ds.AcceptChanges();
                // The progress form is shown only after the main fetch. It covers lookup fetching,
                // binding and formatting, and the finally block closes it whether or not these
                // succeed.
                logo = new frmDataLoadLogo();
                logo.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);

                // Source must be set before GetLookUpData, which copies tables from it and relies
                // on the same item's filters.
                sti.Source = ds;

                //Get the associated lookup data
                GetLookUpData(sti);

                // Null when the sheet has no monitored columns or the resource is missing.
                // sti_SourceColumnChanged checks for null before using it.
                sti.MonitorColumns = GetMonitorColumns(SheetName);

                // Removing the handler before adding it keeps it attached once, even when the same
                // tracker item is loaded again for another page.
                sti.SourceColumnChanged -= sti_SourceColumnChanged;
                sti.SourceColumnChanged += sti_SourceColumnChanged;

                // Removes the error marks from the previous synchronise before the table is
                // rebound and its rows move.
                ClearErrors();

                LoadSheet(sti, DisableNewRow, DisableDeleteRow, deleteAddedSynchRows);

                // Set only on success, so after a failed load the column-changed handler keeps
                // using the previously loaded item.
                sheetTrackerItem = sti;

                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Error loading data", MessageBoxButtons.OK,
                    MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                //restore screen updating
                Globals.ThisWorkbook.Application.ScreenUpdating = true;

                // Reached on both success and failure, so the modal progress form never stays open
                // after an exception.
                if (logo != null) logo.CloseModal();
            }

            return result;
        }

        /// <summary>
        /// Loads the embedded FieldStatus.xml into a new XmlDocument on each call. When the
        /// resource is absent it shows a message box and returns null. The insert, update and
        /// delete helpers call it once for every row they send.
        /// </summary>
        public static XmlDocument GetXmlDocFieldStatus()
        {
            XmlDocument fieldStatus;
            // Resources gets compiled into this assembly...
            var resourceName = @"Velrilix.Caltalia.Integration.Excel.Networks.Config.FieldStatus.xml";
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    MessageBox.Show(@"There was a problem retrieving the Field Status file.", @"File Not Found",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    return null;
                }
                fieldStatus = new XmlDocument();
                fieldStatus.Load(stream);
            }
            return fieldStatus;
        }

        /// <summary>
        /// Walks /FieldStatus/&lt;normalised sheet&gt;/Field and returns each field's Name with its
        /// MetricMeasurement value, in document order. GetAttribute gives an empty string for a
        /// missing attribute, so fields without one are skipped. Example: a Field with Name
        /// "Length" and MetricMeasurement "m" adds ("Length", "m").
        /// </summary>
        public static List<KeyValuePair<string, string>> GetNetworkMeasurementType(XmlDocument xmlDocFieldStatus, string workSheetName)
        {
            var retval = new List<KeyValuePair<string, string>>();
            var xpDoc = xmlDocFieldStatus.CreateNavigator();
            if (xpDoc != null)
            {
                // The navigator's name table has an empty default namespace, so attributes are
                // read without a namespace.
                var nsMgr = new XmlNamespaceManager(xpDoc.NameTable);
                var xpNodeStatus = xpDoc.Select(string.Format(@"/FieldStatus/{0}/Field", Helper.GetNormalizedSheetName(workSheetName)));
                if (xpNodeStatus.Count > 0)
                {
                    while (xpNodeStatus.MoveNext())
                    {
                        var measurementType = xpNodeStatus.Current.GetAttribute("MetricMeasurement", nsMgr.DefaultNamespace);
                        if (measurementType != string.Empty)
                        {
                            retval.Add(new KeyValuePair<string, string>(xpNodeStatus.Current.GetAttribute("Name", nsMgr.DefaultNamespace), measurementType));
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Commits the data in the sheet to the underlying database
        /// </summary>
        public void Synchronise(string SheetName)
        {
            frmDataLoadLogo logo = null;

            try
            {
                logo = new frmDataLoadLogo {LabelText = @"Synchronizing data..."};
                logo.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);

                // Returns quietly, with no message, when the sheet was never loaded. The finally
                // block still closes the progress form.
                var sti = sheetTracker.FindSheetTrackerItem(SheetName);
                if (sti == null)
                    return;

                // Collects ErrorItem rows from every call. ReportErrors reads its first table, so
                // all calls must add to a table of the same name.
                var dsErrors = new DataSet();

                // First Deletes
                foreach (DataRow dr in sti.Source.Tables[0].Select(null, null, DataViewRowState.Deleted))
                {
                    // Deletes are sent first, then updates, then inserts. The index passed is the
                    // row's position in Rows, which ReportErrors later matches to find the sheet
                    // row for an error.
                    DeleteDataRow(dr, dsErrors,
                        sti.Source.Tables[0].Rows.IndexOf(dr), SheetName);
                }

                // Next Updates
                foreach (DataRow dr in sti.Source.Tables[0].Select(null, null, DataViewRowState.ModifiedCurrent))
                {
                    //ensure that all values in datarow to be passed to web method have values for service calls
                    foreach (DataColumn dc in dr.Table.Columns)
                    {
                        // Before a modified row is sent, each DBNull is replaced with a default
                        // for its type: an empty string for text, 0 for byte, integer and decimal,
                        // false for Boolean, and 0.0 for Double. Other types, such as DateTime,
                        // keep DBNull.
                        var columntype = dc.DataType;

                        if (dr[dc.ColumnName] == DBNull.Value)
                        {
                            switch (columntype.FullName)
                            {
                                case "System.String":
                                case "System.Text":
                                case "System.DBNull":
                                    Helper.WriteDatarowValue(dr, dc.ColumnName, string.Empty);
                                    break;

                                case "System.Byte":
                                case "System.Int16":
                                case "System.Int32":
                                case "System.Decimal":
                                case "System.Int64":
                                    Helper.WriteDatarowValue(dr, dc.ColumnName, 0);
                                    break;

                                case "System.Boolean":
                                    Helper.WriteDatarowValue(dr, dc.ColumnName, false);
                                    break;

                                case "System.Double":
                                    Helper.WriteDatarowValue(dr, dc.ColumnName, 0.0);
                                    break;
                            }
                        }
                    }

                    //now call the update methods
                    UpdateDataRow(dr, dsErrors,
                        sti.Source.Tables[0].Rows.IndexOf(dr), SheetName);
                }

                // And then Inserts
                foreach (DataRow dr in sti.Source.Tables[0].Select(null, null, DataViewRowState.Added))
                {
                    // Inserts run last. InsertDataRow accepts a row only when the service returns
                    // a nonzero ID, so a failed row stays Added for the next synchronise.
                    InsertDataRow(dr, dsErrors, sti.Source.Tables[0].Rows.IndexOf(dr), SheetName);
                }

                // Runs even when every call succeeded, because it also clears old marks and
                // reapplies the sheet formatting.
                ReportErrors(sti, dsErrors);

                // Comes from LoadData's deleteAddedSynchRows argument, which LoadSheet stores on
                // the tracker item.
                if (sti.DeleteAddedSynchRows)
                {
                    DeleteAddedSynchRows(sti);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"There has been an error saving data.\n\nReason: {ex.Message}", @"Error synchronizing changes", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                if (logo != null)
                    logo.CloseModal();
            }
        }

        /// <summary>
        /// Walks the first table from the last row to the first, so removing a row does not shift
        /// rows not yet visited. Each row whose first column text is not "0" is deleted and
        /// accepted, so it leaves the table and is never sent as a delete. Rows still keyed 0 stay.
        /// </summary>
        private void DeleteAddedSynchRows(SheetTrackerItem sti)
        {
            for (var i = sti.Source.Tables[0].Rows.Count - 1; i >= 0; i--)
            {
                var dr = sti.Source.Tables[0].Rows[i];
                if (dr[0].ToString() != @"0")
                {
                    dr.Delete();
                    dr.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Gets a list of filters available to the selected sheet
        /// </summary>
        /// <param name="SheetName"></param>
        /// <returns></returns>
        public string GetFilterFields(string SheetName)
        {
            // Passes the sheet name straight to the service and returns its XML text without
            // parsing it.
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            return service.GetFilterFields(SheetName);
        }

        /// <summary>
        /// This method creates a new sheettracker item for the specific sheet provided in the parameter
        /// </summary>
        /// <param name="SheetName"></param>
        /// <param name="Source"></param>
        /// <returns></returns>
        public SheetTrackerItem CreateSheetTrackerItem(string SheetName, DataSet Source)
        {
            // Returns null when the sheet list is not loaded or no Alias equals SheetName.
            // Otherwise it returns a new Networks item for the first match, carrying the given
            // Source, which may be null.
            if (AvailableSheets == null || !AvailableSheets.Tables.Contains("Sheet"))
            {
                return null;
            }

            return AvailableSheets.Tables["Sheet"]
                .Rows.Cast<DataRow>()
                .Where(dr => dr["Alias"].ToString() == SheetName)
                .Select(dr => new SheetTrackerItem
                {
                    EntityName = dr["Name"].ToString(),
                    SheetName = dr["Alias"].ToString(),
                    GroupName = @"Networks",
                    ContainsImage = false,
                    Source = Source
                }).FirstOrDefault();
        }

        /// <summary>
        /// Gets the entity from the name of the sheet provided in the parameter
        /// </summary>
        /// <param name="SheetName"></param>
        /// <returns></returns>
        public string GetEntityFromSheet(string SheetName)
        {
            // Unlike CreateSheetTrackerItem, this uses First, so an unknown alias throws instead
            // of returning null, and an unloaded list fails on the null AvailableSheets.
            return AvailableSheets.Tables["Sheet"]
                .Rows.Cast<DataRow>()
                .Where(dr => dr["Alias"].ToString() == SheetName)
                .Select(dr => dr["Name"].ToString()).First();
        }

        /// <summary>
        /// Updates the status bar text with the details of the selected cell
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="Column"></param>
        public void UpdateActiveSheetCell(int Row, int Column)
        {
            ActiveRow = Row;
            ActiveColumn = Column;
        }

        #endregion

        #region Service Calls

        /// <summary>
        /// Returns the service result's first table, or an empty table with the port ID and name
        /// columns when the result has no tables, so callers can bind without a null check.
        /// </summary>
        public DataTable GetPortList(int NetworkID, bool InternalOrExternalPort, int assetNumber, string operationalStatus, string assetName, string pgType, string pgName, bool includeConnectedPlanned = false, int hostAssetID = 0)
        {
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            var ds = Helper.ReturnDsFromString(service.GetPortList(NetworkID, InternalOrExternalPort, assetNumber, operationalStatus, assetName, pgType, pgName, includeConnectedPlanned, hostAssetID));
            if (ds.Tables.Count > 0)
                return ds.Tables[0];
            
            return new DataTable
            {
                Columns = { @"NetworkPortID", @"PortName" }
            };
        }

        /// <summary>
        /// Same pattern as GetPortList. A result with no tables gives an empty table with the
        /// AssetID and AssetName columns.
        /// </summary>
        public DataTable GetCardList(int assetID, int assetNumber, string assetName)
        {
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            var ds = Helper.ReturnDsFromString(service.GetCardList(assetID, assetNumber, assetName));
            if (ds.Tables.Count > 0)
                return ds.Tables[0];
            
            return new DataTable
                       {
                           Columns = {@"AssetID", @"AssetName"}
                       };
        }

        /// <summary>
        /// Same pattern as GetPortList, with the same fallback columns, NetworkPortID and PortName.
        /// </summary>
        public DataTable GetPortTypeList(int NetworkID, string assetName, int assetNumber, string operationalStatus, int assetTypeID, int portLocationID, int portTypeID, string assetCardName)
        {
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            var ds = Helper.ReturnDsFromString(service.GetPortTypeList(NetworkID, assetName, assetNumber, operationalStatus, assetTypeID, portLocationID, portTypeID, assetCardName));
            if (ds.Tables.Count > 0)
                return ds.Tables[0];
            
            return new DataTable
            {
                Columns = { @"NetworkPortID", @"PortName" }
            };
        }

        /// <summary>
        /// Same pattern as GetPortList. The fallback table has the port group ID and name columns.
        /// </summary>
        public DataTable GetPortGroupList(int NetworkID, bool isInternalPort, int assetNumber, string operationalStatus, string assetName, string pgType, bool includeConnectedPlanned = false, int hostAssetID = 0)
        {
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            var ds = Helper.ReturnDsFromString(service.GetPortGroupList(NetworkID, isInternalPort, assetNumber, operationalStatus, assetName, pgType, includeConnectedPlanned, hostAssetID));
            if (ds.Tables.Count > 0)
                return ds.Tables[0];
            
            return new DataTable
            {
                Columns = { @"NetworkPortGroupID", @"NetworkPortGroupName" }
            };
        }

        public void GetAvailableNetworkSheets()
        {
            // An empty DataSet is assigned first, so if the service call throws, AvailableSheets
            // is empty rather than the earlier list. LoadData then finds no "Sheet" table.
            AvailableSheets = new DataSet();
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            AvailableSheets = Helper.ReturnDsFromString(service.GetAvailableNetworkSheets());
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Sends one added row as XML. The key column is made writable only long enough to set it
        /// to 0, the value the service treats as a new record. RowDetails in the response names the
        /// key column and gives the new ID, which is written back. The row is accepted only when
        /// the ID is nonzero. Any ErrorItem rows are recorded against RowIndex.
        /// </summary>
        private static bool InsertDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string sheetName)
        {
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);

            //insert the data
            dr.Table.Columns[0].ReadOnly = false;
            dr[0] = "0"; // Required to set to new inserted record to the primary key 0
            dr.Table.Columns[0].ReadOnly = true;

            Trace.WriteLine(string.Format("Inserting data via web service:{0}", DateTime.Now.ToLongTimeString()));
            
            var fieldStatus = GetXmlDocFieldStatus();
            // Measurement types are looked up only for imperial sessions on measurement sheets.
            // Otherwise null is passed to the XML writer.
            var measurementTypes = _isImperial && Helper.IsMeasurementSheet(sheetName) ? GetNetworkMeasurementType(fieldStatus, sheetName) : null;

            var dateOnlyFields = Helper.GetDateOnlyFields(fieldStatus, string.Format(@"/FieldStatus/{0}/Field",
                    Helper.GetNormalizedSheetName(sheetName)));
            
            var xmlRow = Helper.WriteDataRowXML(dr, dateOnlyFields, measurementTypes);
            Trace.WriteLine(xmlRow);

            var xmlResponse = service.InsertData(xmlRow);
            Trace.WriteLine(xmlResponse);

            var dsResponse = Helper.ReturnDsFromString(xmlResponse);
            if (dsResponse == null) return false;

            // Without RowDetails no ID came back. The result then depends only on errors: true if
            // the response also has no ErrorItem table.
            if (!dsResponse.Tables.Contains("RowDetails")) return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);
            
            //update the datarow
            int iID;
            // TryParse leaves iID at 0 when the ID is not a number. That 0 is written to the key
            // column and handled like a failed insert, so the row stays Added.
            int.TryParse(dsResponse.Tables["RowDetails"].Rows[0]["ID"].ToString(), out iID);
            Helper.WriteDatarowValue(dr, dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString(), iID);

            if (iID == 0)
                return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);

            // Accepting makes the row Unchanged, so the next synchronise does not insert it again.
            dr.AcceptChanges();

            return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);
        }

        /// <summary>
        /// Stamps each ErrorItem row with the data row's index. On first use it adds an empty copy
        /// of the table's schema to dsErrors, then merges the rows in. Returns true only when the
        /// response has no ErrorItem table. It expects dsErrors to hold either no tables or this
        /// one.
        /// </summary>
        private static bool ProcessResponseErrors(DataSet dsErrors, int RowIndex, DataSet dsResponse)
        {
            if (!dsResponse.Tables.Contains("ErrorItem"))
                return true;

            for (var i = 0; i < dsResponse.Tables["ErrorItem"].Rows.Count; i++)
                dsResponse.Tables["ErrorItem"].Rows[i]["RowIndex"] = RowIndex;

            if (dsErrors.Tables.Count == 0)
                dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone());

            // Merge appends here because the cloned schema has the same table name as the response
            // table.
            dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
            return false;
        }

        /// <summary>
        /// Sends one modified row. When the service reports concurrency on, it sends a DiffGram
        /// carrying both original and current values; otherwise it sends plain row XML. The ID from
        /// RowDetails is written to the named column, and the row is accepted when that ID is
        /// nonzero. Errors are stamped and merged as in ProcessResponseErrors, but the return value
        /// depends only on the ID.
        /// </summary>
        private static bool UpdateDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string sheetName)
        {
            var retVal = false;

            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            // Asks the service for its version info once for every row sent.
            var concurrencyOn = GetConcurrencyInfo(service);

            Trace.WriteLine(string.Format("Updating data via web service:{0}", DateTime.Now.ToLongTimeString()));

            var fieldStatus = GetXmlDocFieldStatus();
            var measurementTypes = (_isImperial && Helper.IsMeasurementSheet(sheetName)) ? GetNetworkMeasurementType(fieldStatus, sheetName) : null;

            var dateOnlyFields = Helper.GetDateOnlyFields(fieldStatus, string.Format(@"/FieldStatus/{0}/Field",
                    Helper.GetNormalizedSheetName(sheetName)));
            
            var xmlRow = concurrencyOn ? Helper.WriteDiffGram(dr, dateOnlyFields, measurementTypes) : Helper.WriteDataRowXML(dr, dateOnlyFields, measurementTypes);
            Trace.WriteLine(xmlRow);

            var xmlResponse = service.UpdateData(xmlRow);
            Trace.WriteLine(xmlResponse);

            var dsResponse = Helper.ReturnDsFromString(xmlResponse);
            if (dsResponse == null) return false;
            
            if (dsResponse.Tables.Contains(@"RowDetails"))
            {
                //update the datarow
                var readOnly = false;
                // A column marked ReadOnly by FormatSheet would refuse the write, so the flag is
                // lifted for the assignment and restored afterwards.
                if (dr.Table.Columns[dsResponse.Tables[@"RowDetails"].Rows[0][@"ColumnName"].ToString()].ReadOnly)
                {
                    dr.Table.Columns[dsResponse.Tables[@"RowDetails"].Rows[0][@"ColumnName"].ToString()].ReadOnly = false;
                    readOnly = true;
                }
                dr[dsResponse.Tables[@"RowDetails"].Rows[0][@"ColumnName"].ToString()] = dsResponse.Tables[@"RowDetails"].Rows[0][@"ID"];

                if (readOnly)
                {
                    dr.Table.Columns[dsResponse.Tables[@"RowDetails"].Rows[0][@"ColumnName"].ToString()].ReadOnly = true;
                }

                // int.Parse throws for a non-numeric ID. The exception reaches Synchronise's
                // catch, which stops the remaining rows and shows its error message.
                var id = int.Parse(dsResponse.Tables[@"RowDetails"].Rows[0][@"ID"].ToString());
                if (id != 0)
                {
                    dr.AcceptChanges();
                    retVal = true;
                }
            }

            if (!dsResponse.Tables.Contains("ErrorItem")) 
                return retVal;

            for (var i = 0; i < dsResponse.Tables["ErrorItem"].Rows.Count; i++)
                dsResponse.Tables["ErrorItem"].Rows[i]["RowIndex"] = RowIndex;

            if (dsErrors.Tables.Count == 0)
                dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone());

            dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
            return retVal;
        }

        /// <summary>
        /// The current values of a deleted row cannot be read, so the Original version of each
        /// column is copied into a detached row built from a cloned schema, and that copy is sent.
        /// A nonzero ID in the response accepts the deletion, which removes the row from the table.
        /// Errors are recorded as for updates.
        /// </summary>
        private static bool DeleteDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string SheetName)
        {
            var retVal = false;

            //copy the datarow
            var drNew = dr.Table.Clone().NewRow();
            for (var i = 0; i < dr.Table.Columns.Count; i++)
            {
                drNew[i] = dr[i, DataRowVersion.Original];
            }

            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            var concurrencyOn = GetConcurrencyInfo(service);

            Trace.WriteLine(string.Format("Deleting data via web service:{0}", DateTime.Now.ToLongTimeString()));

            var fieldStatus = GetXmlDocFieldStatus();
            var measurementTypes = (_isImperial && Helper.IsMeasurementSheet(SheetName)) ? GetNetworkMeasurementType(fieldStatus, SheetName) : null;

            var dateOnlyFields = Helper.GetDateOnlyFields(fieldStatus, string.Format(@"/FieldStatus/{0}/Field",
                    Helper.GetNormalizedSheetName(SheetName)));
            
            var xmlRow = concurrencyOn ? Helper.WriteDiffGram(drNew, dateOnlyFields, measurementTypes) : Helper.WriteDataRowXML(drNew, dateOnlyFields, measurementTypes);
            Trace.WriteLine(xmlRow);

            var xmlResponse = service.DeleteData(xmlRow);
            Trace.WriteLine(xmlResponse);

            var dsResponse = Helper.ReturnDsFromString(xmlResponse);
            if (dsResponse == null) return false;

            if (dsResponse.Tables.Contains(@"RowDetails"))
            {
                //update the datarow
                drNew[dsResponse.Tables[@"RowDetails"].Rows[0][@"ColumnName"].ToString()] =
                    dsResponse.Tables[@"RowDetails"].Rows[0][@"ID"];

                // As in UpdateDataRow, a non-numeric ID throws and ends the synchronise. The ID
                // written into drNew affects only the copy.
                int id = int.Parse(dsResponse.Tables[@"RowDetails"].Rows[0][@"ID"].ToString());
                if (id != 0)
                {
                    dr.AcceptChanges();
                    retVal = true;
                }
            }

            if (!dsResponse.Tables.Contains("ErrorItem"))
                return retVal;

            for (var i = 0; i < dsResponse.Tables["ErrorItem"].Rows.Count; i++)
                dsResponse.Tables["ErrorItem"].Rows[i]["RowIndex"] = RowIndex;

            if (dsErrors.Tables.Count == 0)
                dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone());

            dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);

            return retVal;
        }
        
        /// <summary>
        /// Reads FieldStatus.xml for the sheet and builds one HeaderControl per source column,
        /// taking the group and read-only flag from the Field whose Name matches. It then merges
        /// row-1 cells into coloured banners over runs of columns in the same group, locks and
        /// greys read-only columns, styles the table header and hides column A. It runs after
        /// binding and again after every synchronise.
        /// </summary>
        internal static void FormatSheet(SheetTrackerItem sti)
        {
            var excelSheet = sti.BindingWorksheet;

            // Load the GUI settings
            // Resources gets compiled into this assembly...
            var resourceName = @"Velrilix.Caltalia.Integration.Excel.Networks.Config.FieldStatus.xml";
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);

            if (stream == null)
            {
                MessageBox.Show(@"There was a problem retrieving the Field Status file.", @"File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }

            var xpDoc = new XPathDocument(stream);
            // XPathDocument reads the whole stream when it is built, so the stream can be closed
            // before any navigation.
            stream.Close();

            var xpNav = xpDoc.CreateNavigator();
            var nsMgr = new XmlNamespaceManager(xpNav.NameTable);

            var arl = new ArrayList();

            foreach (DataColumn dc in sti.Source.Tables[0].Columns)
            {
                var HeaderSettings = new HeaderControl
                                         {
                                             ColumnName = dc.ColumnName,
                                             ColumnIndex = dc.Ordinal
                                         };

                // The same node set is selected again for every column. The scan stops at the
                // first Field whose Name equals the column name. A column with no Field keeps a
                // null group and ReadOnly false.
                var xpNodeStatus = xpNav.Select(string.Format(@"/FieldStatus/{0}/Field", Helper.GetNormalizedSheetName(sti.SheetName)));

                if (xpNodeStatus.Count > 0)
                {
                    while (xpNodeStatus.MoveNext())
                    {
                        if (xpNodeStatus.Current.GetAttribute(@"Name", nsMgr.DefaultNamespace) != dc.ColumnName) continue;
                        HeaderSettings.GroupName = xpNodeStatus.Current.GetAttribute("Grouping", nsMgr.DefaultNamespace);
                        string TempAtt = xpNodeStatus.Current.GetAttribute("ReadOnly", nsMgr.DefaultNamespace);
                        if (TempAtt != string.Empty)
                        {
                            // bool.Parse accepts only true or false, in any case. Any other value
                            // throws to the caller.
                            HeaderSettings.ReadOnly = bool.Parse(TempAtt);
                        }
                        break;
                    }
                }

                arl.Add(HeaderSettings);
            }

            // startColumn is the first cell of the pending banner in row 1. When the group
            // changes, the banner is closed at the letter for the current ordinal, which is the
            // previous column because ordinal 0 sits in column A. Example: ordinals 1 to 3 in
            // "Port" and 4 in "Asset" give a "Port" banner over B1:D1, and the next banner starts
            // at E1.
            var startColumn = "A1";
            var currentGroup = string.Empty;
            var columnCount = 1;
            foreach (HeaderControl hc in arl)
            {
                string columnName;
                if (currentGroup != hc.GroupName)
                {
                    columnName = GetExcelColumnName(hc.ColumnIndex);
                    var endColumn = string.Format(@"{0}1", columnName);

                    excelSheet.Range[startColumn, Type.Missing].Value2 = currentGroup;
                    excelSheet.Range[startColumn, endColumn].Merge(false);
                    excelSheet.Range[startColumn, endColumn].Interior.ColorIndex = 30;
                    excelSheet.Range[startColumn, endColumn].Font.ColorIndex = 2;
                    excelSheet.Range[startColumn, endColumn].Font.Bold = true;
                    excelSheet.Range[startColumn, Type.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    excelSheet.Range[startColumn, endColumn].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
                    excelSheet.Range[startColumn, endColumn].Borders.ColorIndex = 2;
                    int tempIdx = hc.ColumnIndex;
                    currentGroup = hc.GroupName;
                    columnName = GetExcelColumnName(tempIdx + 1);
                    startColumn = string.Format(@"{0}1", columnName);
                }

                // columnCount starts at 1, so this runs on the second-to-last item. Its ordinal +
                // 2 is the 1-based column of the last item, so the final group's banner reaches
                // the table's end. With a single column it never runs.
                if (columnCount == arl.Count - 1)
                {
                    columnName = GetExcelColumnName(hc.ColumnIndex + 2);
                    var endColumn = string.Format(@"{0}1", columnName);

                    excelSheet.Range[startColumn, Type.Missing].Value2 = currentGroup;
                    excelSheet.Range[startColumn, endColumn].Merge(false);
                    excelSheet.Range[startColumn, endColumn].Interior.ColorIndex = 30;
                    excelSheet.Range[startColumn, endColumn].Font.ColorIndex = 2;
                    excelSheet.Range[startColumn, endColumn].Font.Bold = true;
                    excelSheet.Range[startColumn, Type.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    excelSheet.Range[startColumn, endColumn].BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
                    excelSheet.Range[startColumn, endColumn].Borders.ColorIndex = 2;
                }

                if (hc.ReadOnly)
                {
                    sti.Source.Tables[0].Columns[hc.ColumnName].ReadOnly = true;
                    // ListObjects is 1-based in Excel, so [1] is the ListDynamic table that
                    // LoadSheet bound. Colour index 15 greys the whole column range, header
                    // included.
                    sti.BindingWorksheet.ListObjects[1].ListColumns[hc.ColumnName].Range.Interior.ColorIndex = 15;
                }
                columnCount++;
            }

            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Interior.ColorIndex = 49;
            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Font.ColorIndex = 2;
            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Font.Bold = true;
            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.BorderAround(
                Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium,
                Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Borders.ColorIndex = 2;
            // Column A holds the first source column, the key that inserts set to 0, and is hidden
            // from the user.
            sti.BindingWorksheet.Range[@"A1", @"A1"].EntireColumn.Hidden = true;
        }
        
        /// <summary>
        /// Converts a 1-based column number to letters. Example: 28 recurses on (28 - 1) / 26 = 1,
        /// which gives "A", then adds 65 + 27 % 26 = 66, which is "B", so the result is "AB". 26
        /// gives "Z". Values below 1 are clamped and give "A", the same as 1.
        /// </summary>
        private static string GetExcelColumnName(int columnindexBaseOne)
        {
            var returnValue = string.Empty;
            GetExcelColumnNameRecursive(columnindexBaseOne, ref returnValue);
            return returnValue;
        }

        /// <summary>
        /// Appends the higher-order letters first, by recursing on (n - 1) / 26, then adds the
        /// letter for this position. The ref string builds the result from left to right.
        /// </summary>
        private static void GetExcelColumnNameRecursive(int columnindexBaseOne, ref string columnName)
        {
            if (columnindexBaseOne > 26)
            {
                GetExcelColumnNameRecursive((columnindexBaseOne - 1) / 26, ref columnName);
            }
            columnName = columnName + Convert.ToChar(65 + Math.Max(columnindexBaseOne - 1, 0) % 26);
        }
        
        /// <summary>
        /// Reads the Concurrency value from the first row of the first table in the service's
        /// version XML. bool.Parse throws unless it is true or false.
        /// </summary>
        private static bool GetConcurrencyInfo(Service webService)
        {
            var xml = webService.GetVersionInfo();
            return bool.Parse(Helper.ReturnDsFromString(xml).Tables[0].Rows[0][@"Concurrency"].ToString());
        }

        public DataTable GetLocations()
        {
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
            // Takes the first table directly, so a response with no tables throws to the caller.
            return Helper.ReturnDsFromString(service.GetLocations()).Tables[0];
        }

        /// <summary>
        /// Builds sti.LookUpDataSource. Each Field of the sheet that has a LookupName and no
        /// CascadeParent gets one table, fetched from the service with a row cap of
        /// DefaultLookUpSize + 1 and optionally a blank first row. A sheet without Fields gets an
        /// empty DataSet. Any failure while fetching sets the source to null.
        /// </summary>
        private static void GetLookUpData(SheetTrackerItem sti)
        {
            var myDS = new DataSet();

            // Load the GUI settings
            // Resources gets compiled into this assembly...
            var resourceName = @"Velrilix.Caltalia.Integration.Excel.Networks.Config.FieldStatus.xml";
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);

            if (stream == null)
            {
                MessageBox.Show(@"There was a problem retrieving the Field Status file.", @"File Not Found",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }

            var xpDoc = new XPathDocument(stream);
            stream.Close();

            var xpNav = xpDoc.CreateNavigator();
            var nsMgr = new XmlNamespaceManager(xpNav.NameTable);
            
            var xpNodeStatus = xpNav.Select(string.Format(@"/FieldStatus/{0}/Field", Helper.GetNormalizedSheetName(sti.SheetName)));

            try
            {
                if (xpNodeStatus.Count <= 0)
                {
                    sti.LookUpDataSource = myDS;
                    return;
                }

                var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
                while (xpNodeStatus.MoveNext())
                {
                    var lookupName = xpNodeStatus.Current.GetAttribute(@"LookupName", nsMgr.DefaultNamespace);
                    var cascadeParent = xpNodeStatus.Current.GetAttribute(@"CascadeParent", nsMgr.DefaultNamespace);
                    // Fields without a lookup, or with a CascadeParent, get no table here. A
                    // lookup name already present in myDS is fetched only once, even if several
                    // fields use it.
                    if (string.IsNullOrEmpty(lookupName) || !string.IsNullOrEmpty(cascadeParent)) continue;
                    var tableName = xpNodeStatus.Current.GetAttribute(@"LookupName", nsMgr.DefaultNamespace);
                    if (myDS.Tables.Contains(tableName)) continue;

                    if (sti.Source.Tables.Contains(tableName))
                        myDS.Tables.Add(sti.Source.Tables[tableName].Copy());

                        // Both helpers read /FieldStatus/LookupFilters/<lookup>. One decides
                        // whether the sheet's location filter applies, the other which of the
                        // sheet's filter criteria carry over to the lookup.
                        var useFilterLocation = UseFilterLocation(lookupName, xpNav, nsMgr);
                    var filters = GetFiltersForLookUp(sti, lookupName, xpNav, nsMgr); // used for populating lookups via web method
                        
                        DataSet ds;
                        // This path runs only when the sheet has filter criteria. With no
                        // carried-over criteria, the plain FilterLocation replaces any
                        // UniqueFilterLocation.
                        if (useFilterLocation && sti.FilterCriteria != null)
                        {
                        var filter = string.IsNullOrWhiteSpace(sti.UniqueFilterLocation) ? sti.FilterLocation : sti.UniqueFilterLocation;
                        if (string.IsNullOrEmpty(filters))
                            filter = sti.FilterLocation;

                        // set the custom filter for the specific combobox if found
                        if (lookupName == "HostAsset" || lookupName == "ActiveOperationalNetwork" || lookupName == "LookUpCablePortPanelName" || lookupName == "AllNetworkDevices")
                            {
                                // For the asset lookups, a non-blank CustomComboBoxFilterLocation
                                // overrides the location. Only AssetID plus a name column is
                                // selected: "AssetName" for three of the lookups and "Asset Name"
                                // for ActiveOperationalNetwork.
                                if (!string.IsNullOrWhiteSpace(sti.CustomComboBoxFilterLocation))
                                {
                                    filter = sti.CustomComboBoxFilterLocation;
                                }
                            var selectString = @"<Select><Column>AssetID</Column>";
                            selectString += ((lookupName.Equals("HostAsset") || lookupName.Equals("LookUpCablePortPanelName") || lookupName.Equals("AllNetworkDevices")) ? @"<Column>AssetName</Column>" : @"<Column>Asset Name</Column>");
                            selectString += "</Select>";
                            ds = Helper.ReturnDsFromString(service.GetDataByFilterWithoutLookups(tableName, filter, filters, selectString,
                                    UserSettings.DefaultLookUpSize + 1, 0, null));
                            }
                        else
                        {
                            ds = Helper.ReturnDsFromString(string.IsNullOrEmpty(filters)
                                ? service.GetDataByFilterWithoutLookups(tableName, filter, null, null, UserSettings.DefaultLookUpSize + 1, 0, null)
                                : service.GetDataByFilterWithoutLookups(tableName, filter, filters, null, UserSettings.DefaultLookUpSize + 1, 0, null));
                        }
                        }
                        else if (new List<string> { "Cable Port Mapping", "Patch Port Mapping", "Mixed Port Mapping", "Create Network Card & Map Port" }.Contains(sti.SheetName) 
                        && lookupName.Equals("NetworkPortState"))
                        {
                        // On the four port-mapping sheets, the port state lookup gets a fixed
                        // filter of two Detail values and no location, whatever the sheet's own
                        // filter is.
                        var filter = @"<Filter><Detail>Planned</Detail><Detail>Connected</Detail>";
                        filter += @"</Filter>";

                            ds = Helper.ReturnDsFromString(service.GetDataByFilterWithoutLookups(tableName, null, filter,
                                null, UserSettings.DefaultLookUpSize + 1, 0, null));
                        }
                    // Only retrieve AssetID and AssetName instead of all columns in the Table.
                    else if (lookupName == "HostAsset" || lookupName == "ActiveOperationalNetwork" || lookupName == "LookUpCablePortPanelName" || lookupName == "AllNetworkDevices")
                    {
                        var selectString = @"<Select><Column>AssetID</Column>";
                        selectString += ((lookupName.Equals("HostAsset") || lookupName.Equals("LookUpCablePortPanelName") || lookupName.Equals("AllNetworkDevices")) ? @"<Column>AssetName</Column>" : @"<Column>Asset Name</Column>");
                        selectString += "</Select>";
                    // Without filter criteria, the asset lookups still select only two columns.
                    // The custom location is used when it is set; otherwise no location is passed.
                    ds = Helper.ReturnDsFromString(service.GetDataByFilterWithoutLookups(tableName, string.IsNullOrWhiteSpace(sti.CustomComboBoxFilterLocation) ? null : sti.CustomComboBoxFilterLocation, null,
                                selectString, UserSettings.DefaultLookUpSize + 1, 0, null));
                    }
                        else
                        {
                            // Every other lookup fetches its table with page size and start index
                            // both 0 and no filter.
                            ds = Helper.ReturnDsFromString(service.GetDataWithoutLookups(tableName, 0, 0));
                        }
                        // If the response could not be parsed or holds no tables, this throws, and
                        // the catch drops every lookup for the sheet.
                        var dt = ds.Tables[0].Copy();
                        bool value;
                    // An IncludeEmptyLookup attribute of true inserts a blank row at the top. A
                    // missing or unparsable value adds none.
                    if (bool.TryParse(xpNodeStatus.Current.GetAttribute("IncludeEmptyLookup", nsMgr.DefaultNamespace), out value))
                        {
                            if (value)
                            {
                                dt.Rows.InsertAt(dt.NewRow(), 0);
                            }
                        }
                        myDS.Tables.Add(dt);
                }
            }
            catch
            {
                // A failure in any single lookup discards them all, leaving LookUpDataSource null
                // rather than partly filled.
                sti.LookUpDataSource = null;
                return;
            }

            sti.LookUpDataSource = myDS;
        }

        /// <summary>
        /// Returns true only when /FieldStatus/LookupFilters/&lt;lookupName&gt; exists and its
        /// useFilterLocation attribute parses as true. A name containing a space cannot be an
        /// element name in the XPath, so it returns false at once.
        /// </summary>
        private static bool UseFilterLocation(string lookupName, XPathNavigator xpNav, XmlNamespaceManager ns)
        {
            bool retval = false;

            if (lookupName.Contains(' '))
                return false; // all look up names do not contain spaces (for: IEnumerable<Column> parameters in web method)

            var xpNode = xpNav.SelectSingleNode(string.Format(@"/FieldStatus/LookupFilters/{0}", lookupName));
            if (xpNode == null)
                return false;

            if (xpNode.HasAttributes && !string.IsNullOrEmpty(xpNode.GetAttribute("useFilterLocation", ns.DefaultNamespace)))
            {
                bool.TryParse(xpNode.GetAttribute("useFilterLocation", ns.DefaultNamespace),
                    out retval);
            }

            return retval;
        }

        /// <summary>
        /// Turns the sheet's filter criteria into a filter for one lookup. LookupFilters Fields map
        /// a sheet column Name to the lookup's FilterName. Each /Filter child whose decoded name is
        /// mapped is written again under the encoded FilterName. Example: Name "Asset Name" mapped
        /// to "AssetName" turns &lt;Asset_x0020_Name&gt;R1&lt;/Asset_x0020_Name&gt; into
        /// &lt;AssetName&gt;R1&lt;/AssetName&gt;. Returns an empty string when there are no
        /// criteria, mappings or matches.
        /// </summary>
        private static string GetFiltersForLookUp(SheetTrackerItem sti, string lookupName, XPathNavigator xpNav, XmlNamespaceManager ns)
        {
            if (sti.FilterCriteria == null)
                return string.Empty;

            var sameFilterCollection = new Dictionary<string, string>();
            var xpNodeStatus = xpNav.Select(string.Format(@"/FieldStatus/LookupFilters/{0}/Field", lookupName));
        while (xpNodeStatus.MoveNext())
            {
                // When two Fields share a Name, the later FilterName replaces the earlier one.
                sameFilterCollection[xpNodeStatus.Current.GetAttribute(@"Name", ns.DefaultNamespace)] =
                    xpNodeStatus.Current.GetAttribute(@"FilterName", ns.DefaultNamespace);
        }

            if (xpNodeStatus.Count <= 0)
            return string.Empty;

            XPathNodeIterator xpNIDirty = sti.FilterCriteria.CreateNavigator().Select(@"/Filter/*");
                var uniqueFilterCollection = new Dictionary<string, string>();
                while (xpNIDirty.MoveNext())
            {
                // Filter element names are XML-encoded column names, so they are decoded before
                // being compared with the Name attributes.
                string filterColumnCleanName = XmlConvert.DecodeName(xpNIDirty.Current.Name);
                string filterValue = xpNIDirty.Current.Value;

                if (sameFilterCollection.ContainsKey(filterColumnCleanName))
                {
                    string uniqueFilterName = sameFilterCollection[filterColumnCleanName];
                    // When two criteria map to the same FilterName, the later value wins.
                    uniqueFilterCollection[uniqueFilterName] = filterValue;
                }
            }
                if (uniqueFilterCollection.Count <= 0)
                    return string.Empty;

                // The result is an XML declaration plus a Filter root, returned as text so it can
                // be passed straight to the service.
                var uniqueFilter = new XmlDocument();
                uniqueFilter.AppendChild(uniqueFilter.CreateXmlDeclaration(@"1.0", @"UTF-8", null));
                var filterPoint = uniqueFilter.CreateElement("Filter");
                uniqueFilter.AppendChild(filterPoint);

            foreach (var columnName in uniqueFilterCollection.Keys)
            {
                var xmlDoc = uniqueFilter.CreateNode(XmlNodeType.Element, XmlConvert.EncodeName(columnName), uniqueFilter.NamespaceURI);
                xmlDoc.InnerText = uniqueFilterCollection[columnName];
                filterPoint.AppendChild(xmlDoc);
            }
                return uniqueFilter.OuterXml;
        }
        
        /// <summary>
        /// Collects each Field of the sheet whose MonitorColumn is true, in document order.
        /// Parameters holds the CascadeParent when present, then the field's own Name, then
        /// UsePortLocation or, if that is absent, UsePortLocationField. Example: Name "Port Name",
        /// CascadeParent "Asset Name" and UsePortLocation "Front" give [Asset Name, Port Name,
        /// Front]. Returns null instead of an empty list when nothing qualifies or the resource is
        /// missing.
        /// </summary>
        private static ArrayList GetMonitorColumns(string SheetName)
        {
            var arl = new ArrayList();

            // Load the GUI settings
            var resourceName = @"Velrilix.Caltalia.Integration.Excel.Networks.Config.FieldStatus.xml";
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
            if (stream == null)
            {
                MessageBox.Show(@"There was a problem retrieving the Field Status file.", @"File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return null;
            }

            var xpDoc = new XPathDocument(stream);
            stream.Close();

            var xpNav = xpDoc.CreateNavigator();
            var nsMgr = new XmlNamespaceManager(xpNav.NameTable);

            var xpNodeStatus = xpNav.Select(string.Format(@"/FieldStatus/{0}/Field", Helper.GetNormalizedSheetName(SheetName)));

            if (xpNodeStatus.Count <= 0)
                return arl.Count > 0 ? arl : null;

            while (xpNodeStatus.MoveNext())
            {
                var MonitorColumn = xpNodeStatus.Current.GetAttribute("MonitorColumn", nsMgr.DefaultNamespace);

                // bool.Parse throws for values other than true or false. The exception reaches
                // LoadData's catch and ends the load.
                if (string.IsNullOrEmpty(MonitorColumn) || !bool.Parse(MonitorColumn)) continue;
                
                var info = new ColumnMonitorInfo
                               {
                                   ColumnName = xpNodeStatus.Current.GetAttribute("Name", nsMgr.DefaultNamespace),
                                   WebMethodName = xpNodeStatus.Current.GetAttribute("WebMethod", nsMgr.DefaultNamespace),
                                   Parameters = new ArrayList()
                               };

                if (xpNodeStatus.Current.GetAttribute("CascadeParent", nsMgr.DefaultNamespace).Length > 0)
                {
                    info.Parameters.Add(xpNodeStatus.Current.GetAttribute("CascadeParent", nsMgr.DefaultNamespace));
                }

                info.Parameters.Add(xpNodeStatus.Current.GetAttribute("Name", nsMgr.DefaultNamespace));

                if (xpNodeStatus.Current.GetAttribute("UsePortLocation", nsMgr.DefaultNamespace).Length > 0)
                {
                    info.Parameters.Add(xpNodeStatus.Current.GetAttribute("UsePortLocation", nsMgr.DefaultNamespace));
                }
                else
                {
                    if (xpNodeStatus.Current.GetAttribute("UsePortLocationField", nsMgr.DefaultNamespace).Length > 0)
                    {
                        info.Parameters.Add(xpNodeStatus.Current.GetAttribute("UsePortLocationField", nsMgr.DefaultNamespace));
                    }
                }
                
                arl.Add(info);
            }

            return arl.Count > 0 ? arl : null;
        }
        
        /// <summary>
        /// Clears old marks and reformats the sheet even when nothing failed. For each error it
        /// scans the source rows. It restores any deleted row it meets and rebinds the table, then
        /// stops at the row whose Rows index equals the error's RowIndex and marks that cell. Each
        /// error also adds a line to the actions pane's error list.
        /// </summary>
        private void ReportErrors(SheetTrackerItem sti, DataSet dsErrors)
        {
            ClearErrors();

            FormatSheet(sti);

            if (dsErrors.Tables.Count <= 0) return;

            var lb = (ListBox)Globals.ThisWorkbook.ActionsPane.Controls.Find(@"lstErrors", true)[0];

            for (var i = 0; i < dsErrors.Tables[0].Rows.Count; i++)
            {
                for (var n = 0; n < sti.Source.Tables[0].Rows.Count; n++)
                {
                    if (sti.Source.Tables[0].Rows[n].RowState == DataRowState.Deleted)
                    {
                        // A deletion the service did not accept is still pending, so it is undone.
                        // The row shows again and keeps the index that the service error refers
                        // to.
                        sti.Source.Tables[0].Rows[n].RejectChanges();

                        // Needed to get the formatting back on the row after "deleting" a row in the Excel controls.
                        var rowProcess = new DataView
                                             {
                                                 Table = sti.Source.Tables[0],
                                                 RowStateFilter = DataViewRowState.ModifiedOriginal,
                                                 Sort = sti.Source.Tables[0].Columns[0].ColumnName
                                             };
                        // The view ends with current rows and no sort. Assigning it as DataSource
                        // rebinds the table so the restored row is drawn with its formatting.
                        rowProcess.RowStateFilter = DataViewRowState.CurrentRows;
                        rowProcess.Sort = string.Empty;
                        ((Microsoft.Office.Tools.Excel.ListObject)sti.BindingWorksheet.Controls[@"ListDynamic"]).DataSource = rowProcess;
                    }

                    if (!(sti.Source.Tables[0].Rows.IndexOf(sti.Source.Tables[0].Rows[n]).ToString(CultureInfo.InvariantCulture) == dsErrors.Tables[0].Rows[i]["RowIndex"].ToString()))
                    {
                        continue;
                    }

                    // The table header sits on row 2, so data row n is on worksheet row n + 3 when
                    // counted from 0, and the column is the error column's ordinal + 1. Example:
                    // Rows index 4 with an error in ordinal 2 gives row 7, column 3, which is C7.
                    var range = (Excel.Range)sti.BindingWorksheet.Cells[n + 3, sti.Source.Tables[0].Columns.IndexOf(dsErrors.Tables[0].Rows[i]["Column"].ToString()) + 1];

                    // A cell that already has a comment is left as it is and not tracked again,
                    // but its error is still added to the list box.
                    if (range.Comment == null)
                    {
                        range.Interior.ColorIndex = 3;
                        range.AddComment(dsErrors.Tables[0].Rows[i]["Description"]);
                        range.Comment.Shape.AutoShapeType = MsoAutoShapeType.msoShapeRoundedRectangle;
                        arlErrorCells.Add(range);
                    }

                    // The address is A1-style with the $ signs removed when it is listed, for
                    // example C7.
                    var cellname = range.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                    //move to the next row as this column is flagged
                    lb.Items.Add(string.Format(@"{0} (Worksheet = {1}, Cell = {2})", dsErrors.Tables[0].Rows[i]["Description"], range.Worksheet.Name, cellname.Replace(@"$", string.Empty)));
                    // Each error marks at most one cell, so the row scan for it stops here.
                    break;
                }
            }
            // Shows the list box's container, even if no row matched an error.
            lb.Parent.Visible = true;
        }

        /// <summary>
        /// Resets the fill and removes the comment on every tracked error cell, ignoring failures
        /// cell by cell. It always empties the list. When the first actions-pane control implements
        /// INetworkControl, that control is asked to clear its own errors too.
        /// </summary>
        private void ClearErrors()
        {
            try
            {
                foreach (var xlrange in arlErrorCells)
                {
                    try
                    {
                        xlrange.Interior.ColorIndex = 0;
                        if (xlrange.Comment != null) xlrange.Comment.Delete();
                    }
                    catch { // parameterless catch ok
                    }
                }
            }
            catch { // parameterless catch ok
            }
            finally
            {
                arlErrorCells.Clear();
                if (Globals.ThisWorkbook.ActionsPane.Controls.Count > 0 && Globals.ThisWorkbook.ActionsPane.Controls[0] is INetworkControl)
                    ((INetworkControl)Globals.ThisWorkbook.ActionsPane.Controls[0]).ClearErrors();
            }
        }
        #endregion
        #region Events
        #region Sheet Events
        /// <summary>
        /// Decides whether the active cell lies within the table's data rows. The active row minus
        /// the header row gives a 1-based data index. The limit counts rows not deleted, plus the
        /// insert row only when AllowNew is on. Example: header on row 2, 10 rows with 1 deleted
        /// and AllowNew on: rows 3 to 12 select, and row 13 or the header deselects.
        /// </summary>
        private static void Sheet_SelectionChanged(Excel.Range target)
        {
            var ws = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            // The handler is static, so it reaches the tracker through the workbook's
            // DataManagerController.
            var sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(ws.Name);

            if (sti == null || sti.Source == null)
                return;

            //Added to work around bug where terminating the addition to a new row did not refresh entire row
            if (((Microsoft.Office.Tools.Excel.ListObject)sti.BindingWorksheet.Controls["ListDynamic"]).ListRows.Count == 0 && sti.Source.Tables[0].Rows.Count == 1)
            {
                var rDataRow = (Excel.Range)target.Cells[0, 1000];
                rDataRow.Value2 = rDataRow.Value2;
            }

            // Without an active cell nothing changes, so lookups keep their current state.
            if (ws.Application.ActiveCell == null)
                return;

            //focus cell check
            var curRow = ws.Application.ActiveCell.Row;
            var ListObjects = sti.BindingWorksheet.ListObjects;
            if (ListObjects.Count == 0)
                return;

            // Deleted rows still sit in Rows until accepted, so they are subtracted from the count
            // used as the limit.
            var deletedRowCount = sti.Source.Tables[0].Select(null, null, DataViewRowState.Deleted).Length;
            var dataRowsIdx = curRow - ListObjects[1].HeaderRowRange.Row;
            var maxDataRowCount = sti.Source.Tables[0].Rows.Count + 1 - deletedRowCount;

            if (dataRowsIdx > 0)
            {
                if (dataRowsIdx <= (sti.Source.Tables[0].DefaultView.AllowNew ? maxDataRowCount : maxDataRowCount - 1))
                {
                    ListDynamic_Selected(target);
                    return;
                }
            }

            // The flag is set right before the call, so ListDynamic_Deselected runs its body this
            // once and then clears it.
            triggerDeselected = true;
            ListDynamic_Deselected(target);
        }
        #endregion
        #region List Events

        /// <summary>
        /// Disables the lookup panel, when the first actions-pane control contains one, and the add
        /// buttons. It does nothing unless Sheet_SelectionChanged has set triggerDeselected.
        /// </summary>
        private static void ListDynamic_Deselected(Excel.Range Target)
        {
            if (!triggerDeselected) return;

            if (Globals.ThisWorkbook.ActionsPane.Controls[0].Controls.ContainsKey(@"ucLookUp"))
            {
                ((ucLookUp)Globals.ThisWorkbook.ActionsPane.Controls[0].Controls[@"ucLookUp"]).DisableLookup();
            }

            Globals.ThisWorkbook.DisableAddButtons();

            triggerDeselected = false;
        }
        
        /// <summary>
        /// Enables the lookup panel, when the first actions-pane control contains one, and the add
        /// buttons. It runs on every selection inside the data rows.
        /// </summary>
        private static void ListDynamic_Selected(Excel.Range Target)
        {
            if (Globals.ThisWorkbook.ActionsPane.Controls[0].Controls.ContainsKey(@"ucLookUp"))
            {
                ((ucLookUp)Globals.ThisWorkbook.ActionsPane.Controls[0].Controls[@"ucLookUp"]).EnableLookUp();
            }

            Globals.ThisWorkbook.EnableAddButtons();
        }

        #endregion
        #region DataSource Events
        
        /// <summary>
        /// Fills dependent columns after a monitored column changes. For each ColumnMonitorInfo
        /// matching the edited column, it looks up the named service method by reflection and calls
        /// it with values read from the row as Parameters direct. It parses the returned XML and
        /// writes fields from the first result row. Each block catches its own failure and blanks
        /// only its dependent columns, so the edit itself stands.
        /// </summary>
        private void sti_SourceColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (!Interactive)
                return;

            // Reads the last loaded tracker item, not the sender, for the monitored columns.
            if (sheetTrackerItem.MonitorColumns == null) return;

            //Get the reference to the web service
            var service = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);

            foreach (ColumnMonitorInfo info in sheetTrackerItem.MonitorColumns)
            {
                if (e.Column.ColumnName != info.ColumnName) continue;
                
                // GetMethod returns null for an unknown name. The Invoke calls below then throw,
                // and the catch blocks blank the dependent columns.
                var meth = service.GetType().GetMethod(info.WebMethodName);
                DataSet tempDS;
                try
                {
                    // Card Name passes the first two parameter columns and Asset Name, or an empty
                    // string when that is null. An empty second parameter clears Asset Name
                    // without calling the service.
                    if (e.Column.ColumnName.Equals("Card Name"))
                    {
                        var myObjs = new[]
                                         {
                                             e.Row[info.Parameters[0].ToString()]
                                             , e.Row[info.Parameters[1].ToString()]
                                             , (e.Row["Asset Name"] is System.DBNull) ? string.Empty : e.Row["Asset Name"]
                                         };

                        if (e.Row[info.Parameters[1].ToString()] is DBNull)
                            Helper.WriteDatarowValue(e.Row, "Asset Name", string.Empty);
                        else
                        {
                            tempDS =
                                Helper.ReturnDsFromString(meth.Invoke(service, myObjs).ToString());

                            if (tempDS.Tables[0].Rows.Count > 0)
                                Helper.WriteDatarowValue(e.Row, "Asset Name", tempDS.Tables[0].Rows[0]["AssetName"].ToString());
                        }
                    }
                    // Port Name passes the first parameter column and 0 for the asset number. On
                    // ServiceProvider sheets, a Card Name other than N/A, or a Card Asset Number,
                    // replaces the first argument and supplies the asset number instead.
                    if (e.Column.ColumnName.Equals("Port Name"))
                    {
                        string cardName = null;
                        int assetNumber = 0;
                        if (sheetTrackerItem.EntityName.Equals("Networks.ServiceProvider"))
                        {
                            if (e.Row["Card Name"] is DBNull == false && !(e.Row["Card Name"].Equals("N/A")))
                                cardName = e.Row["Card Name"].ToString();
                            if (e.Row["Card Asset Number"] is DBNull == false)
                                assetNumber = int.Parse(e.Row["Card Asset Number"].ToString());
                        }

                        // The fourth argument is true when the side parameter is the literal
                        // Front, false when it is Back, and otherwise true only when the column it
                        // names reads Front. Example: [Asset Name, Port Name, Front] always passes
                        // true.
                        var myObjs = new[]
                                         {
                                             (string.IsNullOrEmpty(cardName) && assetNumber == 0 ? e.Row[info.Parameters[0].ToString()] : cardName)
                                             , e.Row[info.Parameters[1].ToString()]
                                             , (e.Row["Port Group Type"] is System.DBNull) ? string.Empty : e.Row["Port Group Type"]
                                             , ((info.Parameters[2].ToString() == "Front") || (info.Parameters[2].ToString() != "Back") && e.Row[info.Parameters[2].ToString()].ToString() == "Front")
                                             , (string.IsNullOrEmpty(cardName) && assetNumber == 0 ? 0 : assetNumber)
                                         };

                        if (e.Row[info.Parameters[1].ToString()] is System.DBNull)
                            Helper.WriteDatarowValue(e.Row, "Port Type", string.Empty);
                        else
                        {
                            tempDS =
                                Helper.ReturnDsFromString(meth.Invoke(service, myObjs).ToString());

                            if (tempDS.Tables[0].Rows.Count > 0)
                                Helper.WriteDatarowValue(e.Row, "Port Type", tempDS.Tables[0].Rows[0]["PortType"].ToString());
                        }
                    }

                    else if (e.Column.ColumnName == @"Source Port Name")
                    {
                        // Source Port Name builds its arguments like Port Name, with the source
                        // port group type and an asset number of 0.
                        var myObjs = new[]
                                         {
                                             e.Row[info.Parameters[0].ToString()]
                                             , e.Row[info.Parameters[1].ToString()]
                                             , (e.Row["Source Port Group Type"] is System.DBNull) ? string.Empty : e.Row["Source Port Group Type"]
                                             , ((info.Parameters[2].ToString() == "Front") || (info.Parameters[2].ToString() != "Back") && e.Row[info.Parameters[2].ToString()].ToString() == "Front")
                                             , 0
                                         };

                        if (e.Row[info.Parameters[1].ToString()] is System.DBNull)
                            Helper.WriteDatarowValue(e.Row, "Source Port Type", string.Empty);
                        else
                        {
                            tempDS =
                                    Helper.ReturnDsFromString(meth.Invoke(service, myObjs).ToString());

                            if (tempDS.Tables[0].Rows.Count > 0)
                                Helper.WriteDatarowValue(e.Row, "Source Port Type", tempDS.Tables[0].Rows[0]["PortType"].ToString());
                        }
                    }
                }
                catch
                {
                    // Blanks the dependent column of whichever of the three blocks above failed.
                    // The final else covers Source Port Name.
                    if (e.Column.ColumnName.Equals("Card Name"))
                        Helper.WriteDatarowValue(e.Row, "Asset Name", string.Empty);
                    else if (e.Column.ColumnName.Equals("Port Name"))
                        Helper.WriteDatarowValue(e.Row, "Port Type", string.Empty);
                    else
                        Helper.WriteDatarowValue(e.Row, "Source Port Type", string.Empty);
                }

                try
                {
                    // Source Asset Name passes one argument, the first parameter column. The first
                    // result row fills the source location, cabinet and asset type and clears
                    // Source Port Name.
                    if (e.Column.ColumnName == @"Source Asset Name")
                    {
                        var myObjs = new[]
                                         {
                                             e.Row[info.Parameters[0].ToString()]
                                         };

                        tempDS =
                            Helper.ReturnDsFromString(meth.Invoke(service, myObjs).ToString());

                        if (tempDS.Tables[0].Rows.Count > 0)
                        {
                            Helper.WriteDatarowValue(e.Row, "Source Location", tempDS.Tables[0].Rows[0]["Location"].ToString());
                            Helper.WriteDatarowValue(e.Row, "Source Cabinet", tempDS.Tables[0].Rows[0]["Cabinet"].ToString());
                            Helper.WriteDatarowValue(e.Row, "Source Asset Type", tempDS.Tables[0].Rows[0]["AssetType"].ToString());

                            Helper.WriteDatarowValue(e.Row, "Source Port Name", string.Empty);
                        }
                    }
                }
                catch
                {
                    Helper.WriteDatarowValue(e.Row, "Source Location", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Source Cabinet", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Source Asset Type", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Source Port Name", string.Empty);
                }

                try
                {
                    // Destination Port Name uses the same argument layout as Source Port Name. It
                    // calls the service even when the second parameter is empty, and checks the
                    // result for null or no tables before reading it.
                    if (e.Column.ColumnName == @"Destination Port Name")
                    {
                        var myObjs = new[]
                                         {
                                             e.Row[info.Parameters[0].ToString()]
                                             , e.Row[info.Parameters[1].ToString()]
                                             , (e.Row["Destination Port Group Type"] is System.DBNull) ? string.Empty : e.Row["Destination Port Group Type"]
                                             , ((info.Parameters[2].ToString() == "Front") || (info.Parameters[2].ToString() != "Back") && e.Row[info.Parameters[2].ToString()].ToString() == "Front")
                                             , 0
                                         };

                        tempDS =
                                Helper.ReturnDsFromString(meth.Invoke(service, myObjs).ToString());

                        if (tempDS != null && tempDS.Tables.Count != 0 && tempDS.Tables[0].Rows.Count > 0)
                            Helper.WriteDatarowValue(e.Row, "Destination Port Type", tempDS.Tables[0].Rows[0]["PortType"].ToString());
                    }
                }
                catch
                {
                    Helper.WriteDatarowValue(e.Row, "Destination Port Type", string.Empty);
                }

                try
                {
                    // Mirrors Source Asset Name for the destination side, filling location,
                    // cabinet and asset type and clearing Destination Port Name.
                    if (e.Column.ColumnName == @"Destination Asset Name")
                    {
                        var myObjs = new[]
                                         {
                                             e.Row[info.Parameters[0].ToString()]
                                         };

                        tempDS =
                            Helper.ReturnDsFromString(meth.Invoke(service, myObjs).ToString());

                        if (tempDS.Tables[0].Rows.Count > 0)
                        {
                            Helper.WriteDatarowValue(e.Row, "Destination Location", tempDS.Tables[0].Rows[0]["Location"].ToString());
                            Helper.WriteDatarowValue(e.Row, "Destination Cabinet", tempDS.Tables[0].Rows[0]["Cabinet"].ToString());
                            Helper.WriteDatarowValue(e.Row, "Destination Asset Type",
                                tempDS.Tables[0].Rows[0]["AssetType"].ToString());

                            Helper.WriteDatarowValue(e.Row, "Destination Port Name", string.Empty);
                        }
                    }
                }
                catch
                {
                    Helper.WriteDatarowValue(e.Row, "Destination Location", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Destination Cabinet", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Destination Asset Type", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Destination Port Name", string.Empty);
                }

                try
                {
                    // Source Panel Name fills only the source location and cabinet and clears
                    // Source Port Name. The asset type is left unchanged.
                    if (e.Column.ColumnName == @"Source Panel Name")
                    {
                        var myObjs = new[]
                                         {
                                             e.Row[info.Parameters[0].ToString()]
                                         };

                        tempDS =
                            Helper.ReturnDsFromString(meth.Invoke(service, myObjs).ToString());
                        if (tempDS.Tables[0].Rows.Count > 0)
                        {
                            Helper.WriteDatarowValue(e.Row, "Source Location", tempDS.Tables[0].Rows[0]["Location"].ToString());
                            Helper.WriteDatarowValue(e.Row, "Source Cabinet", tempDS.Tables[0].Rows[0]["Cabinet"].ToString());

                            Helper.WriteDatarowValue(e.Row, "Source Port Name", string.Empty);
                        }
                    }
                }
                catch
                {
                    Helper.WriteDatarowValue(e.Row, "Source Location", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Source Cabinet", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Source Port Name", string.Empty);
                }

                try
                {
                    // Mirrors Source Panel Name for the destination side.
                    if (e.Column.ColumnName == @"Destination Panel Name")
                    {
                        var myObjs = new[]
                                         {
                                             e.Row[info.Parameters[0].ToString()]
                                         };

                        tempDS =
                            Helper.ReturnDsFromString(meth.Invoke(service, myObjs).ToString());

                        if (tempDS.Tables[0].Rows.Count > 0)
                        {
                            Helper.WriteDatarowValue(e.Row, "Destination Location", tempDS.Tables[0].Rows[0]["Location"].ToString());
                            Helper.WriteDatarowValue(e.Row, "Destination Cabinet", tempDS.Tables[0].Rows[0]["Cabinet"].ToString());

                            Helper.WriteDatarowValue(e.Row, "Destination Port Name", string.Empty);
                        }
                    }
                }
                catch
                {
                    Helper.WriteDatarowValue(e.Row, "Destination Location", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Destination Cabinet", string.Empty);
                    Helper.WriteDatarowValue(e.Row, "Destination Port Name", string.Empty);
                }
            }
        }

        #endregion

        #region Data Loading

        /// <summary>
        /// Calls GetAvailableNetworkSheets up to three times. Only an HTTP 401 with withRetries on
        /// prompts for credentials and retries, and only while a user name or an OK token status
        /// results. A 401 with withRetries off ends silently. Any other failure, or the third 401,
        /// shows one connection message and stops by setting tries to 3. A failed call leaves
        /// AvailableSheets as an empty DataSet, and nothing is returned to the caller.
        /// </summary>
        public void LoadStartUpData(bool withRetries = true)
        {
            var tries = 0;
            var loaded = false;

            while (tries < 3 && !loaded)
            {
                try
                {
                    GetAvailableNetworkSheets();
                    loaded = true;
                }
                catch (WebException ex)
                {
                    // No response means the request got no HTTP answer at all, so retrying with
                    // new credentials cannot help.
                    if (ex.Response == null)
                    {
                        // Completely failed / can't connect at a webservice level
                        MessageBox.Show($@"{ex.Message}

There was an error connecting to the Web Service. Please check your Web Service settings.", @"Connection Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        tries = 3;
                    }
                    else
                    {
                        if (((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.Unauthorized)
                        {
                            if (withRetries)
                            {
                                var cred = Globals.ThisWorkbook.Credentials;
                                // The same credentials object is checked right after the prompt to
                                // decide whether to try again.
                                Helper.GetUserCredentials(cred, null);
                                tries++;
                                // Reaching the third attempt, or getting neither a user name nor
                                // an OK token status, falls through to the message and the stop.
                                if (tries != 3)
                                {
                                    if (cred.UserName != null || cred.JwtStatusCode == HttpStatusCode.OK)
                                        continue;
                                }

                                tries = 3;
                                MessageBox.Show($@"{ex.Message}

There was an error connecting to the Web Service. Please check your Web Service settings.", @"Connection Error", MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                tries = 3;
                            }
                        }
                        else
                        {
                            MessageBox.Show($@"{ex.Message}

There was an error connecting to the Web Service. Please check your Web Service settings.", @"Connection Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            tries = 3;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($@"{ex.Message}

There was an error connecting to the Web Service. Please check your Web Service settings.", @"Connection Error", MessageBoxButtons.OK,
                             MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    tries = 3;
                }
            }
        }
        #endregion

        /// <summary>
        /// Raised when the bound table puts rows back after a change it refused. Refused deletions
        /// and insertions get a warning, limited by secondThrow to one dialog per pair of events.
        /// Changes made by the program itself return at once. The handler is removed while
        /// RefreshDataRows redraws the rows, so the refresh cannot call it again.
        /// </summary>
        private static void ListDynamic_OriginalDataRestored(object sender, Microsoft.Office.Tools.Excel.OriginalDataRestoredEventArgs e)
        {
            string exMessage = null;

            if (e.ChangeType == Microsoft.Office.Tools.Excel.ChangeType.RowsChanged && e.ChangeReason == Microsoft.Office.Tools.Excel.ChangeReason.Delete)
            {
                exMessage = "This sheet does not allow rows to be deleted.\n\nThe original row has been restored.";
            }
            else if (e.ChangeType == Microsoft.Office.Tools.Excel.ChangeType.RowsInserted && e.ChangeReason == Microsoft.Office.Tools.Excel.ChangeReason.Delete)
            {
                exMessage = "This sheet does not allow rows to be added.\n\nThe new row has been removed.";
            }
            else if (e.ChangeReason == Microsoft.Office.Tools.Excel.ChangeReason.RowSourceChange)
            {
                // Sent when the application changes the source data.
                return;
            }

            if (exMessage != null && !secondThrow)
            {
                MessageBox.Show(exMessage, @"Invalid operation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                secondThrow = true;
            }
            else if (secondThrow)
            {
                secondThrow = false;
            }

            var lo = (Microsoft.Office.Tools.Excel.ListObject)sender;
            lo.OriginalDataRestored -= ListDynamic_OriginalDataRestored;
            lo.RefreshDataRows();
            lo.OriginalDataRestored += ListDynamic_OriginalDataRestored;
        }

        /// <summary>
        /// A new row gets 0 in its first column, the key value that inserts send for a new record
        /// and that DeleteAddedSynchRows keeps.
        /// </summary>
        private static void ListDynamic_BeforeAddDataBoundRow(object sender, Microsoft.Office.Tools.Excel.BeforeAddDataBoundRowEventArgs e)
        {
            var newRow = (DataRowView)e.Item;
            newRow.Row[0] = (0);
        }

        /// <summary>
        /// Shows the sheet's data: binds the "ListDynamic" table of the sheet named after it (header on row 2) to
        /// Source.Tables[0], hooks the sheet and table events the first time, formats the sheet and activates it.
        /// </summary>
        private void LoadSheet(SheetTrackerItem sti, bool DisableNewRow, bool DisableDeleteRow, bool deleteAddedSynchRows)
        {
            // First throws when no worksheet has the item's sheet name. LoadData's catch then
            // reports it.
            var nativeSheet = Globals.ThisWorkbook.Worksheets.Cast<Excel.Worksheet>().First(ws => ws.Name == sti.SheetName);
            var worksheet = Globals.ThisWorkbook.GetExtendedWorksheet(ref nativeSheet);

            Microsoft.Office.Tools.Excel.ListObject listDynamic;
            // The table and its handlers are created once per worksheet. Later loads only rebind,
            // so the handlers are not attached twice.
            if (worksheet.Controls.Contains("ListDynamic"))
            {
                listDynamic = (Microsoft.Office.Tools.Excel.ListObject)worksheet.Controls["ListDynamic"];
            }
            else
            {
                listDynamic = worksheet.Controls.AddListObject(worksheet.Range["A2", "A2"], "ListDynamic");
                // Sheet_SelectionForwarded is added before Sheet_SelectionChanged, so the active
                // cell and lookup text are updated before lookups are enabled or disabled.
                worksheet.SelectionChange += Sheet_SelectionForwarded;
                worksheet.SelectionChange += Sheet_SelectionChanged;
                listDynamic.BeforeAddDataBoundRow += ListDynamic_BeforeAddDataBoundRow;
                listDynamic.OriginalDataRestored += ListDynamic_OriginalDataRestored;
            }

            var source = sti.Source.Tables[0];
            // Sheet_SelectionChanged reads AllowNew to decide whether the insert row counts as
            // part of the table.
            source.DefaultView.AllowNew = !DisableNewRow;
            source.DefaultView.AllowDelete = !DisableDeleteRow;
            listDynamic.AutoSetDataBoundColumnHeaders = true;
            listDynamic.SetDataBinding(source);
            // BindingWorksheet must be set before FormatSheet, which reads it for every range.
            sti.BindingWorksheet = worksheet;
            sti.BoundListObject = listDynamic;
            sti.DeleteAddedSynchRows = deleteAddedSynchRows;
            FormatSheet(sti);
            worksheet.Activate();
        }

        /// <summary>
        /// Tells the DataManager which cell is active and shows that row in the sheet's lookup panel.
        /// </summary>
        private static void Sheet_SelectionForwarded(Excel.Range target)
        {
            var dataManager = Globals.ThisWorkbook.DataManagerController;
            // Records the selected cell even when it lies outside the bound table.
            dataManager.UpdateActiveSheetCell(target.Row, target.Column);

            // Searches the whole actions pane for a control named ucLookup. When there is none,
            // only the active cell is recorded.
            var lookUp = Globals.ThisWorkbook.ActionsPane.Controls.Find(@"ucLookup", true).FirstOrDefault() as ucLookUp;
            if (lookUp != null)
                lookUp.SetLookUpText(dataManager.sheetTracker.FindSheetTrackerItem(target.Worksheet.Name));
        }
        #endregion
    }
}
