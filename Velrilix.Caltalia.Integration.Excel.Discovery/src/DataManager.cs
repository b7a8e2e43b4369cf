/*
 * Loads entity data from the integration web service into Excel worksheets and sends the user's
 * edits back. LoadData matches the sheet alias in AvailableSheets (filled at startup by
 * LoadStartUpData). It then finds or creates a SheetTrackerItem and fetches rows, filtered or not.
 * Date-only fields are normalised from the embedded FieldStatus.xml, lookup tables and monitored
 * columns are attached, and LoadSheet binds and formats the "ListDynamic" list object. Synchronise
 * reads the bound DataTable's row states and sends deletes, then updates, then inserts, gathering
 * server error rows into one DataSet. ReportErrors paints those errors onto cells, and
 * arlErrorCells keeps the marked cells so ClearErrors can undo them before the next load or
 * report.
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
using Microsoft.Office.Interop.Excel;
using Velrilix.Caltalia.Integration.Excel.Discovery.UserControls;
using Velrilix.Caltalia.Integration.Excel.Shared;
using DataTable = System.Data.DataTable;
using ListBox = System.Windows.Forms.ListBox;

namespace Velrilix.Caltalia.Integration.Excel.Discovery
{
	internal partial class DataManager
	{
		/// <summary>
		/// Built by GetMonitorColumns for each Field marked MonitorColumn="true"; Parameters holds
		/// the CascadeParent name first when one is given, then the field's own name.
		/// </summary>
		internal struct ColumnMonitorInfo
		{
			internal string ColumnName;
			internal string WebMethodName;
			internal ArrayList Parameters;
		}

		/// <summary>
		/// FormatSheet builds one per source column; ColumnIndex is the zero-based
		/// DataColumn.Ordinal, and GroupName and ReadOnly come from the matching Field element,
		/// staying null and false when none matches.
		/// </summary>
		internal struct HeaderControl
		{
			internal string ColumnName;
			internal int ColumnIndex;
			internal string GroupName;
			internal bool ReadOnly;
		}

		/// <summary>
		/// Set together with ActiveColumn by UpdateActiveSheetCell.
		/// </summary>
		public int ActiveRow { get; set; }

		public int ActiveColumn { get; set; }

		/// <summary>
		/// The "Sheet" table maps Alias (the worksheet name) to Name (the entity name sent to the
		/// service) and FilterByLocation; while this is null, LoadData and CreateSheetTrackerItem
		/// find no sheet.
		/// </summary>
		public DataSet AvailableSheets { get; private set; }

		internal string strLocationFilter = "World";

		/// <summary>
		/// Cells coloured and commented by ReportErrors; ClearErrors resets each one and empties
		/// the list.
		/// </summary>
		private readonly List<Range> arlErrorCells;

		/// <summary>
		/// Holds one item per loaded sheet, found by alias, so filters chosen for a sheet survive
		/// reloads.
		/// </summary>
		internal SheetTracker sheetTracker;

		/// <summary>
		/// The item of the last load that reached LoadSheet without throwing.
		/// </summary>
		internal SheetTrackerItem sheetTrackerItem;

		public DataManager()
		{
			sheetTracker = new SheetTracker();
			arlErrorCells = new List<Range>();
		}

		/// <summary>
		/// Loads with adding and deleting rows allowed.
		/// </summary>
		public void LoadData(string SheetName)
		{
			LoadData(SheetName, false, false);
		}

		/// <summary>
		/// Screen updating stays off for the whole load to avoid redraws; any exception ends in a
		/// message box, and the finally block restores updating and closes the progress form even
		/// on the early return after a reload.
		/// </summary>
		public void LoadData(string SheetName, bool DisableNewRow, bool DisableDeleteRow)
		{
			Globals.ThisWorkbook.Application.ScreenUpdating = false;
			Shared.Forms.frmDataLoadLogo frmLoadLogo = null;
			try
			{
				var wsVelrilixIntegration = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);
				string entityName = null;
				string sheetAlias = null;

				// The requested name is compared with Alias ignoring case; with no match,
				// entityName and sheetAlias stay null, and CreateSheetTrackerItem then finds no
				// Alias equal to null and returns null, which raises the error below.
				if (AvailableSheets != null && AvailableSheets.Tables.Contains("Sheet"))
				{
					var selectedRow =
						AvailableSheets.Tables["Sheet"].Rows.Cast<DataRow>().FirstOrDefault(
							dr => string.Equals(dr["Alias"].ToString(), SheetName, StringComparison.CurrentCultureIgnoreCase));
					if (selectedRow != null)
					{
						entityName = selectedRow["Name"].ToString();
						sheetAlias = selectedRow["Alias"].ToString();
					}
				}

				// Reusing an existing item keeps its FilterCriteria and filter locations, so only
				// the first load of a sheet creates one.
				var sti = sheetTracker.FindSheetTrackerItem(sheetAlias);
				if (sti == null)
				{
					sti = CreateSheetTrackerItem(sheetAlias, null);
					if (sti == null)
					{
						throw new Exception($"There was an error loading data for this sheet - {SheetName}\n\nPlease check your Web Service settings.");
					}
					sheetTracker.AddSheetTracker(sti);
				}

				XmlDocument xmlFieldStatus = GetXmlDocFieldStatus();
				string strOut;
				// Once the item has filter criteria, a non-blank UniqueFilterLocation takes
				// precedence over FilterLocation.
				if (sti.FilterCriteria != null)
				{
					var location = string.IsNullOrWhiteSpace(sti.UniqueFilterLocation) ? sti.FilterLocation : sti.UniqueFilterLocation;
					strOut = wsVelrilixIntegration.GetDataByFilter(entityName, location, sti.FilterCriteria.OuterXml, null, 0, 0, 0, null);
				}
				else
				{
					strOut = wsVelrilixIntegration.GetData(entityName, 0, 0, 0);
				}

				var dsData = Helper.ReturnDsFromString(strOut);
				// When ReturnDsFromString gives null, the raw reply text becomes the message shown
				// by the catch below.
				if (dsData == null)
				{
					throw new Exception(strOut);
				}

				// Spaces are stripped because the XPath step is an element name, e.g. "Host
				// Resolution" becomes /FieldStatus/HostResolution/Field. AcceptChanges after the
				// transform keeps those rewritten values from showing as Modified rows in
				// Synchronise.
				var dateOnlyFields = Helper.GetDateOnlyFields(xmlFieldStatus, $"/FieldStatus/{SheetName.Replace(" ", string.Empty)}/Field");
				Helper.TransformDateTimeFieldsInDataSet(dsData, dateOnlyFields);
				dsData.AcceptChanges();

				// Above 2000 rows the user may choose to filter; Yes reloads through the filter
				// form and returns, so this call binds nothing.
				if (dsData.Tables[0].Rows.Count > 2000)
				{
					if (MessageBox.Show($"There are {dsData.Tables[0].Rows.Count} rows that have been returned. Would you like to set a filter and reload the data to minimize the results? \n\n If you click 'No' the current data will be loaded which could take several minutes.",
						"Large Dataset Returned", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						GetFilterAndReloadData(sti, SheetName, DisableNewRow, DisableDeleteRow);
						return;
					}
					// Briefly re-enabling screen updating lets Excel redraw once after the dialog
					// before updates are suspended again for the load.
					Globals.ThisWorkbook.Application.ScreenUpdating = true;
					Globals.ThisWorkbook.Application.ScreenUpdating = false;
				}

				frmLoadLogo = new Shared.Forms.frmDataLoadLogo();
				frmLoadLogo.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);

				// Source must be set first: GetLookUpData copies tables from it and LoadSheet
				// binds its first table.
				sti.Source = dsData;

				GetLookUpData(sti);

				sti.MonitorColumns = GetMonitorColumns(SheetName);

				// Removing before adding keeps a single subscription when the same item is loaded
				// again.
				sti.SourceColumnChanged -= (sti_SourceColumnChanged);
				sti.SourceColumnChanged += (sti_SourceColumnChanged);
				// Old error marks are cleared before the binding replaces the rows they point at.
				ClearErrors();

				LoadSheet(sti, DisableNewRow, DisableDeleteRow);

				// Assigned only after LoadSheet succeeds, so a failed load leaves the previous
				// item in place.
				sheetTrackerItem = sti;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error loading data", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Globals.ThisWorkbook.Application.ScreenUpdating = true;
				frmLoadLogo?.CloseModal();
			}
		}

		/// <summary>
		/// Shows the filter form with its button reading "Reload"; a Yes result calls LoadData
		/// again with the item's new criteria, which may prompt again if the result is still above
		/// 2000 rows.
		/// </summary>
		private void GetFilterAndReloadData(SheetTrackerItem sti, string sheetName, bool disableNewRow, bool disableDeleteRow)
		{
			if (sti == null) return;
			Globals.ThisWorkbook.Application.ScreenUpdating = true;
			Globals.ThisWorkbook.Application.ScreenUpdating = false;
			var frmFilter = new Shared.Forms.frmFilter(Globals.ThisWorkbook.Credentials, sti, ApplicationId.Discovery) { ApplyText = "Reload" };
			var result = frmFilter.ShowDialog();
			frmFilter.ApplyText = "Apply";
			frmFilter.Dispose();
			Globals.ThisWorkbook.Application.ScreenUpdating = true;
			Globals.ThisWorkbook.Application.ScreenUpdating = false;
			if (result == DialogResult.Yes)
			{
				LoadData(sheetName, disableNewRow, disableDeleteRow);
			}
		}

		/// <summary>
		/// Reads the embedded FieldStatus.xml afresh on each call; a missing resource shows a
		/// message and gives null, which callers pass on to GetDateOnlyFields.
		/// </summary>
		public static XmlDocument GetXmlDocFieldStatus()
		{
			XmlDocument xmlFieldStatus;
			using (Stream xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Discovery.Config.FieldStatus.xml"))
			{
				if (xmlStream == null)
				{
					MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
				xmlFieldStatus = new XmlDocument();
				xmlFieldStatus.Load(xmlStream);
			}
			return xmlFieldStatus;
		}

		/// <summary>
		/// Sends the sheet's pending changes row by row; the row index captured for each call is
		/// what ReportErrors later matches to place error comments. An exception stops the
		/// remaining rows and shows one message; the progress form closes in every case.
		/// </summary>
		public void Synchronise(string SheetName)
		{
			Shared.Forms.frmDataLoadLogo frmLoadLogo = null;
			try
			{
				frmLoadLogo = new Shared.Forms.frmDataLoadLogo { LabelText = "Synchronizing data..." };
				frmLoadLogo.ShowModal(Globals.ThisWorkbook.ActionsPane.Controls);


				var sti = sheetTracker.FindSheetTrackerItem(SheetName);
				// A sheet that was never loaded has nothing to send; the finally block still
				// closes the progress form.
				if (sti == null) return;



				var dsErrors = new DataSet();


				// Deleted rows stay in the Rows collection until accepted, so IndexOf still finds
				// their position.
				var dtTrackersToDelete = sti.Source.Tables[0].Select(null, null, DataViewRowState.Deleted);

				foreach (DataRow dr in dtTrackersToDelete)
				{
					DeleteDataRow(dr, dsErrors, sti.Source.Tables[0].Rows.IndexOf(dr), SheetName);
				}


				// Only rows whose key in column 0 is above zero are updated; rows still holding
				// the key 0 given to new rows are left out.
				var dtTrackersToUpdate = sti.Source.Tables[0].Select(null, null, DataViewRowState.ModifiedCurrent).Where(dr => (int)dr[0] > 0);
				foreach (var dr in dtTrackersToUpdate)
				{
					// DBNull cells get a type default before sending: strings become empty, Byte,
					// Int16, Int32, Int64 and Decimal become 0, Boolean false and Double 0.0. For
					// example a null Int32 column is sent as 0, while a DateTime column stays
					// DBNull.
					foreach (DataColumn dc in dr.Table.Columns)
					{
						var dcType = dc.DataType;
						if (dr[dc.ColumnName] != DBNull.Value) continue;

						switch (dcType.FullName)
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
								Helper.WriteDatarowValue(dr, dc.ColumnName, 0.0d);
								break;
						}
					}
					UpdateDataRow(dr, dsErrors, sti.Source.Tables[0].Rows.IndexOf(dr), SheetName);
				}


				// Added rows go last; InsertDataRow resets their key to "0" before sending.
				var dtTrackersInsert = sti.Source.Tables[0].Select(null, null, DataViewRowState.Added);
				foreach (var dr in dtTrackersInsert)
				{
					InsertDataRow(dr, dsErrors, sti.Source.Tables[0].Rows.IndexOf(dr), SheetName);
				}

				// Called even when no errors came back, so old marks are cleared and the sheet is
				// reformatted after every save.
				ReportErrors(sti, dsErrors);
			}
			catch (Exception ex)
			{
				MessageBox.Show($"There has been an error saving data.\n\nReason: {ex.Message}", "Error synchronizing changes", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				frmLoadLogo?.CloseModal();
			}
		}

		/// <summary>
		/// The sheet name is passed to the service unchanged.
		/// </summary>
		public string GetFilterFields(string SheetName)
		{
			var wsVelrilixIntegration = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);

			return wsVelrilixIntegration.GetFilterFields(SheetName);
		}

		/// <summary>
		/// Unlike LoadData, this match on Alias is exact and case-sensitive, and the first match
		/// wins. It returns null when AvailableSheets is missing or nothing matches, and bool.Parse
		/// throws unless FilterByLocation reads as true or false.
		/// </summary>
		public SheetTrackerItem CreateSheetTrackerItem(string SheetName, DataSet Source)
		{
			if (AvailableSheets == null || !AvailableSheets.Tables.Contains("Sheet")) return null;
			return AvailableSheets.Tables["Sheet"].Rows.Cast<DataRow>().
				Where(dr => dr["Alias"].ToString() == SheetName).
				Select(dr => new SheetTrackerItem()
				{
					EntityName = dr["Name"].ToString(),
					SheetName = dr["Alias"].ToString(),
					FilterByLocation = bool.Parse(dr["FilterByLocation"].ToString()),
					GroupName = "Discovery",
					ContainsImage = false,
					Source = Source
				}).FirstOrDefault();
		}

		public void UpdateActiveSheetCell(int Row, int Column)
		{
			ActiveRow = Row;
			ActiveColumn = Column;
		}

		/// <summary>
		/// Returns the reply's first table, or null when the reply holds no tables.
		/// </summary>
		public DataTable GetAssetListByType(int TypeID, string LocationName)
		{
			var wsVelrilixIntegration = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);

			var dsAsset = Helper.ReturnDsFromString(wsVelrilixIntegration.GetAssetListByType(TypeID, LocationName));

			if (dsAsset.Tables.Count <= 0) return null;
			return dsAsset.Tables[0];
		}

		/// <summary>
		/// The reply replaces the empty DataSet; service exceptions propagate to LoadStartUpData,
		/// which decides whether to retry.
		/// </summary>
		public void GetAvailableDiscoverySheets()
		{
			AvailableSheets = new DataSet();
			var wsVelrilixIntegration = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);
			AvailableSheets = Helper.ReturnDsFromString(wsVelrilixIntegration.GetAvailableDiscoverySheets());
		}

		private void Sheet_SelectionChanged(Range target)
		{
			// The item is found through the workbook's DataManagerController by the active sheet's
			// name; sheets without loaded data are ignored.
			var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
			var sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(ws.Name);
			if (sti == null || sti.Source == null) return;
			if (((Microsoft.Office.Tools.Excel.ListObject)sti.BindingWorksheet.Controls["ListDynamic"]).ListRows.Count == 0 &&
				sti.Source.Tables[0].Rows.Count == 1)
			{
				Range[] activeTargetRange = { target.Cells[0, 1000] };

				activeTargetRange[0].Value2 = activeTargetRange[0].Value2;
			}

			// The sheet's lookup shows the selected row's values
			if (Globals.ThisWorkbook.ActionsPane.Controls.Find("ucLookUp", true).FirstOrDefault() is ucLookUp lookUp)
				lookUp.SetLookUpText(sti);
		}

		/// <summary>
		/// Sends one added row. The key column is lifted from ReadOnly just long enough to write
		/// "0", since FormatSheet may have made it read-only. The reply's RowDetails names the key
		/// column and carries the new ID, which is written into the row. An ID of 0 leaves the row
		/// Added, so the next Synchronise sends it again. A null reply returns false and records no
		/// error.
		/// </summary>
		private static bool InsertDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string sheetName)
		{
			var s = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);
			dr.Table.Columns[0].ReadOnly = false;
			dr[0] = "0";
			dr.Table.Columns[0].ReadOnly = true;

			Trace.WriteLine($"\r\nInserting data via web service:{DateTime.Now.ToLongTimeString()}");

			var xmlFieldStatus = GetXmlDocFieldStatus();
			var dateOnlyFields = Helper.GetDateOnlyFields(xmlFieldStatus, $"/FieldStatus/{sheetName.Replace(" ", string.Empty)}/Field");
			var drXml = Helper.WriteDataRowXML(dr, dateOnlyFields);

			Trace.WriteLine(drXml);

			var strRet = s.InsertData(drXml);

			Helper.WriteResponseTraceOutput(strRet);

			var dsResponse = Helper.ReturnDsFromString(strRet);
			if (dsResponse == null) return false;

			if (!dsResponse.Tables.Contains("RowDetails")) return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);

			int ID;
			// A non-numeric ID leaves ID at 0, which takes the unaccepted path below.
			int.TryParse(dsResponse.Tables["RowDetails"].Rows[0]["ID"].ToString(), out ID);
			Helper.WriteDatarowValue(dr, dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString(), ID);

			if (ID == 0) return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);
			dr.AcceptChanges();

			return ProcessResponseErrors(dsErrors, RowIndex, dsResponse);
		}

		/// <summary>
		/// Stamps every ErrorItem row with the sheet row index so ReportErrors can find the cell.
		/// The first error creates an empty clone of the table in dsErrors, and Merge then appends
		/// the rows. Returns true only when the reply has no ErrorItem table.
		/// </summary>
		private static bool ProcessResponseErrors(DataSet dsErrors, int RowIndex, DataSet dsResponse)
		{
			if (!dsResponse.Tables.Contains("ErrorItem")) return true;
			for (var i = 0; i < dsResponse.Tables["ErrorItem"].Rows.Count; i++)
			{
				dsResponse.Tables["ErrorItem"].Rows[i]["RowIndex"] = RowIndex;
			}
			if (dsErrors.Tables.Count == 0)
			{
				dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone());
			}
			dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
			return false;
		}

		/// <summary>
		/// Asks the service on every call whether concurrency is on. If so, it sends a diffgram
		/// carrying original and current values; otherwise it sends plain row XML. The returned ID
		/// is written into the named column with ReadOnly lifted briefly. A non-zero ID accepts the
		/// row and gives true. int.Parse throws on a non-numeric ID, which ends the whole
		/// Synchronise.
		/// </summary>
		private static bool UpdateDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string sheetName)
		{
			var retVal = false;
			var s = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);

			var concurrencyInfo = GetConcurrencyInfo(s);
			Trace.WriteLine($"\r\nUpdating data via web service:{DateTime.Now.ToLongTimeString()}");

			var xmlFieldStatus = GetXmlDocFieldStatus();
			var dateOnlyFields = Helper.GetDateOnlyFields(xmlFieldStatus, $"/FieldStatus/{sheetName.Replace(" ", string.Empty)}/Field");
			var drXml = concurrencyInfo ? Helper.WriteDiffGram(dr, dateOnlyFields) : Helper.WriteDataRowXML(dr, dateOnlyFields);
			Trace.WriteLine(drXml);

			var strRet = s.UpdateData(drXml);
			Helper.WriteResponseTraceOutput(strRet);
			var dsResponse = Helper.ReturnDsFromString(strRet);
			if (dsResponse == null) return retVal;
			if (dsResponse.Tables.Contains("RowDetails"))
			{
				var blnReadOnly = false;
				if (dr.Table.Columns[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()].ReadOnly)
				{
					dr.Table.Columns[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()].ReadOnly = false;
					blnReadOnly = true;
				}
				
				dr[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()] =
					dsResponse.Tables["RowDetails"].Rows[0]["ID"];

				if (blnReadOnly)
				{
					dr.Table.Columns[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()].ReadOnly = true;
				}
				if (int.Parse(dsResponse.Tables["RowDetails"].Rows[0]["ID"].ToString()) != 0)
				{
					dr.AcceptChanges();
					retVal = true;
				}
			}
			// Errors are merged as in ProcessResponseErrors, but the result stays true when the
			// row was accepted and errors also came back.
			if (!dsResponse.Tables.Contains("ErrorItem")) return retVal;
			for (var i = 0; i < dsResponse.Tables["ErrorItem"].Rows.Count; i++)
			{
				dsResponse.Tables["ErrorItem"].Rows[i]["RowIndex"] = RowIndex;
			}
			if (dsErrors.Tables.Count == 0)
			{
				dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone());
			}
			dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
			return retVal;
		}

		/// <summary>
		/// A deleted row cannot be read in its Current version, so its Original values are copied
		/// into a new detached row that is serialised and sent. On a non-zero ID, AcceptChanges on
		/// the deleted row removes it from the table for good; errors still use the index taken
		/// before that removal.
		/// </summary>
		private static bool DeleteDataRow(DataRow dr, DataSet dsErrors, int RowIndex, string sheetName)
		{
			var retVal = false;
			var dr2 = dr.Table.NewRow();
			for (var i = 0; i < dr.Table.Columns.Count; i++)
			{
				dr2[i] = dr[i, DataRowVersion.Original];
			}
			var s = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);

			var concurrencyInfo = GetConcurrencyInfo(s);
			Trace.WriteLine($"\r\nDeleting data via web service:{DateTime.Now.ToLongTimeString()}");

			var xmlFieldStatus = GetXmlDocFieldStatus();
			var dateOnlyFields = Helper.GetDateOnlyFields(xmlFieldStatus, $"/FieldStatus/{sheetName.Replace(" ", string.Empty)}/Field");
			var drXml = concurrencyInfo ? Helper.WriteDiffGram(dr2, dateOnlyFields) : Helper.WriteDataRowXML(dr2, dateOnlyFields);

			Trace.WriteLine(drXml);

			var strRet = s.DeleteData(drXml);
			Helper.WriteResponseTraceOutput(strRet);
			var dsResponse = Helper.ReturnDsFromString(strRet);
			if (dsResponse == null) return retVal;
			if (dsResponse.Tables.Contains("RowDetails"))
			{
				dr2[dsResponse.Tables["RowDetails"].Rows[0]["ColumnName"].ToString()] =
					dsResponse.Tables["RowDetails"].Rows[0]["ID"];
				if (int.Parse(dsResponse.Tables["RowDetails"].Rows[0]["ID"].ToString()) != 0)
				{
					dr.AcceptChanges();
					retVal = true;
				}
			}
			if (!dsResponse.Tables.Contains("ErrorItem")) return retVal;
			for (var i = 0; i < dsResponse.Tables["ErrorItem"].Rows.Count; i++)
			{
				dsResponse.Tables["ErrorItem"].Rows[i]["RowIndex"] = RowIndex;
			}
			if (dsErrors.Tables.Count == 0)
			{
				dsErrors.Tables.Add(dsResponse.Tables["ErrorItem"].Clone());
			}
			dsErrors.Tables["ErrorItem"].Merge(dsResponse.Tables["ErrorItem"]);
			return retVal;
		}

		/// <summary>
		/// Makes a service call each time and reads the Concurrency flag from the first row of the
		/// first table; bool.Parse throws on any other text.
		/// </summary>
		private static bool GetConcurrencyInfo(Shared.VelrilixIntegrationService.Service webService)
		{
			var strOut = webService.GetVersionInfo();
			var ds = Helper.ReturnDsFromString(strOut);
			return bool.Parse(ds.Tables[0].Rows[0]["Concurrency"].ToString());
		}

		/// <summary>
		/// Converts a one-based column number to Excel letters in bijective base 26: 28 gives rem 1
		/// ('B') and then 1, which gives rem 0 ('A'), so "AB"; 26 gives "Z". Zero or a negative
		/// number gives an empty string.
		/// </summary>
		private static string ColumnLetter(int columnNumber)
		{
			var name = string.Empty;
			while (columnNumber > 0)
			{
				var rem = (columnNumber - 1) % 26;
				name = Convert.ToChar(65 + rem) + name;
				columnNumber = (columnNumber - 1) / 26;
			}
			return name;
		}

		/// <summary>
		/// Draws merged group bands in row 1 above the list header in row 2, greys the read-only
		/// columns and marks their DataColumns ReadOnly, so later writes to them must lift the flag
		/// first.
		/// </summary>
		internal static void FormatSheet(SheetTrackerItem sti)
		{
			var wrkSpace = sti.BindingWorksheet;

			var xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Discovery.Config.FieldStatus.xml");
			if (xmlStream == null)
			{
				MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			var xFieldStatus = new XPathDocument(xmlStream);
			xmlStream.Close();
			var xNav = xFieldStatus.CreateNavigator();
			var ns = new XmlNamespaceManager(xNav.NameTable);
			var headerList = new ArrayList();

			foreach (DataColumn dc in sti.Source.Tables[0].Columns)
			{
				var hc = new HeaderControl { ColumnName = dc.ColumnName, ColumnIndex = dc.Ordinal };
				// The Field list is selected again for each column and the first Field whose Name
				// equals the column is used. A missing attribute reads as an empty string, so an
				// empty ReadOnly leaves the column editable, while other non-boolean text makes
				// bool.Parse throw.
				var iter = xNav.Select($"/FieldStatus/{sti.SheetName.Replace(" ", string.Empty)}/Field");
				if (iter.Count > 0)
				{
					while (iter.MoveNext())
					{
						if (iter.Current.GetAttribute("Name", ns.DefaultNamespace) != dc.ColumnName) continue;
						hc.GroupName = iter.Current.GetAttribute("Grouping", ns.DefaultNamespace);
						var attrRdOnly = iter.Current.GetAttribute("ReadOnly", ns.DefaultNamespace);
						if (attrRdOnly == string.Empty) break;
						hc.ReadOnly = bool.Parse(attrRdOnly);
						break;
					}
				}
				headerList.Add(hc);
			}
			// scell is the start of the current band and groupLabel its label. When column ordinal
			// k starts a new group, ColumnLetter(k) is the sheet letter of ordinal k-1, so the
			// finished band ends there. For example, groups "", "Asset", "Asset", "Status" at
			// ordinals 0 to 3 give A1:A1 labelled "" at ordinal 1, then B1:C1 labelled "Asset" at
			// ordinal 3, with scell moving to D1.
			var scell = "A1";
			var groupLabel = string.Empty;
			var sheetColumnNumber = 1;

			foreach (HeaderControl hc in headerList)
			{
				if (groupLabel != hc.GroupName)
				{
					var ecell = $"{ColumnLetter(hc.ColumnIndex)}1";
					wrkSpace.Range[scell].Value2 = groupLabel;
					wrkSpace.Range[scell, ecell].Merge(false);
					wrkSpace.Range[scell, ecell].Interior.ColorIndex = 30;
					wrkSpace.Range[scell, ecell].Font.ColorIndex = 2;
					wrkSpace.Range[scell, ecell].Font.Bold = true;
					wrkSpace.Range[scell].HorizontalAlignment = XlHAlign.xlHAlignCenter;
					wrkSpace.Range[scell, ecell].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic);
					wrkSpace.Range[scell, ecell].Borders.ColorIndex = 2;
					var i = hc.ColumnIndex; groupLabel = hc.GroupName;
					scell = $"{ColumnLetter(i + 1)}1";
				}

				// sheetColumnNumber starts at 1, so this fires at the second-to-last column and
				// closes the open band through the last column. With 5 columns it runs at ordinal
				// 3 and ecell is ColumnLetter(5), giving "E1".
				if (sheetColumnNumber == headerList.Count - 1)
				{
					var ecell = $"{ColumnLetter(hc.ColumnIndex + 2)}1";
					wrkSpace.Range[scell].Value2 = groupLabel;
					wrkSpace.Range[scell, ecell].Merge(false);
					wrkSpace.Range[scell, ecell].Interior.ColorIndex = 30;
					wrkSpace.Range[scell, ecell].Font.ColorIndex = 2;
					wrkSpace.Range[scell, ecell].Font.Bold = true;
					wrkSpace.Range[scell].HorizontalAlignment = XlHAlign.xlHAlignCenter;
					wrkSpace.Range[scell, ecell].BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic);
					wrkSpace.Range[scell, ecell].Borders.ColorIndex = 2;
				}
				// A read-only column gets fill colour 15 on its list column.
				if (hc.ReadOnly)
				{
					sti.Source.Tables[0].Columns[hc.ColumnName].ReadOnly = true;
					sti.BindingWorksheet.ListObjects[1].ListColumns[hc.ColumnName].Range.Interior.ColorIndex = 15;
				}
				sheetColumnNumber++;
			}

			sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Interior.ColorIndex = 49;
			sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Font.ColorIndex = 2;
			sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Font.Bold = true;
			sti.BindingWorksheet.ListObjects[1].HeaderRowRange.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic);
			sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Borders.ColorIndex = 2;
			//hide the rowID column
			sti.BindingWorksheet.Range["A1", "A1"].EntireColumn.Hidden = true;
		}

		/// <summary>
		/// Returns the first table of the service's location reply.
		/// </summary>
		public DataTable GetLocations()
		{
			var s = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);

			var dsLocations = Helper.ReturnDsFromString(s.GetLocations());

			return (dsLocations.Tables[0]);
		}

		/// <summary>
		/// Operational statuses come through the generic GetData call with the entity name
		/// "AssetOperationalStatus".
		/// </summary>
		public DataTable GetAssetOperationalStatuses()
		{
			var s = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);

			var dsDevOpsStatuses = Helper.ReturnDsFromString(s.GetData("AssetOperationalStatus", 0, 0, 0));

			return dsDevOpsStatuses.Tables[0];
		}

		/// <summary>
		/// Builds one table per distinct LookupName among the sheet's Fields that have no
		/// CascadeParent. A table already in Source is copied, and a lookup flagged
		/// useFilterLocation is fetched from the service. IncludeEmptyLookup="true" inserts a blank
		/// row at index 0. With no Field elements the result is an empty DataSet; when fields
		/// produce no tables, or any step throws, it is null.
		/// </summary>
		private static void GetLookUpData(SheetTrackerItem sti)
		{
			var dsLookUp = new DataSet();
			
			var xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Discovery.Config.FieldStatus.xml");
			if (xmlStream == null)
			{
				MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			var xFieldStatus = new XPathDocument(xmlStream);
			xmlStream.Close();
			var xNav = xFieldStatus.CreateNavigator();
			var ns = new XmlNamespaceManager(xNav.NameTable);
			var iter = xNav.Select($"/FieldStatus/{sti.SheetName.Replace(" ", string.Empty)}/Field");


			try
			{
				if (iter.Count <= 0)
				{
					sti.LookUpDataSource = dsLookUp;
					return;
				}
				var wsVelrilixIntegration = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);
				while (iter.MoveNext())
				{
					var lookupName = iter.Current.GetAttribute("LookupName", ns.DefaultNamespace);
					var cascadeParent = iter.Current.GetAttribute("CascadeParent", ns.DefaultNamespace);
					if (string.IsNullOrEmpty(lookupName) || !string.IsNullOrEmpty(cascadeParent)) continue;

					var entityName = iter.Current.GetAttribute("LookupName", ns.DefaultNamespace);

					if (dsLookUp.Tables.Contains(entityName))
					{
						continue;
					}
					if (sti.Source.Tables.Contains(entityName))
					{
						dsLookUp.Tables.Add(sti.Source.Tables[entityName].Copy());
					}

					if (UseFilterLocation(lookupName, xNav, ns))
					{
						var strFilterCriteria = GetFiltersForLookUp(sti, lookupName, xNav, ns);
						DataSet dsData;
						// A sheet with a filter sends its location plus any criteria mapped by
						// GetFiltersForLookUp; with an empty mapping the criteria argument is
						// null, and an unfiltered sheet fetches everything.
						if (sti.FilterCriteria != null)
						{
							var location = string.IsNullOrWhiteSpace(sti.UniqueFilterLocation) ? sti.FilterLocation : sti.UniqueFilterLocation;
							dsData = Helper.ReturnDsFromString(!string.IsNullOrEmpty(strFilterCriteria) 
								? wsVelrilixIntegration.GetDataByFilter(entityName, location, strFilterCriteria, null, 0, 0, 0, null) 
								: wsVelrilixIntegration.GetDataByFilter(entityName, location, null, null, 0, 0, 0, null));
						}
						else
						{
							dsData = Helper.ReturnDsFromString(wsVelrilixIntegration.GetData(entityName, 0, 0, 0));
						}

						var dt = dsData.Tables[0].Copy();
						dsLookUp.Tables.Add(dt);
					}

					bool includeEmptyLookup;
					if(!bool.TryParse(iter.Current.GetAttribute("IncludeEmptyLookup", ns.DefaultNamespace), out includeEmptyLookup)) continue;
					if(!includeEmptyLookup) continue;
					dsLookUp.Tables[entityName].Rows.InsertAt(dsLookUp.Tables[entityName].NewRow(), 0);
				}
			}
			catch
			{
				sti.LookUpDataSource = null;
				return;
			}

			sti.LookUpDataSource = dsLookUp.Tables.Count > 0 ? dsLookUp : null;
		}

		/// <summary>
		/// True only when /FieldStatus/LookupFilters/&lt;name&gt; exists and its useFilterLocation
		/// attribute parses as true; a missing element, a missing attribute or unparsable text
		/// gives false.
		/// </summary>
		private static bool UseFilterLocation(string lookupName, XPathNavigator xpNav, XmlNamespaceManager ns)
		{
			var retVal = false;
			var tableCriteria = xpNav.SelectSingleNode($"/FieldStatus/LookupFilters/{lookupName.Replace(" ", string.Empty)}");
			if (tableCriteria == null) return false;
			if (tableCriteria.HasAttributes)
			{
				if (!string.IsNullOrEmpty(tableCriteria.GetAttribute("useFilterLocation", ns.DefaultNamespace)))
				{
					bool.TryParse(tableCriteria.GetAttribute("useFilterLocation", ns.DefaultNamespace), out retVal);
				}
			}
			return retVal;
		}


		/// <summary>
		/// Renames the sheet filter's criteria to the lookup's own field names. With a Field whose
		/// Name is "SiteName" and FilterName is "Name", a sheet filter of
		/// &lt;Filter&gt;&lt;SiteName&gt;X&lt;/SiteName&gt;&lt;/Filter&gt; becomes
		/// &lt;Filter&gt;&lt;Name&gt;X&lt;/Name&gt;&lt;/Filter&gt;. Element names go through
		/// XmlConvert.DecodeName and EncodeName so names with spaces survive. A repeated Name keeps
		/// its last FilterName. The result is empty when there is no filter, no mapping or no
		/// match.
		/// </summary>
		private static string GetFiltersForLookUp(SheetTrackerItem sti, string lookupName, XPathNavigator xpNav, XmlNamespaceManager ns)
		{
			if (sti.FilterCriteria == null) return string.Empty;

			var fieldCriteria = new Dictionary<string, string>();
			var iter = xpNav.Select($"/FieldStatus/LookupFilters/{lookupName.Replace(" ", string.Empty)}/Field");
			if (iter.Count <= 0) return string.Empty;
			while (iter.MoveNext())
			{
				fieldCriteria[iter.Current.GetAttribute("Name", ns.DefaultNamespace)] =
					iter.Current.GetAttribute("FilterName", ns.DefaultNamespace);
			}
			var Criteria = sti.FilterCriteria.CreateNavigator().Select("/Filter/*");
			var LookUpCriteria = new Dictionary<string, string>();

			while (Criteria.MoveNext())
			{
				var filterColumn = XmlConvert.DecodeName(Criteria.Current.Name);
				var filterVal = Criteria.Current.Value;

				if (fieldCriteria.ContainsKey(filterColumn))
				{
					var originalLookupFilterName = fieldCriteria[filterColumn];
					LookUpCriteria[originalLookupFilterName] = filterVal;
				}
			}

			if(LookUpCriteria.Count <= 0) return string.Empty;

			var xmldoc = new XmlDocument();

			var xDecl = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
			xmldoc.AppendChild(xDecl);

			var elemRoot = xmldoc.CreateElement("Filter");
			xmldoc.AppendChild(elemRoot);

			foreach (string key in LookUpCriteria.Keys)
			{
				var pNode = xmldoc.CreateNode(XmlNodeType.Element, XmlConvert.EncodeName(key), xmldoc.NamespaceURI);
				pNode.InnerText = LookUpCriteria[key];
				elemRoot.AppendChild(pNode);
			}

			return xmldoc.OuterXml;
		}

		/// <summary>
		/// Returns null when the resource is missing or no Field is monitored; a MonitorColumn
		/// value that is not true or false makes bool.Parse throw, which LoadData reports.
		/// </summary>
		private static ArrayList GetMonitorColumns(string SheetName)
		{
			var monitorColumns = new ArrayList();
			var xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Discovery.Config.FieldStatus.xml");
			if (xmlStream == null)
			{
				MessageBox.Show("There was a problem retrieving the Field Status file.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			var xFieldStatus = new XPathDocument(xmlStream);
			xmlStream.Close();
			var xNav = xFieldStatus.CreateNavigator();
			var ns = new XmlNamespaceManager(xNav.NameTable);
			var iter = xNav.Select($"/FieldStatus/{SheetName.Replace(" ", string.Empty)}/Field");
			if (iter.Count > 0)
			{
				while (iter.MoveNext())
				{
					var monitorColumn = iter.Current.GetAttribute("MonitorColumn", ns.DefaultNamespace);

                    if (string.IsNullOrEmpty(monitorColumn) || !bool.Parse(monitorColumn)) continue;
                    
                    var column = new ColumnMonitorInfo
                    {
						ColumnName = iter.Current.GetAttribute("Name", ns.DefaultNamespace),
						WebMethodName = iter.Current.GetAttribute("WebMethod", ns.DefaultNamespace),
						Parameters = new ArrayList()
					};

					// The cascade parent is listed before the column itself.
					if (iter.Current.GetAttribute("CascadeParent", ns.DefaultNamespace).Length > 0)
					{
						column.Parameters.Add(iter.Current.GetAttribute("CascadeParent", ns.DefaultNamespace));
					}

					column.Parameters.Add(iter.Current.GetAttribute("Name", ns.DefaultNamespace));

					monitorColumns.Add(column);
				}
			}
			return monitorColumns.Count > 0 ? monitorColumns : null;
		}

		/// <summary>
		/// Clears old marks and reformats the sheet on every call, then returns early when nothing
		/// failed. For each error row it scans the source rows for the one whose index equals the
		/// stamped RowIndex. Data starts in row 3 below the group band and the header, so row j and
		/// column ordinal c map to cell (j + 3, c + 1); RowIndex 0 in ordinal 2 is C3. A cell that
		/// already has a comment is skipped, so each cell shows one message.
		/// </summary>
		private void ReportErrors(SheetTrackerItem sti, DataSet dsErrors)
		{
			ClearErrors();
			FormatSheet(sti);
			if (dsErrors.Tables.Count <= 0) return;
			var lstErrors = (ListBox)Globals.ThisWorkbook.ActionsPane.Controls.Find("lstErrors", true)[0];
			for (var i = 0; i < dsErrors.Tables[0].Rows.Count; i++)
			{
				for (var j = 0; j < sti.Source.Tables[0].Rows.Count; j++)
				{
					if (sti.Source.Tables[0].Rows[j].RowState == DataRowState.Deleted)
					{
						// Any still-deleted row met during the scan is restored and the list is
						// rebound to a view of current rows.
						sti.Source.Tables[0].Rows[j].RejectChanges();
						var dataView = new DataView
						{
							Table = sti.Source.Tables[0],
							RowStateFilter = DataViewRowState.ModifiedOriginal,
							Sort = sti.Source.Tables[0].Columns[0].ColumnName
						};
						dataView.RowStateFilter = DataViewRowState.CurrentRows;
						dataView.Sort = string.Empty;
						((Microsoft.Office.Tools.Excel.ListObject)sti.BindingWorksheet.Controls["ListDynamic"]).DataSource = dataView;
					}
					if (sti.Source.Tables[0].Rows.IndexOf(sti.Source.Tables[0].Rows[j]).ToString(CultureInfo.InvariantCulture) !=
							dsErrors.Tables[0].Rows[i]["RowIndex"].ToString()) continue;

					Range[] rngError = { sti.BindingWorksheet.Cells[j + 3, (sti.Source.Tables[0].Columns.IndexOf(dsErrors.Tables[0].Rows[i]["Column"].ToString()) + 1)] };
					if (rngError[0].Comment != null) continue;
					rngError[0].Interior.ColorIndex = 3;
					rngError[0].AddComment(dsErrors.Tables[0].Rows[i]["Description"]);
					rngError[0].Comment.Shape.AutoShapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRoundedRectangle;
					arlErrorCells.Add(rngError[0]);
					var cellref = rngError[0].get_AddressLocal();
					lstErrors.Items.Add($"{dsErrors.Tables[0].Rows[i]["Description"]} (Worksheet = {rngError[0].Worksheet.Name}, Cell = {cellref.Replace("$", string.Empty)})");
					break;
				}
			}
			// The error list's container is shown only when errors exist, since the method returns
			// earlier otherwise.
			lstErrors.Parent.Visible = true;
		}

		/// <summary>
		/// A failure on one cell is ignored so the others are still reset. The finally block always
		/// empties the list and tells the first actions pane control to clear its errors when it
		/// implements IActionPaneControl.
		/// </summary>
		private void ClearErrors()
		{
			try
			{
				foreach (var rngError in arlErrorCells)
				{
					try
					{
						rngError.Interior.ColorIndex = 0;
						rngError.Comment?.Delete();
					}
					catch
					{
						// suppress
					}
				}
			}
			catch
			{
				// suppress
			}
			finally
			{
				arlErrorCells.Clear();
				if (Globals.ThisWorkbook.ActionsPane.Controls.Count > 0)
				{
					if (Globals.ThisWorkbook.ActionsPane.Controls[0] is IActionPaneControl)
						((IActionPaneControl)Globals.ThisWorkbook.ActionsPane.Controls[0]).ClearErrors();
				}
			}
		}

		/// <summary>
		/// Leaving the list disables the lookup control when the first actions pane control holds
		/// one named "ucLookUp"; entering it enables the control again.
		/// </summary>
		private void ListDynamic_Deselected(Range target)
		{
			if (Globals.ThisWorkbook.ActionsPane.Controls[0].Controls.ContainsKey("ucLookUp"))
			{
				((ucLookUp)Globals.ThisWorkbook.ActionsPane.Controls[0].Controls["ucLookUp"]).DisableLookup();
			}
		}

		private void ListDynamic_Selected(Range target)
		{
			if (Globals.ThisWorkbook.ActionsPane.Controls[0].Controls.ContainsKey("ucLookUp"))
			{
				((ucLookUp)Globals.ThisWorkbook.ActionsPane.Controls[0].Controls["ucLookUp"]).EnableLookUp();
			}
		}

		private void sti_SourceColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			var monitorColumnInfo = sheetTrackerItem.MonitorColumns;
		}

		/// <summary>
		/// The list object raises this when it restores data because the bound view forbids adding
		/// or deleting rows (see LoadSheet); only changes made by the user produce a message.
		/// </summary>
		private void ListDynamic_OriginalDataRestored(object sender, Microsoft.Office.Tools.Excel.OriginalDataRestoredEventArgs e)
		{
			string msg = null;

			if (e.ChangeType == Microsoft.Office.Tools.Excel.ChangeType.RowDeleted
				&& e.ChangeReason == Microsoft.Office.Tools.Excel.ChangeReason.ByUser)
			{
				msg = "This sheet does not allow rows to be deleted.\n\n"
					+ "The original row has been restored.";
			}
			else if (e.ChangeType == Microsoft.Office.Tools.Excel.ChangeType.RowInserted
				&& e.ChangeReason == Microsoft.Office.Tools.Excel.ChangeReason.ByUser)
			{
				msg = "This sheet does not allow rows to be added.\n\n"
					+ "The new row has been removed.";
			}

			if (msg != null)
				MessageBox.Show(msg, "Invalid operation",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Rows added in the sheet start with key 0; InsertDataRow later writes the ID returned by
		/// the service.
		/// </summary>
		private void ListDynamic_BeforeAddDataBoundRow(object sender, Microsoft.Office.Tools.Excel.BeforeAddDataBoundRowEventArgs e)
		{
			((DataRowView)e.Item).Row[0] = 0;
		}

		/// <summary>
		/// Shows the sheet's data on its host item (the tab named after the sheet): binds its "ListDynamic" table at A2
		/// to Source.Tables[0], formats it and activates the sheet.
		/// </summary>
		private void LoadSheet(SheetTrackerItem sti, bool disableNewRow, bool disableDeleteRow)
		{
			// The worksheet is chosen by matching its name to the item's SheetName, skipping null
			// entries; First throws when none matches, and LoadData reports that.
			var sheets = new Microsoft.Office.Tools.Excel.Worksheet[] { Globals.AssetResolution, Globals.AssociatedAssets, Globals.Exclusions, Globals.Aliases,
				Globals.QueueSummary, Globals.HostResolution, Globals.AssociatedHosts, Globals.CollectorStatus };
			var worksheet = sheets.First(ws => ws != null && ws.Name == sti.SheetName);

			Microsoft.Office.Tools.Excel.ListObject listDynamic;
			// The list object and its handlers are created once per worksheet, and later loads
			// rebind the existing object, so handlers are never attached twice.
			if (worksheet.Controls.Contains("ListDynamic"))
			{
				listDynamic = (Microsoft.Office.Tools.Excel.ListObject)worksheet.Controls["ListDynamic"];
			}
			else
			{
				// Placed at A2 so row 1 stays free for FormatSheet's group bands, which puts data
				// in row 3 as ReportErrors expects.
				listDynamic = worksheet.Controls.AddListObject(worksheet.Range["A2", "A2"], "ListDynamic");
				worksheet.SelectionChange += Sheet_SelectionChanged;
				listDynamic.Selected += ListDynamic_Selected;
				listDynamic.Deselected += ListDynamic_Deselected;
				listDynamic.BeforeAddDataBoundRow += ListDynamic_BeforeAddDataBoundRow;
				listDynamic.OriginalDataRestored += ListDynamic_OriginalDataRestored;
			}

			var source = sti.Source.Tables[0];
			// With AllowNew or AllowDelete off, the list object undoes such edits and raises
			// OriginalDataRestored.
			source.DefaultView.AllowNew = !disableNewRow;
			source.DefaultView.AllowDelete = !disableDeleteRow;
			listDynamic.AutoSetDataBoundColumnHeaders = true;
			listDynamic.SetDataBinding(source);
			// BindingWorksheet must be set before FormatSheet, which reads it.
			sti.BindingWorksheet = worksheet;
			sti.BoundListObject = listDynamic;
			FormatSheet(sti);
			worksheet.Activate();
		}

		/// <summary>
		/// Makes at most three attempts, and setting retryCount to 3 stops the loop. A 401 with
		/// retries on prompts for credentials and tries again while fewer than three attempts have
		/// failed and a user name is set or the token status is OK. For example, a 401 on the third
		/// attempt shows the connection message and stops. Without retries a 401 ends silently;
		/// every other error shows a message and stops.
		/// </summary>
		public void LoadStartUpData(bool withRetries = true)
		{
			var retryCount = 0;
			var bOk = false;

			while (retryCount < 3 && !bOk)
			{
				try
				{
					GetAvailableDiscoverySheets();
					bOk = true;
				}
				catch (WebException wex)
				{
					// A WebException without a response means no HTTP reply arrived, so there is
					// no status code to inspect and no retry is made.
					if (wex.Response == null)
					{
						MessageBox.Show($"{wex.Message}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						retryCount = 3;
						continue;
					}
					if (((HttpWebResponse)wex.Response).StatusCode == HttpStatusCode.Unauthorized)
					{
						if (withRetries)
						{
							var tempCredentials = Globals.ThisWorkbook.Credentials;
							Helper.GetUserCredentials(tempCredentials, null);
							retryCount++;
							if (retryCount != 3)
							{
								if (tempCredentials.UserName != null || tempCredentials.JwtStatusCode == HttpStatusCode.OK)
								{
									continue;
								}
							}
							retryCount = 3;
							MessageBox.Show($"{wex.Message}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							retryCount = 3;
						}
					}
					else
					{
						MessageBox.Show($"{wex.Message}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						retryCount = 3;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show($"{ex.Message}\n\nThere was an error connecting to the Web Service. Please check your Web Service settings.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					retryCount = 3;
				}
			}
		}
	}
}
