// Stand-in replacement for the asset-management web service: the operations, working on the in-memory Store.
// Sheet (entity) operations are generic over the data files; the asset pickers read the Asset, Host, AssetType and
// EquipmentItem entities. The operations at the end answer an empty result of their type: the shared library does not call them,
// and the workbooks' entities and typed queries come with each workbook.
using System.Data;
using System.Xml;

namespace CaltaliaService
{
    /// <summary>
    /// Answers the service operations as XML strings written by DataSet.WriteXml with an inline
    /// schema, or as the root element of that XML for the XmlElement variants. Options holds the
    /// settings: Folder locates Sheets.csv for the sheet catalogues, Version, Concurrency and
    /// Imperial feed GetVersionInfo, and Concurrency also decides whether Store.Change compares
    /// before values. Sheet reads and changes pass the entity name to the Store's Query, LookupOf
    /// and Change while holding the store's Sync lock. The asset pickers other than the host one
    /// query the Asset table with a row test, mostly a match of "Asset Type" against a type name
    /// that ignores case and spaces. They return the asset id and "Asset Name" under the picker's
    /// own column names.
    /// </summary>
    public class Options
    {
        public string Auth { get; set; } = "anonymous";
        public bool Concurrency { get; set; } = true;
        public bool Imperial { get; set; }
        public int TokenSeconds { get; set; } = 3600;
        public string Version { get; set; } = "1.0.0.0";
        public string Folder { get; set; } = AppContext.BaseDirectory;
    }

    public partial class Service : IService
    {
        private readonly Store _store;
        private readonly Options _options;

        public Service(Store store, Options options)
        {
            _store = store;
            _options = options;
        }

        // ---------------------------------------------------------------- catalogues and settings

        public string GetAvailableSheets() => Sheets("Data");
        public string GetAvailableNetworkSheets() => Sheets("Network");
        public string GetAvailablePowerSheets() => Sheets("Power");
        public string GetAvailableDiscoverySheets() => Sheets("Discovery");
        public string GetAvailableDataUploadSheets() => Sheets("DataUpload");

        /// <summary>Sheets.csv rows of one catalogue as Group(GroupName) ⊃ Sheet(Name, Alias, ContainsImage, FilterByLocation).</summary>
        private string Sheets(string catalogue)
        {
            var ds = new DataSet("Sheets");
            var group = ds.Tables.Add("Group");
            group.Columns.Add("Group_Id", typeof(int)).ColumnMapping = MappingType.Hidden;
            group.Columns.Add("GroupName", typeof(string));
            var sheet = ds.Tables.Add("Sheet");
            foreach (var name in new[] { "Name", "Alias" }) sheet.Columns.Add(name, typeof(string));
            foreach (var name in new[] { "ContainsImage", "FilterByLocation" }) sheet.Columns.Add(name, typeof(bool));
            sheet.Columns.Add("Group_Id", typeof(int)).ColumnMapping = MappingType.Hidden;
            ds.Relations.Add("Group_Sheet", group.Columns["Group_Id"], sheet.Columns["Group_Id"]).Nested = true;
            foreach (DataRow row in Store.ReadCsv(Path.Combine(_options.Folder, "Sheets.csv")).Rows)
            {
                if (!catalogue.Equals(row["Catalogue"] as string, StringComparison.OrdinalIgnoreCase)) continue;
                var owner = group.Rows.Cast<DataRow>().FirstOrDefault(g => g["GroupName"].Equals(row["GroupName"]))
                            ?? group.Rows.Add(group.Rows.Count, row["GroupName"]);
                sheet.Rows.Add(row["Name"], row["Alias"], row["ContainsImage"], row["FilterByLocation"], owner["Group_Id"]);
            }
            return Xml(ds);
        }

        public string GetVersionInfo()
        {
            var info = new DataTable("VersionInfo");
            foreach (var name in new[] { "AssemblyVersion", "DatabaseVersion", "Concurrency", "Imperial" }) info.Columns.Add(name, typeof(string));
            info.Rows.Add(_options.Version, _options.Version, _options.Concurrency ? "true" : "false", _options.Imperial ? "true" : "false");
            return Xml(info);
        }

        public string GetLocations()
        {
            lock (_store.Sync) return Xml(_store.Table("LocationGroups").Copy());
        }

        /// <summary>The filterable columns of an entity (all but the id): ColumnName, DataType (.NET name), Tag ("Date" = date only).</summary>
        public string GetFilterFields(string SheetName)
        {
            lock (_store.Sync)
            {
                var fields = new DataTable("FilterFields");
                foreach (var name in new[] { "ColumnName", "DataType", "Tag" }) fields.Columns.Add(name, typeof(string));
                foreach (var column in _store.Table(SheetName).Columns.Cast<DataColumn>().Skip(1))
                    fields.Rows.Add(column.ColumnName, column.DataType.FullName, column.ExtendedProperties.ContainsKey("Date") ? "Date" : null);
                return Xml(fields);
            }
        }

        // ---------------------------------------------------------------- sheets

        public string GetData(string SheetName, int? RowCount, int SkipCount, int? LookUpRowCount) =>
            GetDataByFilter(SheetName, null, null, null, RowCount, SkipCount, LookUpRowCount, null);

        public string GetDataWithoutLookups(string SheetName, int? RowCount, int SkipCount) =>
            GetDataByFilterWithoutLookups(SheetName, null, null, null, RowCount, SkipCount, null);

        public string GetDataByLocation(string SheetName, string Location, int? RowCount, int SkipCount) =>
            GetDataByFilterWithoutLookups(SheetName, Location, null, null, RowCount, SkipCount, null);

        public string GetDataByFilterWithoutLookups(string SheetName, string Location, string XmlFilter, string XmlSelect, int? RowCount, int SkipCount, string LocationAlias)
        {
            lock (_store.Sync) return Xml(_store.Query(_store.Table(SheetName), Location, XmlFilter, XmlSelect, RowCount, SkipCount));
        }

        /// <summary>The sheet's rows, then one table per lookup column: named after the entity looked up, its one column named after the sheet column.</summary>
        public string GetDataByFilter(string SheetName, string Location, string XmlFilter, string XmlSelect, int? RowCount, int SkipCount, int? LookUpRowCount, string LocationAlias)
        {
            lock (_store.Sync)
            {
                var sheet = _store.Table(SheetName);
                var ds = new DataSet("NewDataSet");
                ds.Tables.Add(_store.Query(sheet, Location, XmlFilter, XmlSelect, RowCount, SkipCount));
                foreach (var column in sheet.Columns.Cast<DataColumn>().Where(c => c.ExtendedProperties.ContainsKey("Lookup")))
                {
                    var lookup = _store.LookupOf(column);
                    var table = new DataTable(ds.Tables.Contains(lookup.Table.TableName) ? column.ColumnName : lookup.Table.TableName);
                    table.Columns.Add(column.ColumnName, column.DataType);
                    // the asset pickers' rows also carry the asset number (= the asset's id)
                    bool numbered = lookup.Table.TableName == "Asset";
                    if (numbered) table.Columns.Add("AssetNumber", typeof(int));
                    var values = lookup.Table.Rows.Cast<DataRow>().GroupBy(r => r[lookup.Display]).Select(g => g.First());
                    if (LookUpRowCount.GetValueOrDefault() > 0) values = values.Take(LookUpRowCount.Value);
                    foreach (var value in values) table.Rows.Add(numbered ? new[] { value[lookup.Display], value["AssetID"] } : new[] { value[lookup.Display] });
                    ds.Tables.Add(table);
                }
                return Xml(ds);
            }
        }

        /// <summary>
        /// The values a sheet column may take: [id, LookUpName] rows of the entity it looks up (or of the sheet itself),
        /// in the location, matching the filter (names that are no column search the values), paged, then selected.
        /// </summary>
        public string GetLookupData(string SheetName, string Location, string XmlFilter, string XmlSelect, string LookUpName, int? RowCount, int SkipCount)
        {
            lock (_store.Sync)
            {
                var column = Store.Column(_store.Table(SheetName), LookUpName)
                             ?? throw new ArgumentException($"The sheet '{SheetName}' has no column '{LookUpName}'.");
                var lookup = _store.LookupOf(column);
                var rows = _store.Query(lookup.Table, Location, XmlFilter, null, null, 0, null, lookup.Display.ColumnName).Rows.Cast<DataRow>()
                    .Where(r => r[lookup.Display.ColumnName] != DBNull.Value)
                    .GroupBy(r => r[lookup.Display.ColumnName]).Select(g => g.First())
                    .Skip(Math.Max(SkipCount, 0));
                if (RowCount.GetValueOrDefault() > 0) rows = rows.Take(RowCount.Value);
                var result = new DataTable(lookup.Table.TableName);
                result.Columns.Add(lookup.Table.Columns[0].ColumnName, lookup.Table.Columns[0].DataType);
                result.Columns.Add(LookUpName, lookup.Display.DataType);
                foreach (var row in rows) result.Rows.Add(row[0], row[lookup.Display.ColumnName]);
                return Xml(Store.Select(result, XmlSelect));
            }
        }

        public string InsertData(string XmlDoc) => Change(XmlDoc, "Insert");
        public string UpdateData(string XmlDoc) => Change(XmlDoc, "Update");
        public string DeleteData(string XmlDoc) => Change(XmlDoc, "Delete");

        private string Change(string xmlDoc, string operation)
        {
            lock (_store.Sync) return Xml(CreateNetworkCards(_store.Change(xmlDoc, operation, _options.Concurrency)));
        }

        // ---------------------------------------------------------------- asset pickers

        public string GetNetworkableAssetsWithFilter(string materialType, string Location, string XmlFilter, int? RowCount, int SkipCount) =>
            Assets("Assets", "ID", "AssetName", Location, XmlFilter, RowCount, SkipCount, r => string.IsNullOrEmpty(materialType) || IsType(r, materialType));

        public XmlElement GetNetworkableAssets(string materialType) => Node(GetNetworkableAssetsWithFilter(materialType, null, null, null, 0));

        public string GetChassisActivePlannedWithFilter(string Location, string XmlFilter, int? RowCount, int SkipCount) =>
            Assets("ChassisList", "AssetID", "Asset Name", Location, XmlFilter, RowCount, SkipCount,
                r => IsType(r, "Chassis") && r["Asset Operational Status"] is string status && (status == "Active Operational" || status.StartsWith("Planned")));

        public string GetChassisActivePlanned() => GetChassisActivePlannedWithFilter(null, null, null, 0);

        public string GetMaterialAssetsWithFilter(string Location, string XmlFilter, int? RowCount, int SkipCount) =>
            Assets("MaterialModels", "AssetNumber", "AssetName", Location, XmlFilter, RowCount, SkipCount, r => true);

        public XmlElement GetMaterialAssets(string type, int manufacturerID) => Node(GetMaterialAssetsWithFilter(null, null, null, 0));

        public string GetServerAndChassisAssetsWithFilter(string Location, string XmlFilter, int? RowCount, int SkipCount) =>
            Assets("Assets", "ID", "AssetName", Location, XmlFilter, RowCount, SkipCount, r => IsType(r, "Server") || IsType(r, "Chassis"));

        public XmlElement GetServerAndChassisAssets() => Node(GetServerAndChassisAssetsWithFilter(null, null, null, 0));

        public string GetServerAndChassisAssetsWithEquipItemsWithFilter(string Location, string XmlFilter, int? RowCount, int SkipCount)
        {
            lock (_store.Sync)
            {
                var owners = _store.Has("EquipmentItem") ? _store.Table("EquipmentItem").Rows.Cast<DataRow>().Select(r => r["AssetID"]).ToList() : new List<object>();
                return Assets("Assets", "ID", "AssetName", Location, XmlFilter, RowCount, SkipCount,
                    r => (IsType(r, "Server") || IsType(r, "Chassis")) && owners.Contains(r["AssetID"]));
            }
        }

        public XmlElement GetServerAndChassisAssetsWithEquipItems() => Node(GetServerAndChassisAssetsWithEquipItemsWithFilter(null, null, null, 0));

        public string GetAvailableHostsWithFilter(string Location, string XmlFilter, int? RowCount, int SkipCount)
        {
            lock (_store.Sync)
            {
                var hosts = _store.Query(_store.Table("Host"), Location, XmlFilter, "<Select><Column>ID</Column><Column>HostName</Column></Select>", RowCount, SkipCount, null, "HostName");
                hosts.TableName = "Hosts";
                return Xml(hosts);
            }
        }

        public XmlElement GetAvailableHosts() => Node(GetAvailableHostsWithFilter(null, null, null, 0));

        public string GetAssetListByType(int TypeID, string LocationName) => ByType(TypeID, LocationName, null, null, 0);

        /// <summary>Assets whose type has the AssetTypeID given.</summary>
        private string ByType(int typeId, string location, string xmlFilter, int? rowCount, int skipCount)
        {
            lock (_store.Sync)
            {
                var type = _store.Table("AssetType").Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(typeId))?[1] as string;
                return Assets("Assets", "AssetID", "Asset Name", location, xmlFilter, rowCount, skipCount, r => type != null && IsType(r, type));
            }
        }

        private static bool IsType(DataRow asset, string type) =>
            asset["Asset Type"] is string t && t.Replace(" ", string.Empty).Equals(type.Replace(" ", string.Empty), StringComparison.OrdinalIgnoreCase);

        /// <summary>Asset rows in the location that match the filter (a name search when the name is no column), as [value, display].</summary>
        private string Assets(string tableName, string valueName, string displayName, string location, string xmlFilter, int? rowCount, int skipCount, Func<DataRow, bool> where)
        {
            lock (_store.Sync)
            {
                var assets = _store.Query(_store.Table("Asset"), location, xmlFilter, null, rowCount, skipCount, where, "Asset Name");
                var result = new DataTable(tableName);
                result.Columns.Add(valueName, typeof(int));
                result.Columns.Add(displayName, typeof(string));
                foreach (DataRow row in assets.Rows) result.Rows.Add(row["AssetID"], row["Asset Name"]);
                return Xml(result);
            }
        }

        // ---------------------------------------------------------------- results

        private static string Xml(params DataTable[] tables)
        {
            var ds = new DataSet("NewDataSet");
            foreach (var table in tables) ds.Tables.Add(table.DataSet == null ? table : table.Copy());
            return Xml(ds);
        }

        private static string Xml(DataSet ds)
        {
            using (var writer = new StringWriter())
            {
                ds.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        private static XmlElement Node(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement;
        }

        private static string Empty() => Xml(new DataSet("NewDataSet"));

        private static XmlElement EmptyNode() => Node(Empty());

        // ---------------------------------------------------------------- not called by the shared library (see the top)

        public string GetDeviceList(int LocationGroupID, string NetworkType) => Empty();
        public XmlElement GetRoomLayout(int locationId) => EmptyNode();
        public XmlElement GetAssetManufacturerList() => EmptyNode();
        public string GetSupportedMaterialTypes() => Empty();
        public XmlElement GetAssetMaterialTypesByManufacturer(int ManufacturerID) => EmptyNode();
        public XmlElement GetIPUsages() => EmptyNode();
        public AuditAsset[] GetLastModifiedAuditAssets(DateTime? lastUpdateDate) => Array.Empty<AuditAsset>();
        public AuditAsset[] GetLastModifiedAuditEntities(DateTime? lastUpdateDate, int? assetNumber, int? materialNumber, int? hostID, string locationGroupName, string assetType) => Array.Empty<AuditAsset>();
        public AuditAsset[] GetDeletedAssets(DateTime? lastUpdateDate) => Array.Empty<AuditAsset>();
        public string GetBladeChassisMoves(DateTime? lastUpdateDate) => Empty();
        public string AddRealtimeValues(RealtimeInfo realTimeInfo, RealTimeValue realTimeValue) => Empty();
        public string CompleteOrCancelAssetMove(int assetNumber, string operation) => Empty();
        public bool ClearMountedAssetsOnCabinetU(string materialName, string cabinetName, int uPosition, string mountingPlacement) => false;
        public bool ClearMountedAssetsOnChassisSlots(int chassisAssetNumber, int toBeMountedAssetNumber, string slotName, int? row, int? col, string orientation) => false;
        public int[] GetAssetNumbersForModifiedAssets(DateTime dateTime) => Array.Empty<int>();
        public int[] GetHostNumbersForModifiedHosts(DateTime dateTime) => Array.Empty<int>();
        public bool SetAdminParameter(string Name, string Value) => false;
        public TemplateInfo[] GetActiveTemplateList() => Array.Empty<TemplateInfo>();
        public BeginInstantiateTemplateJobResponse BeginInstantiateTemplate(AssetTemplateInstantiateOptions options) => new BeginInstantiateTemplateJobResponse();
        public GetTemplateJobOperationProgressResponse GetTemplateOperationProgress(int jobId) => new GetTemplateJobOperationProgressResponse();
        public CompleteInstantiateTemplateJobResponse CompleteInstantiateTemplate(int jobId) => new CompleteInstantiateTemplateJobResponse();
        public void CancelInstantiateTemplate(int jobId) { }
        public void CleanupTemplateOperation(int jobId) { }
        public string StartNewServiceRequest(string requestName, int locationId, int assigneeId, string processName, string xmlParamValues) => Empty();
        public string PopulateAssets(int serviceRequestId, int sourceTaskSequence, int targetTaskSequence, string sourceFormName, string sourceControlName, string activityName) => Empty();
        public string CheckIfExists(string SheetName, string FieldName, string ValueToCheck) => Empty();
    }
}
