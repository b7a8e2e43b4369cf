/*
 * Moves rows of power-related entity sheets between the integration web service and Excel
 * worksheets bound to DataTables. LoadData resolves a sheet alias through AvailableSheets, which
 * GetAvailablePowerSheets fills. It then fetches one page of rows, converts measurement and date
 * fields, builds lookup tables from the embedded FieldStatus.xml resource, and binds the table to
 * a list object that FormatSheet decorates. Synchronise later sends the table's deleted, then
 * modified, then added rows to the service, and collects per-row error items that ReportErrors
 * marks on the sheet. _xmlDocFieldStatus is assigned in GetLookUpData, so Synchronise expects a
 * LoadData for the sheet to have run first.
 */
namespace Velrilix.Caltalia.Integration.Excel.Power {
    using Velrilix.Caltalia.Integration.Excel.Shared;
    using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
    using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XPath;
    using Excel = Microsoft.Office.Interop.Excel;
    using Core = Microsoft.Office.Core;
    using DataTable = System.Data.DataTable;
    using ListBox = System.Windows.Forms.ListBox;
    using ApplicationId = Velrilix.Caltalia.Integration.Excel.Shared.ApplicationId;

    internal partial class DataManager {

        /// <summary>
        /// Registry of loaded sheets: LoadData adds items to it, and Synchronise and
        /// Sheet_SelectionChanged look items up by sheet name.
        /// </summary>
        internal SheetTracker sheetTracker;
        /// <summary>
        /// Toggled by ListDynamic_OriginalDataRestored so that after a warning is shown, the next
        /// restore event clears the flag instead of showing another box.
        /// </summary>
        private static bool secondThrow;
        /// <summary>
        /// The tracker item from the most recent successful LoadData; it is assigned only after the
        /// sheet has been bound.
        /// </summary>
        private SheetTrackerItem sheetTrackerItem;
        /// <summary>
        /// Cells that ReportErrors coloured and commented; ClearErrors resets their formatting and
        /// empties the list.
        /// </summary>
        private readonly List<Excel.Range> arlErrorCells;
        /// <summary>
        /// Field-status document cached by GetLookUpData and read by NeedToRecalculatePowerChain.
        /// </summary>
        private XmlDocument _xmlDocFieldStatus;
        /// <summary>
        /// Reset at the start of Synchronise and OR-ed by each UpdateDataRow, so at most one full
        /// power-chain recalculation is requested per synchronisation.
        /// </summary>
        private bool _needToRecalculatePowerChain;
        /// <summary>
        /// Static, so it is shared across instances: LoadData sets it from the service, and the
        /// static insert and delete helpers read it when deciding whether to convert measurements.
        /// </summary>
        private static bool _isImperial;

        #region Public Properties

        /// <summary>
        /// Set together with ActiveColumn through UpdateActiveSheetCell.
        /// </summary>
        public int ActiveRow { get; set; }

        public int ActiveColumn { get; set; }

        /// <summary>
        /// Expected to hold a "Sheet" table with Alias, Name and FilterByLocation columns; it stays
        /// null until GetAvailablePowerSheets runs.
        /// </summary>
        public DataSet AvailableSheets { get; private set; }

        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// The error-cell list is created here because ClearErrors iterates it on every load and
        /// report.
        /// </summary>
        public DataManager() {
            this.sheetTracker = new SheetTracker();
            this.arlErrorCells = new List<Excel.Range>();
        }

        #endregion Constructors

        /// <summary>
        /// Convenience overload that leaves both adding and deleting rows enabled on the bound
        /// list.
        /// </summary>
        public bool LoadData(string SheetName, int pageSize, int page, bool refreshLookups) { 
			return LoadData(SheetName, pageSize, page, refreshLookups, false, false); 
		}

		/// <summary>
		/// Returns true only when every step succeeds; any exception is shown in a message box and
		/// false is returned. The visible sheet name is the alias, and the service receives the
		/// entity name looked up from AvailableSheets.
		/// </summary>
		public bool LoadData(string SheetName, int pageSize, int page, bool refreshLookups, bool DisableNewRow, bool DisableDeleteRow) {
            var returnValue = false;

            // Screen updating is switched off for the whole load; the finally block switches it
            // back on whatever happens.
            Globals.ThisWorkbook.Application.ScreenUpdating = false;
            frmDataLoadLogo logoForm = null;
            try
            {

                var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
                string ActualSheetName = null;
                string SheetAlias = null;


                // The alias match ignores case under the current culture; when nothing matches,
                // ActualSheetName and SheetAlias both stay null.
                if (AvailableSheets != null && AvailableSheets.Tables.Contains("Sheet")) {
                    DataRow selectedRow = AvailableSheets.Tables["Sheet"].Rows.Cast<DataRow>()
                        .FirstOrDefault(x => string.Equals(x["Alias"].ToString(), SheetName, StringComparison.CurrentCultureIgnoreCase));
                    if (selectedRow != null)
                    {
                        ActualSheetName = selectedRow["Name"].ToString();
                        SheetAlias = selectedRow["Alias"].ToString();
                    }
                }


                //    Find the sheet into which we're loading data:
                SheetTrackerItem sti = sheetTracker.FindSheetTrackerItem(SheetAlias);

                // On the first load of a sheet, a tracker item is built from AvailableSheets and
                // registered, so later loads reuse it along with its filter criteria and filter
                // locations.
                if (sti == null)
                {
                    sti = CreateSheetTrackerItem(SheetAlias, null);
                    
                    //    If we haven't found a sheet tracker, we've had an error:
                    if (sti == null) { 
						// Thrown so that the catch below reports it; this happens when
						// AvailableSheets has no "Sheet" table or no row with this alias.
						throw new Exception(string.Format("There was an error loading data for this sheet - {0}\n\nPlease check your Web Service settings.", SheetName));
					}

                    // Registration must happen before binding, because the selection and
                    // synchronise handlers find the item through sheetTracker.
                    sheetTracker.AddSheetTracker(sti);
                }

                // filter by location
                // unique filter location
                var filterLocation = string.IsNullOrWhiteSpace(sti.UniqueFilterLocation) ? sti.FilterLocation : sti.UniqueFilterLocation;

                #region Export the Immutable Data Source (Filtered, in theory) for First Load.

                // Page numbers are 1-based: pageSize 50 with page 3 gives StartPosition 100, so
                // the first two pages are skipped; page 1 gives 0.
                int StartPosition = pageSize * (page - 1);

                // Determine if the measurement system is imperial.
                _isImperial = Helper.IsImperial(srv);

                // Start: Create Filter Xml so that it can be modified to metric.
                XmlDocument filterDoc = new XmlDocument();

                // Doing clone to avoid "A node cannot be Inserted in a different document" exception.
                if (sti.FilterCriteria != null) {
					// Only the clone is converted to metric, so sti.FilterCriteria keeps the
					// values exactly as the user entered them in imperial units.
					filterDoc = (XmlDocument) sti.FilterCriteria.Clone();
				}

                // Get field status xml.
                XmlDocument xmlDocFieldStatus = GetXmlDocFieldStatus();

                // Get power measurement type
                List<KeyValuePair<string, string>> measurementTypes = GetPowerMeasurementType(xmlDocFieldStatus, SheetName);

                // Filter values are converted only when a filter exists, the service reports
                // imperial units and the sheet is a measurement sheet. After this step the request
                // is chosen from two choices: filtered or unfiltered, and with or without lookups.
                // The filtered calls pass the unique filter location when one is set, and
                // otherwise the plain filter location.
                if (sti.FilterCriteria != null && _isImperial && Helper.IsMeasurementSheet(SheetName))
                {
                    Helper.ConvertXmlFilterToMetric(filterDoc, measurementTypes);
                }
                // End

                string strReturn = sti.FilterCriteria != null
                    ? refreshLookups
                        ? srv.GetDataByFilter(ActualSheetName, filterLocation, filterDoc.OuterXml, null, pageSize, StartPosition, UserSettings.DefaultLookUpSize + 1, null)
                        : srv.GetDataByFilterWithoutLookups(ActualSheetName, filterLocation, filterDoc.OuterXml, null, pageSize, StartPosition, null)
                    : refreshLookups
                        ? srv.GetData(ActualSheetName, pageSize, StartPosition, UserSettings.DefaultLookUpSize + 1)
                        : srv.GetDataWithoutLookups(ActualSheetName, pageSize, StartPosition);

                // Start: Transform Xml if measurement system is Imperical.
                DataSet dsSource = Helper.ReturnDsFromString( strReturn );

                // When the response cannot be read as a dataset, the raw response text becomes the
                // exception message shown by the catch.
                if (dsSource == null) {
                    throw new Exception( strReturn );
                }

                // Every row of the first table has each listed measurement column converted back
                // to imperial. GetPowerMeasurementType returns at most one entry, so at most one
                // column is converted.
                if (measurementTypes.Any() && _isImperial && Helper.IsMeasurementSheet(SheetName))
                {
                    foreach (DataRow row in dsSource.Tables[0].Rows)
                    {
                        foreach (KeyValuePair<string, string> measurementType in measurementTypes)
                        {
                            row[measurementType.Key] = UnitConversions.ConvertToImperial(row[measurementType.Key], measurementType.Value);
                        }
                    }
                }
                // End

                // Get "Date Only" fields
                List<string> lstDateOnlyFields = Helper.GetDateOnlyFields(xmlDocFieldStatus, string.Format("/FieldStatus/{0}/Field", SheetName.Replace(" ", string.Empty)));

                // The field-status path drops spaces from the sheet name, so "PDU Breaker" reads
                // /FieldStatus/PDUBreaker/Field. AcceptChanges afterwards makes the unit and date
                // conversions part of the original values, so Synchronise does not treat them as
                // user edits.
                Helper.TransformDateTimeFieldsInDataSet(dsSource, lstDateOnlyFields);

                // accept data row modifications due date time conversion
                dsSource.AcceptChanges();

                #endregion Export the Immutable Data Source (Filtered, in theory) for First Load.

                // The logo form appears only after the service data has arrived, covering lookup
                // building and binding; the finally block closes it.
                logoForm = new frmDataLoadLogo();
                logoForm.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);

                #region Build the Mutable Data Source using the Immutable Data Source from above.
                     
                // Source must be assigned before GetLookUpData, which copies lookup tables out of
                // sti.Source and also caches the field-status document.
                sti.Source = dsSource;
                GetLookUpData(sti);

                // MonitorColumns becomes null when the sheet has no monitored fields or the
                // resource is missing. The handler is subscribed on every call, so repeated loads
                // of the same item add further subscriptions.
                sti.MonitorColumns = GetMonitorColumns(SheetName);
                sti.SourceColumnChanged += sti_SourceColumnChanged;

                // Highlights from an earlier synchronisation are removed before the data is
                // rebound.
                ClearErrors();

                //    Load the data and setup the worksheet:
                LoadSheet(sti, DisableNewRow, DisableDeleteRow);

                // Kept as the current item only after binding succeeded.
                sheetTrackerItem = sti;
                #endregion Build the Mutable Data Source using the immutable data source.

                returnValue = true;
            }
            catch (Exception e)
            {
                // Errors end up here, including those from the service, from parsing and from a
                // missing worksheet; the method then returns false.
                MessageBox.Show(e.Message, "Error loading data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {

                Globals.ThisWorkbook.Application.ScreenUpdating = true;
                if (logoForm != null)
                {
                    logoForm.CloseModal();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the number of rows the service accepted. Order matters: deletions first, then
        /// updates, then inserts, and all errors are collected into one dataset that is reported at
        /// the end.
        /// </summary>
        public int Synchronise(string SheetName) {
            var rowsAffected = 0;
            frmDataLoadLogo logoForm = null;
            // Cleared here so that only updates made in this call can trigger the full
            // recalculation at the end.
            _needToRecalculatePowerChain = false;
            try
            {
                logoForm = new frmDataLoadLogo { LabelText = "Synchronizing data..." };
                logoForm.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);

                // Uses the cached field-status document and yields at most one field name with its
                // recalculation flag.
                var reCalculatePowerChain = NeedToRecalculatePowerChain(SheetName);

                // When no tracker exists for the sheet, nothing is sent and 0 is returned without
                // a message.
                var sti = this.sheetTracker.FindSheetTrackerItem(SheetName);

                if (sti != null) {

                    // Stays without tables when no row reports an error; the helpers add an
                    // "ErrorItem" table the first time an error arrives.
                    var dsErrors = new DataSet();

                    // Each row's position in Rows is passed on as RowIndex, and ReportErrors later
                    // matches errors back to rows by that number.
                    var deletedRows = sti.Source.Tables[0].Select(null, null, DataViewRowState.Deleted);

                    // Count with a predicate calls DeleteDataRow once for each deleted row and
                    // counts only the calls that returned true.
                    rowsAffected += deletedRows.Count(dr => DeleteDataRow(dr, dsErrors, sti.Source.Tables[0].Rows.IndexOf(dr), SheetName));

					// The action-pane control name defaults to "uc" plus the sheet name, for
					// example "ucPDU"; the two names containing spaces are mapped explicitly
					// below.
					string ws_name = "uc" + SheetName;
					NameValueCollection extraFields = null;

                    // For these sheets the subtype chosen in the pane's cascade combo box is sent
                    // with every update and insert as the extra field NetworkSubType.
                    var subTypes = new List<string>(){ "Auxiliary", "PDU", "Power Strip", "Static Switch", "UPS" };
                    if (subTypes.Contains(SheetName))
					{
						switch (SheetName) {
							case "Static Switch":
								ws_name = "ucStaticSwitch";
							break;
							case "Power Strip":
								ws_name = "ucPowerStrip";
							break;
						}

						// Walks down the pane: the control named ws_name, its "ucLookup" child,
						// that child's first control, and then the combo box named
						// AutoConnectToNetworkAssetSubtype.
						CascadeComboBox cb = (CascadeComboBox) Globals.ThisWorkbook.ActionsPane.Controls[ws_name].Controls["ucLookup"].Controls[0].Controls["AutoConnectToNetworkAssetSubtype"];
						if (cb != null) {
				            extraFields = new NameValueCollection {
				                {"NetworkSubType", cb.Text}
				            };
						}
					}

                    // forcing the update of phases in case the order is wrong
                    string sortTable = null;
                    // For PDU Breaker, modified rows are sent ordered by phase master position and
                    // then breaker leg; other sheets keep table order.
                    if (SheetName == "PDU Breaker")
                    {
                        sortTable = "[Phase Master Position] ASC, [Breaker Leg] ASC";
                    }

                    // ModifiedCurrent returns the current version of each edited row; the original
                    // version is still available for the diffgram and for the recalculation check.
                    var updatedRows = sti.Source.Tables[0].Select(null, sortTable, DataViewRowState.ModifiedCurrent);
                    foreach (var drow in updatedRows) {
						// Nulls in an edited row are replaced before sending: strings become empty
						// text, booleans false and doubles 0, while columns of any other type keep
						// DBNull.
						foreach (DataColumn dtc in drow.Table.Columns) {
							Type t = dtc.DataType;
							/*
							Making sure Input and output phases are always populated.
							The comboboxes need to make sure that when they change the items to empty value and
							those items exist on database they should have a their values as the empty value for combobox.
							*/
							if (drow[dtc.ColumnName] == DBNull.Value) {
								switch (t.FullName) {
									case "System.String":
									case "System.Text":
									case "System.DBNull":
										Helper.WriteDatarowValue(drow, dtc.ColumnName, string.Empty);
									break;
									case "System.Boolean":
										Helper.WriteDatarowValue(drow, dtc.ColumnName, false);
									break;
									case "System.Double":
										Helper.WriteDatarowValue(drow, dtc.ColumnName, (double)0);
									break;
								}
							}
						}

                        // Only rows that the service confirmed with a non-zero ID are counted.
                        if (this.UpdateDataRow(drow, dsErrors, sti.Source.Tables[0].Rows.IndexOf(drow), reCalculatePowerChain, SheetName, extraFields)) {
                            rowsAffected++;
                        }
                    }

                    // Inserts run last; each successful insert receives its new ID from the
                    // service.
                    var newRows = sti.Source.Tables[0].Select(null, null, DataViewRowState.Added);
                    rowsAffected += newRows.Count(dr => InsertDataRow(dr, dsErrors, sti.Source.Tables[0].Rows.IndexOf(dr), SheetName, extraFields));

                    // show any errors we've got
                    ReportErrors(sti, dsErrors);

                    // Set when at least one accepted update changed a field flagged for
                    // recalculation; one call then covers the whole sheet.
                    if (_needToRecalculatePowerChain)
                    {
                        // Do it once for the whole spreadsheet
                        Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration).RecalculatePowerChain();
                        System.Diagnostics.Trace.WriteLine("Recalculate full power chain.");
                    }
                }
            }
            catch (Exception exception)
            {
                // rowsAffected is declared outside the try, so rows counted before the failure are
                // still returned.
                MessageBox.Show($"There has been an error saving data.\n\nReason: {exception.Message}", "Error synchronizing changes", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (logoForm != null)
                    logoForm.CloseModal();
            }

            return rowsAffected;
        }

        /// <summary>
        /// Returns the service's filter-field description for the sheet unchanged.
        /// </summary>
        public string GetFilterFields(string SheetName) {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            return srv.GetFilterFields(SheetName);
        }

        /// <summary>
        /// Matches the alias exactly, with case counting, and returns null when no row matches or
        /// the "Sheet" table is absent. bool.Parse throws when FilterByLocation holds anything but
        /// true or false text. GroupName is always "Power".
        /// </summary>
        public SheetTrackerItem CreateSheetTrackerItem(string SheetName, DataSet Source) {
            if (AvailableSheets != null && AvailableSheets.Tables.Contains("Sheet")) {
                return AvailableSheets.Tables["Sheet"].Rows.Cast<DataRow>()
                .Where(dr => dr["Alias"].ToString() == SheetName)
                .Select(dr => new SheetTrackerItem{ 
					EntityName = dr["Name"].ToString(), 
					SheetName = dr["Alias"].ToString(), 
					FilterByLocation = bool.Parse(dr["FilterByLocation"].ToString()), 
					GroupName = "Power", 
					ContainsImage = false, 
					Source = Source
				}).FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// First throws when no row has this alias, and the Tables access throws when
        /// AvailableSheets is null.
        /// </summary>
        public string GetEntityFromSheet(string SheetName) {
            return AvailableSheets.Tables["Sheet"].Rows.Cast<DataRow>().Where(dr => dr["Alias"].ToString() == SheetName).Select(dr => dr["Name"].ToString()).First();
        }

        /// <summary>
        /// Records the cell position given by the caller in ActiveRow and ActiveColumn.
        /// </summary>
        public void UpdateActiveSheetCell(int Row, int Column) {
            ActiveRow = Row;
            ActiveColumn = Column;
        }

        /// <summary>
        /// This wrapper and the ones after it return the first table of the service's dataset, or
        /// null when the dataset has no tables.
        /// </summary>
        public DataTable GetAssetListByType(int TypeID, string LocationName) {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetAssetListByType(TypeID, LocationName));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// Returns the consumer assets of a type, narrowed by location and provider asset name.
        /// </summary>
        public DataTable GetPowerConsumerAssetListByType(int TypeID, string LocationName, string ProviderAssetName)
        {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPowerConsumerAssetListByType(TypeID, LocationName, ProviderAssetName));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// RowCount and SkipCount are passed straight to the service for paging; a null RowCount is
        /// forwarded as null.
        /// </summary>
        public DataTable GetPowerConsumerAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, int? RowCount = null, int SkipCount = 0)
        {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPowerConsumerAssetListByTypeWithFilter(TypeID, LocationName, XmlFilter, RowCount, SkipCount));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// Returns the provider assets of a type, narrowed by location and supplier asset name.
        /// </summary>
        public DataTable GetPowerProviderAssetListByType(int TypeID, string LocationName, string SupplierAssetName) {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPowerProviderAssetListByType(TypeID, LocationName, SupplierAssetName));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// Same paging parameters as the consumer variant, passed unchanged to the service.
        /// </summary>
        public DataTable GetPowerProviderAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, int? RowCount = null, int SkipCount = 0)
        {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPowerProviderAssetListByTypeWithFilter(TypeID, LocationName, XmlFilter, RowCount, SkipCount));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// The service receives only the asset id and the supplier material type.
        /// </summary>
        public DataTable GetSupplierPowerOutletListByAssetAndType(int AssetId, string LocationName, string SupplierMaterialType) {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPowerOutletListByAssetAndType(AssetId, SupplierMaterialType));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// Returns the PDU assets of a type, narrowed by location.
        /// </summary>
        public DataTable GetPduAssetListByType(int TypeID, string LocationName) {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPduAssetListByType(TypeID, LocationName));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// Paging values are forwarded as given; a null rowCount is passed through.
        /// </summary>
        public DataTable GetPduAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, int? rowCount, int skipCount)
        {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPduAssetListByTypeWithFilter(TypeID, LocationName, XmlFilter, rowCount, skipCount));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// Returns the panels belonging to one PDU.
        /// </summary>
        public DataTable GetPanelListByPDU(int PDUID) {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPanelListByPDU(PDUID));

            return ds.Tables.Count > 0
                ? ds.Tables[0]
                : null;
        }

        /// <summary>
        /// Unlike the other wrappers, this one also returns null when the response could not be
        /// parsed into a dataset.
        /// </summary>
        public DataTable GetPDUBreakerListByPanel(int PanelID) {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var ds = Helper.ReturnDsFromString(srv.GetPDUBreakerListByPanel(PanelID));

            return (ds != null && ds.Tables.Count > 0)
                ? ds.Tables[0]
                : null;
        }

        #region Recalculation

        /// <summary>
        /// Checks three field names in order, Power State, then Max Apparent Power(kVA), then
        /// Breaker leg, and keeps the first one that the sheet's field-status section defines. For
        /// example, a sheet listing both Power State and Breaker leg yields only Power State.
        /// </summary>
        private List<KeyValuePair<string, bool>> NeedToRecalculatePowerChain(string workSheetName)
        {
            var reCalculatePowerChain = new List<KeyValuePair<string, bool>>();
            var node =
                _xmlDocFieldStatus.SelectSingleNode($"/FieldStatus/{workSheetName.Replace(" ", string.Empty)}/Field[@Name='Power State']")
                ?? _xmlDocFieldStatus.SelectSingleNode($"/FieldStatus/{workSheetName.Replace(" ", string.Empty)}/Field[@Name='Max Apparent Power(kVA)']")
                ?? _xmlDocFieldStatus.SelectSingleNode($"/FieldStatus/{workSheetName.Replace(" ", string.Empty)}/Field[@Name='Breaker leg']");

            // if node is null it means that the field doesn't have a RecalculatePowerChain attribute therefore no need 
            // to recalculate the whole chain  
            if (node == null)
                return reCalculatePowerChain;

            var fieldName = node.Attributes["Name"];
            var recalculatePowerChain = node.Attributes["RecalculatePowerChain"];

            // When an attribute is missing or the flag is not boolean text, an empty list is
            // returned. A parsed "false" is still added, and UpdateDataRow ignores entries whose
            // Value is false.
            if (recalculatePowerChain == null || fieldName == null || !Boolean.TryParse(recalculatePowerChain.Value, out var recalc))
                return reCalculatePowerChain;

            var powerStateReCalc = new KeyValuePair<string, bool>(fieldName.Value, recalc);
            reCalculatePowerChain.Add(powerStateReCalc);

            return reCalculatePowerChain;
        }

        #endregion
        /// <summary>
        /// AvailableSheets is first set to an empty dataset, so a service call that throws leaves
        /// an empty dataset instead of a previous or null value.
        /// </summary>
        public void GetAvailablePowerSheets() {
            // initialize the dataset, so we don't get null references.
            AvailableSheets = new DataSet();

            // Get the available sheets
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            AvailableSheets = Helper.ReturnDsFromString(srv.GetAvailablePowerSheets());
        }

        #region Helper Methods

        /// <summary>
        /// Returns true when the response carries no error items. The first column is treated as
        /// the row's ID: it is set to "0" so the service sees a new row, with ReadOnly lifted just
        /// for that write.
        /// </summary>
        private static bool InsertDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string sheetName, NameValueCollection extraFields = null) {
			var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            // set ID = 0
            dr.Table.Columns[0].ReadOnly = false;
            dr[0] = "0";
            dr.Table.Columns[0].ReadOnly = true;

            Trace.WriteLine(string.Format("Inserting data via web service:{0}", DateTime.Now.ToLongTimeString()));

            // Get field status xml.
            XmlDocument xmlDocFieldStatus = GetXmlDocFieldStatus();

            // Get power measurement type
            List<KeyValuePair<string, string>> measurementTypes = _isImperial && Helper.IsMeasurementSheet(sheetName) ?  GetPowerMeasurementType(xmlDocFieldStatus, sheetName) : null;

            // Get "Date Only" fields
            List<string> dateOnlyFields = Helper.GetDateOnlyFields(xmlDocFieldStatus, string.Format("/FieldStatus/{0}/Field", sheetName.Replace(" ", string.Empty)));

            // measurementTypes is null unless the data is imperial and the sheet is a measurement
            // sheet, so no conversion is requested otherwise.
            var strReturn = Helper.WriteDataRowXML(dr, dateOnlyFields , measurementTypes,extraFields);

            Trace.WriteLine(strReturn);
            string StrXmlResponse = srv.InsertData(strReturn);
            Trace.WriteLine(StrXmlResponse);

            // An unparseable response counts as a failure but adds nothing to dsErrors, so the row
            // is not highlighted.
            var dsResponse = Helper.ReturnDsFromString(StrXmlResponse);
            if (dsResponse == null) return false;
            // RowDetails carries the new ID and the name of the column it belongs in. If TryParse
            // fails, iReturnID stays 0, and 0 is then written back.
            if (dsResponse.Tables.Contains("RowDetails")) {
                int iReturnID;
                int.TryParse(dsResponse.Tables["RowDetails"].Rows[0]["ID"].ToString(), out iReturnID);

                Helper.WriteDatarowValue(dr, dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString(), iReturnID);

                // if returned id = 0 the row was not inserted, so keep its changes
                if (iReturnID == 0)
                    return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);

                // Reached only for a non-zero ID: accepting the row makes it Unchanged, so the
                // next Synchronise will not insert it again. Rows that got ID 0 stay Added.
                dr.AcceptChanges();
                // The result depends on error items alone, so a response with ID 0 and no error
                // items still counts as affected.
                return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);
            }

            return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);
        }

        /// <summary>
        /// Stamps every error row with the sheet row's index, creates the error table schema on
        /// first use and merges the errors in. Returns true only when the response has no ErrorItem
        /// table.
        /// </summary>
        private static bool ProcessResponseErrors(DataSet dsErrors, int RowIndex, DataSet dsResponse)
        {
            if (!dsResponse.Tables.Contains("ErrorItem"))
                return true;

            for (var i = 0; i < dsResponse.Tables["ErrorItem"].Rows.Count; i++)
            {
                dsResponse.Tables["ErrorItem"].Rows[i]["RowIndex"] = RowIndex;
            }

            // The first cloned table becomes dsErrors.Tables[0], which is the table ReportErrors
            // reads.
            if (dsErrors.Tables.Count == 0)
            {
                dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone());
            }

            dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
            return false;
        }

        /// <summary>
        /// Returns true only when the service answers with a non-zero ID. In concurrency mode a
        /// diffgram with original and current values is sent; otherwise the plain row XML is sent.
        /// The version info is fetched again for every row.
        /// </summary>
        private bool UpdateDataRow(DataRow dr, DataSet dsErrors, int RowIndex, IEnumerable<KeyValuePair<string, bool>> reCalculatePowerChainList, string sheetName, NameValueCollection extraFields = null) {
			
			var returnValue = false;
			var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            // An extra service call made for each updated row.
            var isConcurrency = GetConcurrencyInfo(srv);

            // trace output
            Trace.WriteLine(string.Format("Updating data via web service:{0}", DateTime.Now.ToLongTimeString()));

            // Get field status xml.
            XmlDocument xmlDocFieldStatus = GetXmlDocFieldStatus();

            // Get power measurement type
            List<KeyValuePair<string, string>> measurementTypes = _isImperial && Helper.IsMeasurementSheet(sheetName) ?  GetPowerMeasurementType(xmlDocFieldStatus, sheetName) : null;

            // Get "Date Only" fields
            List<string> dateOnlyFields = Helper.GetDateOnlyFields(xmlDocFieldStatus, string.Format("/FieldStatus/{0}/Field", sheetName.Replace(" ", string.Empty)));

            var strReturn = isConcurrency
                ? Helper.WriteDiffGram(dr, dateOnlyFields, measurementTypes, extraFields)
                : Helper.WriteDataRowXML(dr, dateOnlyFields, measurementTypes, extraFields);

            Trace.WriteLine(strReturn);
            var StrXmlResponse = srv.UpdateData(strReturn);

            Trace.WriteLine(StrXmlResponse);

            // check for any errors - we need to add this to the error container dataset                      
            var dsResponse = Helper.ReturnDsFromString(StrXmlResponse);
            if (dsResponse == null) return false;




            // The flag is set when a flagged field exists in the table, the response has no
            // errors, and its original and current values differ ignoring case. For example, Power
            // State changing from "On" to "Off" sets it, but "on" to "On" does not. This check
            // must come before AcceptChanges below, which makes the original value equal the
            // current one.
            _needToRecalculatePowerChain |= reCalculatePowerChainList.Any(x => x.Key != null &&
                                                                              x.Value &&
                                                                              !dsResponse.Tables.Contains("ErrorItem") &&
                                                                              dr.Table.Columns.Contains(x.Key) &&
                                                                              (String.Compare(dr[x.Key, DataRowVersion.Original].ToString(), dr[x.Key].ToString(), ignoreCase: true) != 0));


            if (dsResponse.Tables.Contains("RowDetails")) {
                //There is a bug in excel that throws an error when you change a read only cell.
                //This has been fixed temporarily until Microsoft fixes the issue.
                bool flip = false;
				// The returned ID is written into the column the service names. If that column is
				// read-only, ReadOnly is cleared for the write and then restored.
				if (dr.Table.Columns[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()].ReadOnly) {
					dr.Table.Columns[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()].ReadOnly = false;
					flip = true;
				}
                dr[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()] = dsResponse.Tables["RowDetails"].Rows[0]["ID"];
                
				if (flip) {
					dr.Table.Columns[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()].ReadOnly = true;
				}

				// int.Parse throws on a non-numeric ID, and Synchronise's catch reports that; an
				// ID of 0 leaves the row modified for the next attempt.
				if (int.Parse(dsResponse.Tables["RowDetails"].Rows[0]["ID"].ToString()) != 0) {
					dr.AcceptChanges();
					returnValue = true;
				}
			}
			

			// Same error handling as ProcessResponseErrors: errors are stamped with RowIndex, the
			// schema is created on first use, and the errors are merged.
			if (dsResponse.Tables.Contains("ErrorItem")) {
				for (int n = 0; n < dsResponse.Tables["ErrorItem"].Rows.Count; n++) {
					dsResponse.Tables["ErrorItem"].Rows[n]["RowIndex"] = RowIndex;
				}
				if (dsErrors.Tables.Count == 0) { dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone()); }
				dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
			}

			return returnValue;
		}

        /// <summary>
        /// Gets concurrency information from server
        /// </summary>
        /// <returns></returns>
		private static bool GetConcurrencyInfo(Service webService) {
			// Expects a Concurrency column in the first row of the first table; bool.Parse throws
			// on anything but true or false text.
			var dsVersionInfo = Helper.ReturnDsFromString(webService.GetVersionInfo());
			return bool.Parse(dsVersionInfo.Tables[0].Rows[0]["Concurrency"].ToString());
		}
		
		/// <summary>
		/// A deleted row has no Current version, so its Original values are copied into a detached
		/// row that can be serialised. Returns true only when the service answers with a non-zero
		/// ID.
		/// </summary>
		private static bool DeleteDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string SheetName) {
			var returnValue = false;
			// NewRow creates a row with the table's schema but does not add it to the table.
			var drUndeleted = dr.Table.NewRow();
			for (var n = 0; n < dr.Table.Columns.Count; n++) {
				// Need to copy contents from one dr to temp dr in order to avoid "Rejecting changes on deleted rows throws Exception" error
				drUndeleted[n] = dr[n, DataRowVersion.Original];
			}

			var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
			var isConcurrency = GetConcurrencyInfo(srv);

			Trace.WriteLine(string.Format("Deleting data via web service:{0}", DateTime.Now.ToLongTimeString()));

            // Get field status xml.
            XmlDocument xmlDocFieldStatus = GetXmlDocFieldStatus();

            // Get power measurement type
            List<KeyValuePair<string, string>> measurementTypes = _isImperial && Helper.IsMeasurementSheet(SheetName) ?  GetPowerMeasurementType(xmlDocFieldStatus, SheetName) : null;

            // Get "Date Only" fields
            List<string> dateOnlyFields = Helper.GetDateOnlyFields(xmlDocFieldStatus, string.Format("/FieldStatus/{0}/Field", SheetName.Replace(" ", string.Empty)));
            
            // Send Diffgram
            var strReturn = isConcurrency
                ? Helper.WriteDiffGram(drUndeleted, dateOnlyFields, measurementTypes, null)
                : Helper.WriteDataRowXML(drUndeleted, dateOnlyFields, measurementTypes, null);

            Trace.WriteLine(strReturn);

            var strXmlResponse = srv.DeleteData(strReturn);

            Trace.WriteLine(strXmlResponse);

            var dsResponse = Helper.ReturnDsFromString(strXmlResponse);
            // As with inserts, an unparseable response is a failure that records no error.
            if (dsResponse == null) return false;

            if (dsResponse.Tables.Contains("RowDetails"))
            {
                // Written only into the detached copy; the table does not see this value.
                drUndeleted[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()] = dsResponse.Tables["RowDetails"].Rows[0]["ID"];

                if (int.Parse(dsResponse.Tables["RowDetails"].Rows[0]["ID"].ToString()) != 0)
                {
                    // AcceptChanges on a deleted row removes it from the table for good. A failed
                    // delete leaves the row Deleted, and ReportErrors later restores it.
                    dr.AcceptChanges();
                    returnValue = true;
                }
            }


			// Errors are merged exactly as in ProcessResponseErrors.
			if (dsResponse.Tables.Contains("ErrorItem")) {
				for (var x = 0; x < dsResponse.Tables["ErrorItem"].Rows.Count; x++) {
					dsResponse.Tables["ErrorItem"].Rows[x]["RowIndex"] = RowIndex;
				}
				if (dsErrors.Tables.Count == 0) { dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone()); }
				dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
			}

			return returnValue;
		}

        /// <summary>
        /// The worksheet is found by the tracker's SheetName, and First throws when no sheet has
        /// that name. The list object and its event handlers are created only once per sheet, so
        /// reloading only rebinds.
        /// </summary>
        private void LoadSheet(SheetTrackerItem sti, bool disableNewRow, bool disableDeleteRow)
        {
            var nativeSheet = Globals.ThisWorkbook.Worksheets.Cast<Excel.Worksheet>().First(ws => ws.Name == sti.SheetName);
            var worksheet = Globals.ThisWorkbook.GetExtendedWorksheet(ref nativeSheet);

            Microsoft.Office.Tools.Excel.ListObject listDynamic;
            if (worksheet.Controls.Contains("ListDynamic"))
            {
                listDynamic = (Microsoft.Office.Tools.Excel.ListObject)worksheet.Controls["ListDynamic"];
            }
            else
            {
                // Row 1 holds the group headers, row 2 the table's header row, the data starts at row 3.
                listDynamic = worksheet.Controls.AddListObject(worksheet.Range["A2", "A2"], "ListDynamic");
                worksheet.SelectionChange += Sheet_SelectionChanged;
                listDynamic.BeforeAddDataBoundRow += ListDynamic_BeforeAddDataBoundRow;
                listDynamic.OriginalDataRestored += ListDynamic_OriginalDataRestored;
            }

            // Adding and deleting rows in the list is controlled through the table's default view,
            // which is what gets bound.
            var source = sti.Source.Tables[0];
            source.DefaultView.AllowNew = !disableNewRow;
            source.DefaultView.AllowDelete = !disableDeleteRow;
            listDynamic.AutoSetDataBoundColumnHeaders = true;
            listDynamic.SetDataBinding(source.DefaultView);
            sti.BindingWorksheet = worksheet;
            sti.BoundListObject = listDynamic;
            // Formatting runs after binding because it styles the list object's header and column
            // ranges.
            FormatSheet(sti);
        }

        /// <summary>
        /// Reads the embedded field-status resource on every call, works out each column's group
        /// and read-only flag, and draws merged group headers in row 1 over runs of adjacent
        /// columns in the same group. It then greys read-only columns, styles the header row of row
        /// 2 and hides column A.
        /// </summary>
        internal static void FormatSheet(SheetTrackerItem sti)
        {
            Microsoft.Office.Tools.Excel.Worksheet myXlSheet = sti.BindingWorksheet;

            // Get xml field status from file in memory.
            Stream fieldStatus = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Power.Config.FieldStatus.xml");

            // A missing resource shows a message and leaves the sheet unformatted.
            if (fieldStatus == null)
            {
                MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XPathDocument documentFieldStatus = new XPathDocument(fieldStatus);
            fieldStatus.Close();

            XPathNavigator navFieldStatus = documentFieldStatus.CreateNavigator();
            XmlNamespaceManager documentNS = new XmlNamespaceManager(navFieldStatus.NameTable);

            // Create list of HeaderColumn objects.
            ArrayList headerList = new ArrayList();
            foreach (DataColumn dc in sti.Source.Tables[0].Columns)
            {
                HeaderControl header = new HeaderControl();
                header.ColumnName = dc.ColumnName;
                header.ColumnIndex = dc.Ordinal;
                // The Field nodes are searched again for each column. The first node whose Name
                // matches decides the group and read-only flag; a column without a match keeps a
                // null group and ReadOnly false.
                XPathNodeIterator iterFieldStatus = navFieldStatus.Select(string.Format("/FieldStatus/{0}/Field", sti.SheetName.Replace(" ", string.Empty)));
                if (iterFieldStatus.Count > 0)
                {
                    while (iterFieldStatus.MoveNext())
                    {
                        if (iterFieldStatus.Current.GetAttribute("Name", documentNS.DefaultNamespace) != dc.ColumnName) continue;

                        header.GroupName = iterFieldStatus.Current.GetAttribute("Grouping", documentNS.DefaultNamespace);

                        string readOnlyAtr = iterFieldStatus.Current.GetAttribute("ReadOnly", documentNS.DefaultNamespace);
                        // A missing ReadOnly attribute leaves the column editable; bool.Parse
                        // throws on any text that is not a boolean.
                        if (string.IsNullOrEmpty(readOnlyAtr)) break;

                        header.ReadOnly = bool.Parse(readOnlyAtr);
                        break;
                    }
                }

                // HeaderControl is a struct, so all fields are set before Add stores a boxed copy.
                headerList.Add(header);
            }

            // Draw Excel group headers.
            string startCell = "A1";
            string headerGroupName = string.Empty;
            // count is 1-based, so it equals the header's list position plus one.
            int count = 1;

            // Worked example: the ID column is at ordinal 0 with an empty group, Name and Size in
            // "General" are at ordinals 1 and 2, and Rating in "Electrical" is at ordinal 3. At
            // Name, A1:A1 receives the empty group name and startCell moves to B1. At Rating,
            // B1:C1 receives "General" and startCell moves to D1.
            foreach (HeaderControl header in headerList)
            {
                // Set header groups.
                if (headerGroupName != header.GroupName)
                {
                    // Set the Group Header.
                    string headerGroupColumnName = GetExcelColumnName(header.ColumnIndex);//Excel.Columns base 1.
                    // header.ColumnIndex is 0-based, so read as a 1-based Excel number it names
                    // the column just before this header, which is where the previous group ends.
                    string endCell = string.Format("{0}1", headerGroupColumnName);
                    myXlSheet.Range[startCell].Value2 = headerGroupName;
                    myXlSheet.Range[startCell, endCell].Merge(false);

                    // Format Header Group.
                    myXlSheet.Range[startCell, endCell].Interior.ColorIndex = 30;
                    myXlSheet.Range[startCell, endCell].Font.ColorIndex = 2;
                    myXlSheet.Range[startCell, endCell].Font.Bold = true;
                    myXlSheet.Range[startCell].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    myXlSheet.Range[startCell, endCell].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic);

                    myXlSheet.Range[startCell, endCell].Borders.ColorIndex = 2;

                    // Update Group Header.
                    var columnIndex = header.ColumnIndex;
                    headerGroupName = header.GroupName;
                    // The next group starts at this header's own Excel column, its 0-based ordinal
                    // plus 1.
                    headerGroupColumnName = GetExcelColumnName(columnIndex + 1);//Excel.Columns base 1.
                    startCell = string.Format("{0}1", headerGroupColumnName);
                }

                // Clean up columns, making the last column a header group that's empty and formatted.
                if (count == headerList.Count - 1)
                {
                    string headerGroupColumnName = GetExcelColumnName(header.ColumnIndex + 2);//Excel.Columns base 1.
                    string endCell = string.Format("{0}1", headerGroupColumnName);
                    myXlSheet.Range[startCell].Value2 = headerGroupName;
                    myXlSheet.Range[startCell, endCell].Merge(false);

                    // Format Header Group.
                    myXlSheet.Range[startCell, endCell].Interior.ColorIndex = 30;
                    myXlSheet.Range[startCell, endCell].Font.ColorIndex = 2;
                    myXlSheet.Range[startCell, endCell].Font.Bold = true;
                    myXlSheet.Range[startCell].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    myXlSheet.Range[startCell, endCell].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic);

                    myXlSheet.Range[startCell, endCell].Borders.ColorIndex = 2;
                }

                // Format Read Only columns
                if (header.ReadOnly)
                {
                    // Marks the data column read-only; UpdateDataRow lifts this briefly to write
                    // returned IDs.
                    sti.Source.Tables[0].Columns[header.ColumnName].ReadOnly = true;
                    // ListObjects is 1-based, so index 1 is the sheet's first list object.
                    sti.BindingWorksheet.ListObjects[1].ListColumns[header.ColumnName].Range.Interior.ColorIndex = 15;
                }

                count++;
            }

            // Format Excel column headers.
            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Interior.ColorIndex = 49;
            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Font.ColorIndex = 2;
            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Font.Bold = true;
            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic);

            sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Borders.ColorIndex = 2;

            // Hide Unique ID column.
            sti.BindingWorksheet.Range["A1", "A1"].EntireColumn.Hidden = true;
        }

        /// <summary>
        /// Converts a 1-based column number to letters by recursing on the quotient. For 28:
        /// (28-1)/26 = 1 gives "A", and (28-1)%26 = 1 gives 'B', so the result is "AB". 26 gives
        /// "Z", and 0 or less gives an empty string.
        /// </summary>
        private static string GetExcelColumnName(int column)
        {
            // excel columns are base 1
            // column = 1 produces A
            // column = 2 produces B..
            // so the basic alorightm stays the same
            if (column < 1) { return String.Empty; }
            // definition
            const int letters = 26;
            return String.Concat(GetExcelColumnName((column - 1) / letters), ((char)('A' + (column - 1) % letters)).ToString());
        }

        /// <summary>
        /// Returns the first table of the locations response; the parsed dataset is not checked for
        /// null.
        /// </summary>
        public DataTable GetLocations()
        {
            var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);
            var sLocations = srv.GetLocations();
            return Helper.ReturnDsFromString(sLocations).Tables[0];
        }

        /// <summary>
        /// Loads the field-status resource, caches it in _xmlDocFieldStatus, and builds one table
        /// per top-level lookup field. A table is copied from sti.Source when present, or fetched
        /// from the service when the lookup's filter settings ask for it. An exception anywhere
        /// discards every lookup.
        /// </summary>
        private void GetLookUpData(SheetTrackerItem sti)
        {
            var returnDs = new DataSet();

            // Get xml field status from file in memory.
            Stream fieldStatus = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Power.Config.FieldStatus.xml");
            if (fieldStatus == null)
            {
                MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XmlDocument xmlDocFieldStatus = new XmlDocument();
            xmlDocFieldStatus.Load(fieldStatus);

            // Set FieldStatus xmldocument.
            _xmlDocFieldStatus = xmlDocFieldStatus;

            fieldStatus.Close();

            // load document XPath Navigator
            XPathNavigator navFieldStatus = xmlDocFieldStatus.CreateNavigator();
            XmlNamespaceManager documentNs = new XmlNamespaceManager(navFieldStatus.NameTable);

            // Look for Fields to fill out lookup tables.
            XPathNodeIterator iterFieldStatus = navFieldStatus.Select(string.Format("/FieldStatus/{0}/Field", sti.SheetName.Replace(" ", string.Empty)));
            // A sheet with no field entries gets an empty dataset, while the end of the method
            // turns an empty result into null.
            if (iterFieldStatus.Count <= 0)
            {
                sti.LookUpDataSource = returnDs;
                return;
            }

            try
            {
                // service references
                var srv = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.PowerIntegration);

                while (iterFieldStatus.MoveNext())
                {
                    // Check if Field has a lookup table   
                    var strLookUpName = iterFieldStatus.Current.GetAttribute("LookupName", documentNs.DefaultNamespace);

                    // Condition 1: Single Control.
                    // Condition 2: More than one control.
                    // Only getting top-most "parent" lookup since the "cascade down" model will
                    // populate child controls through recursion.

                    var cascadeParent = iterFieldStatus.Current.GetAttribute("CascadeParent", documentNs.DefaultNamespace);

                    if (string.IsNullOrEmpty(strLookUpName) || !string.IsNullOrEmpty(cascadeParent)) continue;

                    // Same value as strLookUpName; a lookup name shared by several fields is built
                    // only once.
                    var lookupName = iterFieldStatus.Current.GetAttribute("LookupName", documentNs.DefaultNamespace);

                    // Check if this table is already in the Lookup Dataset
                    if (returnDs.Tables.Contains(lookupName))
                        continue;

                    // Check if the active Sheet Tracker Item has this table.
                    if (sti.Source.Tables.Contains(lookupName))
                        returnDs.Tables.Add(sti.Source.Tables[lookupName].Copy());

                    // Lookups are fetched from the service only when their LookupFilters entry has
                    // useFilterLocation set to true; otherwise only a table copied from Source can
                    // serve them.
                    var isFiltered = UseFilterLocation(strLookUpName, navFieldStatus, documentNs);

                    if (isFiltered)
                    {
                        // if this is a filtered query, generate the lookup filter using the fields on the Excel (parent) sheet
                        var filterDt = GetFiltersForLookUp(sti, strLookUpName, navFieldStatus, documentNs);

                        // filter location
                        var filterLocation = string.IsNullOrWhiteSpace(sti.UniqueFilterLocation) ? sti.FilterLocation : sti.UniqueFilterLocation;
                        DataSet ds;
                        // With sheet filter criteria, the lookup is filtered by the derived filter
                        // XML, or by location alone when no filter applies. Without criteria, the
                        // whole lookup is requested with zero paging values.
                        if (sti.FilterCriteria != null) {
                            ds = Helper.ReturnDsFromString(
                                string.IsNullOrEmpty(filterDt)
                                ? srv.GetDataByFilter(lookupName, filterLocation, null, null, 0, 0, 0, null) 
                                : srv.GetDataByFilter(lookupName, filterLocation, filterDt, null, 0, 0, 0, null)                                
                            );
                        } else {
                            ds = Helper.ReturnDsFromString(srv.GetData(lookupName, 0, 0, 0));
                        }

                        // The table is copied because a DataTable can belong to only one DataSet
                        // and the original stays in ds.
                        DataTable dt = ds.Tables[0].Copy();
                        returnDs.Tables.Add(dt);
                    }

                    // check IncludeEmptyLookup flag
                    if (bool.TryParse(iterFieldStatus.Current.GetAttribute("IncludeEmptyLookup", documentNs.DefaultNamespace), out bool includeEmptyLookup))
                    {
                        if (includeEmptyLookup)
                        {
                            // Inserts a blank row at position 0 so the lookup offers an empty
                            // choice first.
                            returnDs.Tables[lookupName].Rows.InsertAt(returnDs.Tables[lookupName].NewRow(), 0);
                        }
                    }
                }
            }
            catch
            {
                // Any failure, whether a service call, parsing or a missing table, leaves the
                // sheet without lookups.
                sti.LookUpDataSource = null;
                return;
            }

            sti.LookUpDataSource = returnDs.Tables.Count > 0 ? returnDs : null;
        }

        /// <summary>
        /// Looks up /FieldStatus/LookupFilters/ followed by the lookup name without spaces. It
        /// returns true only when that node exists and its useFilterLocation attribute parses as
        /// true; unparseable text leaves false.
        /// </summary>
        private static bool UseFilterLocation(string lookupName, XPathNavigator xpNav, XmlNamespaceManager ns)
        {
            bool returnValue = false;
            // Condition 3: find LookupFilters node for this node

            var lookUpFieldFilters = xpNav.SelectSingleNode(string.Format("/FieldStatus/LookupFilters/{0}", lookupName.Replace(" ", string.Empty)));
            // Return false if lookupfilters node isnt found
            if (lookUpFieldFilters == null)
                return false;

            if (lookUpFieldFilters.HasAttributes && !string.IsNullOrEmpty(lookUpFieldFilters.GetAttribute("useFilterLocation", ns.DefaultNamespace)))
            {
                bool.TryParse(lookUpFieldFilters.GetAttribute("useFilterLocation", ns.DefaultNamespace), out returnValue);
            }
            return returnValue;
        }

        /// <summary>
        /// Builds the lookup's filter from the sheet's own filter. Each LookupFilters Field maps a
        /// sheet control name to a service filter name. For example, Name "Location" with
        /// FilterName "LocationName" plus a sheet filter element Location = "Hall 1" gives
        /// &lt;Filter&gt;&lt;LocationName&gt;Hall 1&lt;/LocationName&gt;&lt;/Filter&gt;. Returns an
        /// empty string when nothing applies.
        /// </summary>
        private static string GetFiltersForLookUp(SheetTrackerItem sti, string lookupName, XPathNavigator xpNav, XmlNamespaceManager ns)
        {
            // Return empty string if Sheet has no lookup filters
            if (sti.FilterCriteria == null)
                return string.Empty;

            // This Dictionary collection will contain the {parameter, value} pair 
            // to use when building the actual filter criteria xml
            var filters = new Dictionary<string, string>();

            // We need to generate the filter, based on the filter that has been determined on the main window

            // Create filter Dictionary collection using FilterName and control name as {Key, Value} pair
            var filterFieldIterator = xpNav.Select($"/FieldStatus/LookupFilters/{lookupName.Replace(" ", string.Empty)}/Field");

            if (filterFieldIterator.Count <= 0) return string.Empty;

            while (filterFieldIterator.MoveNext())
            {
                // A repeated Name overwrites the earlier FilterName.
                filters[filterFieldIterator.Current.GetAttribute("Name", ns.DefaultNamespace)] = filterFieldIterator.Current.GetAttribute("FilterName", ns.DefaultNamespace);
            }

            // [Key] = control name, [Value] = value
            var controlParameters = new Dictionary<string, string>();

            // now we create a filter using the main sheet control values
            var mainSheetControlFilterIterator = sti.FilterCriteria.CreateNavigator().Select("/Filter/*");
            while (mainSheetControlFilterIterator.MoveNext())
            {
                // Element names are decoded because control names may contain characters that
                // XmlConvert.EncodeName escapes, such as a space written as _x0020_.
                var controlName = XmlConvert.DecodeName(mainSheetControlFilterIterator.Current.Name);
                var controlValue = mainSheetControlFilterIterator.Current.Value;

                if (filters.ContainsKey(controlName))
                {
                    var filterName = filters[controlName];

                    // When two controls map to the same filter name, the later value wins.
                    controlParameters[filterName] = controlValue;
                }
            }

            // No overlap between the sheet filter and the lookup's fields means the lookup goes
            // unfiltered.
            if (controlParameters.Count <= 0) return string.Empty;

            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            var filterllement = doc.CreateElement("Filter");
            doc.AppendChild(filterllement);

            foreach (var parameter in controlParameters.Keys)
            {
                // Filter names are encoded again so that names with spaces form valid element
                // names.
                var parameterNode = doc.CreateNode(XmlNodeType.Element, XmlConvert.EncodeName(parameter), doc.NamespaceURI);
                parameterNode.InnerText = controlParameters[parameter];

                filterllement.AppendChild(parameterNode);
            }

            return doc.OuterXml;
        }

        // Get the 'dynamic' columns as defined in FieldStatus.xml > [SheetName] > MonitorColumn = "True"
        private static ArrayList GetMonitorColumns(string SheetName)
        {
            // the ArrayList [MonitorColumns] will contain columns on the source dataset that need to be monitored for any changes.
            // Entries are background parameters required to get the values to be applied in the column

            var columns = new ArrayList();

            // Get xml field status from file in memory.
            Stream fieldStatus = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Power.Config.FieldStatus.xml");
            // Returns null, not an empty list, when the resource is missing or no field is
            // monitored.
            if (fieldStatus == null)
            {
                MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            XPathDocument fieldStatusDoc = new XPathDocument(fieldStatus);    // Load source into XpathDocument.
            //Close fieldstatus stream after copying file into fieldstatusdoc
            fieldStatus.Close();

            // load document XPath Navigator
            XPathNavigator xpNav = fieldStatusDoc.CreateNavigator();
            XmlNamespaceManager ns = new XmlNamespaceManager(xpNav.NameTable);

            // now find all the columns
            var dynamicColumnIterator = xpNav.Select(String.Format("/FieldStatus/{0}/Field", SheetName.Replace(" ", String.Empty)));

            if (dynamicColumnIterator.Count <= 0) return columns.Count > 0 ? columns : null;

            while (dynamicColumnIterator.MoveNext())
            {
                var monitorColumnAttribute = dynamicColumnIterator.Current.GetAttribute("MonitorColumn", ns.DefaultNamespace);
                // Boolean.Parse throws when MonitorColumn holds text other than true or false.
                if (String.IsNullOrEmpty(monitorColumnAttribute) || !Boolean.Parse(monitorColumnAttribute)) continue;


                // Parameters holds the cascade parent first, when there is one, followed by the
                // column's own name; for a field without a parent the list is just its name.
                var columnInfo = new ColumnMonitorInfo
                {
                    ColumnName = dynamicColumnIterator.Current.GetAttribute("Name", ns.DefaultNamespace),
                    WebMethodName = dynamicColumnIterator.Current.GetAttribute("WebMethod", ns.DefaultNamespace),
                    Parameters = new ArrayList()
                };

                // Add Cascade Parent if applicable
                if (dynamicColumnIterator.Current.GetAttribute("CascadeParent", ns.DefaultNamespace).Length > 0)
                {
                    columnInfo.Parameters.Add(dynamicColumnIterator.Current.GetAttribute("CascadeParent", ns.DefaultNamespace));
                }

                // Add name
                columnInfo.Parameters.Add(dynamicColumnIterator.Current.GetAttribute("Name", ns.DefaultNamespace));

                // add to dynamic columns ArrayList
                columns.Add(columnInfo);
            }

            return columns.Count > 0 ? columns : null;
        }

        /// <summary>
        /// Loads a fresh copy of the embedded field-status document on each call, returning null
        /// after a message when the resource is missing; the using block closes the stream.
        /// </summary>
        public static XmlDocument GetXmlDocFieldStatus()
        {
            using(Stream fieldStatus = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Power.Config.FieldStatus.xml"))
            {
                if (fieldStatus == null)
                {
                    MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                XmlDocument xmlDocFieldStatus = new XmlDocument();
                xmlDocFieldStatus.Load(fieldStatus);
                return xmlDocFieldStatus;
            }
        }

        // Get power measurement type
        public static List<KeyValuePair<string, string>> GetPowerMeasurementType(XmlDocument xmlDocFieldStatus, string workSheetName)
        {
            // Only the first field with a MetricMeasurement attribute is returned, because of the
            // break below, as its name and measurement type. GetAttribute returns an empty string
            // for a missing attribute.
            List<KeyValuePair<string, string>> measurementTypes = new List<KeyValuePair<string, string>>();

            // load document XPath Navigator
            XPathNavigator navFieldStatus = xmlDocFieldStatus.CreateNavigator();
            XmlNamespaceManager documentNS = new XmlNamespaceManager(navFieldStatus.NameTable);

            XPathNodeIterator iterFieldStatus = navFieldStatus.Select(string.Format("/FieldStatus/{0}/Field", workSheetName.Replace(" ", string.Empty)));
            if (iterFieldStatus.Count > 0)
            {
                while (iterFieldStatus.MoveNext())
                {
                    // Check if Column has metric measurement   
                    if (iterFieldStatus.Current.GetAttribute("MetricMeasurement", documentNS.DefaultNamespace) != string.Empty)
                    {                        
                        measurementTypes.Add( new KeyValuePair<string, string>(iterFieldStatus.Current.GetAttribute("Name", documentNS.DefaultNamespace), iterFieldStatus.Current.GetAttribute("MetricMeasurement", documentNS.DefaultNamespace)) );                        
                        break;
                    }
                }
            }
            return measurementTypes;
        }

        /// <summary>
        /// Clears the previous highlights, reformats the sheet, and then marks each error's cell
        /// with a fill colour and a comment and lists it in the error pane, which is made visible.
        /// </summary>
        private void ReportErrors(SheetTrackerItem sti, DataSet dsErrors) {

            // Clearing must come before FormatSheet, because it resets cell fills that FormatSheet
            // then redraws for read-only columns.
            ClearErrors();     // Remove any errors that are current.
            FormatSheet(sti);     // Format the sheet and clear any highlights that were set on the cells.

            // If there are not errors (ie number of records in the datatable are 0) then continue.
            // If there are records, then highlight/annotate the cells.
            if (dsErrors.Tables.Count <= 0) { return; }

            // if the error panel is visible, clear the contents of it
            ListBox lstErrors = (ListBox)Globals.ThisWorkbook.ActionsPane.Controls.Find("lstErrors", true)[0];

            // enumerate the dataerrors, highlighting and annotating the cells relevant to the error
            for (var n = 0; n < dsErrors.Tables[0].Rows.Count; n++) {
                // Every error is checked against every row. On each pass, a row still marked
                // Deleted has its deletion rejected so the sheet keeps rows whose delete failed,
                // and the list is rebound to a view of the current rows.
                for (var x = 0; x < sti.Source.Tables[0].Rows.Count; x++) {

                    if (sti.Source.Tables[0].Rows[x].RowState == DataRowState.Deleted)
                    {
                        sti.Source.Tables[0].Rows[x].RejectChanges();
                        //Re-Load - Do not remove rows from excel that failed deletion.
                        var tempView = new DataView
                        {
                            Table = sti.Source.Tables[0],
                            RowStateFilter = DataViewRowState.ModifiedOriginal,
                            Sort = sti.Source.Tables[0].Columns[0].ColumnName
                        };

                        // The view ends up showing current rows unsorted.
                        tempView.RowStateFilter = DataViewRowState.CurrentRows;
                        tempView.Sort = string.Empty;

                        ((Microsoft.Office.Tools.Excel.ListObject)(sti.BindingWorksheet.Controls["ListDynamic"])).DataSource = tempView;
                    }

                    // IndexOf of row x is x itself, compared as invariant text with the stamped
                    // RowIndex. Rows 1 and 2 hold the headers, so data row x sits on sheet row
                    // x+3; the column ordinal plus 1 gives the 1-based column. For example, x = 0
                    // with ordinal 2 gives cell C3.
                    if (sti.Source.Tables[0].Rows.IndexOf(sti.Source.Tables[0].Rows[x]).ToString(CultureInfo.InvariantCulture) == dsErrors.Tables[0].Rows[n]["RowIndex"].ToString()) {
                        // found a matching row...

                        //this calculation starts offsets the value for the title rows, and the fact that cells are zero based
                        var drTarget = (Excel.Range)sti.BindingWorksheet.Cells[x + 3, sti.Source.Tables[0].Columns.IndexOf(dsErrors.Tables[0].Rows[n]["Column"].ToString()) + 1];
                        // A cell that already has a comment is skipped; after marking a cell,
                        // break moves on to the next error.
                        if (drTarget.Comment == null) {
                            // only do these operations if we haven't already been here and highlighted this cell
                            drTarget.Interior.ColorIndex = 3;
                            drTarget.AddComment(dsErrors.Tables[0].Rows[n]["Description"]);
                            drTarget.Comment.Shape.AutoShapeType = Core.MsoAutoShapeType.msoShapeRoundedRectangle;
                            arlErrorCells.Add(drTarget);

                            // The address comes back absolute, such as "$C$3", and is shown as
                            // "C3".
                            string strAddress = drTarget.get_AddressLocal(Missing.Value, Missing.Value, Excel.XlReferenceStyle.xlA1, Missing.Value, Missing.Value);

                            lstErrors.Items.Add($"{dsErrors.Tables[0].Rows[n]["Description"]} (Worksheet = {drTarget.Worksheet.Name}, Cell = {strAddress.Replace("$", string.Empty)})");
                            break;
                        }
                    }
                }
                // end for
            }
            // end for
            lstErrors.Parent.Visible = true;
        }

        /// <summary>
        /// Errors raised by cells are swallowed one cell at a time, so one failing range does not
        /// stop the rest. The finally block always empties the list and clears the pane's own error
        /// display when the first pane control implements IActionPaneControl.
        /// </summary>
        private void ClearErrors() {
            try {
                foreach (Excel.Range rngTarget in arlErrorCells)
                {
                    try {
                        rngTarget.Interior.ColorIndex = 0;    // Clear any highlighting that has occured due to validation errors.
                        if (rngTarget.Comment != null) {
                            rngTarget.Comment.Delete();    // Clear any comments that have been placed on cells.
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            finally
            {
                arlErrorCells.Clear();
                if (Globals.ThisWorkbook.ActionsPane.Controls.Count > 0 && Globals.ThisWorkbook.ActionsPane.Controls[0] is IActionPaneControl pane) {
                    pane.ClearErrors();
                }
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the ActiveSheet control.
        /// Determines whether the workbook has been tracked, and enables/disables the lookup control.
        /// </summary>
        /// <param name="target">The target.</param>
        private void Sheet_SelectionChanged(Excel.Range target) {
            // Get the worksheet where the event handler has been attached.
            Excel.Worksheet findWorksheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;

            // Find the tracker for this worksheet.
            SheetTrackerItem sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(findWorksheet.Name);

            // if sti is null, we haven't got this workbook registered, so there is no point trying do do anything.
            if (sti == null || sti.Source == null) { return; }

            // empty row control
            if (((Microsoft.Office.Tools.Excel.ListObject)(sti.BindingWorksheet.Controls["ListDynamic"])).ListRows.Count == 0 && sti.Source.Tables[0].Rows.Count == 1) {
                // Writes a cell's own value back into it. Cells is relative to target, so row 0 is
                // the row above target's first row and column 1000 is counted from target's first
                // column.
                Excel.Range range = target.Cells[0, 1000];
                range.Value2 = range.Value2;
            }

            if (findWorksheet.Application.ActiveCell == null) { return; }


            // [row index of last item in the headerlist - (relative index of active cell)] > 0 
            // (i.e. are we one or more items below the header row)
            // and
            // active cell row index < rows in datatable, then...
            int delta = findWorksheet.Application.ActiveCell.Row - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;
            // delta counts rows below the header row. The upper bound allows one row beyond the
            // data, the list's new-row line. With the header on row 2 and 5 rows, rows 3 to 8
            // enable the lookup.
            if (delta > 0 && delta <= sti.Source.Tables[0].Rows.Count + 1) {
                ListDynamic_Selected(target);
            } else {
                ListDynamic_Deselected(target);
            }
        }

        /// <summary>
        /// Disables the lookup control when the first action-pane control contains one named
        /// "ucLookUp".
        /// </summary>
        private void ListDynamic_Deselected(Excel.Range Target) {
            Control.ControlCollection cc = Globals.ThisWorkbook.ActionsPane.Controls;

            if (cc.Count == 0) return;
            if (cc[0].Controls.ContainsKey("ucLookUp")) {
                ((UserControls.ucLookUp)(cc[0].Controls["ucLookUp"])).DisableLookup();
            }
        }

        /// <summary>
        /// Enables the lookup control found the same way as in ListDynamic_Deselected.
        /// </summary>
        private void ListDynamic_Selected(Excel.Range Target) {
            Control.ControlCollection ccCollection = Globals.ThisWorkbook.ActionsPane.Controls;

            if (ccCollection.Count == 0) return;
            if (ccCollection[0].Controls.ContainsKey("ucLookUp")) {
                ((UserControls.ucLookUp)(ccCollection[0].Controls["ucLookUp"])).EnableLookUp();
            }
        }
		private void sti_SourceColumnChanged(object sender, DataColumnChangeEventArgs e) {
			ArrayList arlMonitor = sheetTrackerItem.MonitorColumns;
		}

        /// <summary>
        /// Runs when the bound list undoes a user edit that the view does not allow. A blocked
        /// delete or a blocked add gets a warning, a filter change is ignored, and the list is then
        /// refreshed from the data.
        /// </summary>
        private void ListDynamic_OriginalDataRestored(object sender, Microsoft.Office.Tools.Excel.OriginalDataRestoredEventArgs e) {
            string strMsg = null;
            if (e.ChangeType == Microsoft.Office.Tools.Excel.ChangeType.DataSetRowDeleted && e.ChangeReason == Microsoft.Office.Tools.Excel.ChangeReason.RowEdit) {
                strMsg = "This sheet does not allow rows to be deleted.\n\nThe original row has been restored.";
            } else if (e.ChangeType == Microsoft.Office.Tools.Excel.ChangeType.DataSetRowRestored && e.ChangeReason == Microsoft.Office.Tools.Excel.ChangeReason.RowEdit) {
                strMsg = "This sheet does not allow rows to be added.\n\nThe new row has been removed.";
            } else if (e.ChangeReason == Microsoft.Office.Tools.Excel.ChangeReason.FilterChanged) {
                return;
            }

            // After a warning the flag is set, and the next restore event only clears it, so a
            // paired event does not produce a second message box.
            if (strMsg != null && secondThrow == false) {
                MessageBox.Show(strMsg, "Invalid operation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                secondThrow = true;
            } else if (secondThrow) {
                secondThrow = false;
            }

            Microsoft.Office.Tools.Excel.ListObject list = (Microsoft.Office.Tools.Excel.ListObject)sender;
            // The handler is detached during RefreshDataRows so the refresh cannot call it again,
            // and reattached afterwards.
            list.OriginalDataRestored -= ListDynamic_OriginalDataRestored;
            list.RefreshDataRows();
            list.OriginalDataRestored += ListDynamic_OriginalDataRestored;
        }

        // To set the add row empty
        private void ListDynamic_BeforeAddDataBoundRow(object sender, Microsoft.Office.Tools.Excel.BeforeAddDataBoundRowEventArgs e) {
            ((DataRowView)(e.Item)).Row[0] = 0;
        }
        #endregion Helper Methods

        /// <summary>
        /// Makes up to three attempts to load AvailableSheets. Only an Unauthorized response with
        /// withRetries set loops again, after asking for credentials; every other failure sets
        /// numOfTimes to 3 to end the loop.
        /// </summary>
        public void LoadStartUpData(bool withRetries = true)
        {

            var numOfTimes = 0;
            var success = false;

            while (numOfTimes < 3 && !success)
            {
                try
                {
                    this.GetAvailablePowerSheets();

                    success = true;
                }
                catch (System.Net.WebException exc)
                {
                    // With no response, the server was not reached, so the user is told once and
                    // no retry follows.
                    if (exc.Response == null)
                    {
                        MessageBox.Show($"{exc.Message}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        numOfTimes = 3;
                    }
                    else if (((HttpWebResponse)exc.Response).StatusCode == HttpStatusCode.Unauthorized)
                    {
                        if (withRetries)
                        {
                            var credentials = Globals.ThisWorkbook.Credentials;
                            Helper.GetUserCredentials(credentials, null);
                            ++numOfTimes;

                            // Retries while attempts remain and the prompt produced a user name or
                            // a JWT with status OK. For example, a first 401 makes numOfTimes 1
                            // and retries, a second makes it 2 and retries, and a third makes it 3
                            // and shows the error.
                            if (numOfTimes != 3 && (credentials.UserName != null || credentials.JwtStatusCode == HttpStatusCode.OK))
                            {
                                // continue the loop
                                continue;
                            }

                            numOfTimes = 3;
                            MessageBox.Show($"{exc.Message}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Without retries an Unauthorized response ends the loop without a
                            // message.
                            numOfTimes = 3;
                        }
                        
                    }
                    else
                    {
                        MessageBox.Show($"{exc.Message}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        numOfTimes = 3;
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show($"{exc.Message}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numOfTimes = 3;
                }
            }
        }

        /// <summary>
        /// One monitored column: its name, the WebMethod attribute from field status, and the
        /// parameter names built by GetMonitorColumns.
        /// </summary>
        internal struct ColumnMonitorInfo {
            internal string ColumnName;
            internal string WebMethodName;
            internal ArrayList Parameters;
        }

        /// <summary>
        /// Per-column formatting data collected by FormatSheet: 0-based ordinal, group from
        /// Grouping, and the ReadOnly flag.
        /// </summary>
        internal struct HeaderControl {
            internal string ColumnName;
            internal int ColumnIndex;
            internal string GroupName;
            internal bool ReadOnly;
        }
    }
}
