// Stand-in replacement for the asset-management web service: the Discovery workbook's operations, working on
// the in-memory Store. The collectors' finds wait in Discovery.Queue; processing them drops the excluded and the already
// associated, maps manufacturer and model through Discovery.Aliases onto the catalogue (Manufacturer, Material) and
// turns each match into rows to resolve (one per suggested caltalia asset or host, "None" when there is none); what
// matches no material stays queued and is counted in Discovery.QueueSummary. An association moves a row to resolve
// (and every row with its External ID) to the associated assets or hosts.
using System.Data;
using System.Globalization;
using System.Xml;

namespace CaltaliaService
{
    public partial class Service
    {
        /// <summary>Manufacturers(ID, Name) with "Name (number of materials)".</summary>
        public XmlElement GetManufacturerList()
        {
            lock (_store.Sync)
            {
                var result = new DataTable("Manufacturers");
                result.Columns.Add("ID", typeof(int));
                result.Columns.Add("Name", typeof(string));
                foreach (DataRow manufacturer in _store.Table("Manufacturer").Rows)
                    result.Rows.Add(manufacturer[0], $"{manufacturer["Manufacturer"]} ({Materials((int)manufacturer[0]).Count()})");
                return Node(Xml(result));
            }
        }

        /// <summary>MaterialTypes(ID, Type) of the manufacturer's materials, with "Type (number of models)".</summary>
        public XmlElement GetMaterialTypesByManufacturer(int ManufacturerID)
        {
            lock (_store.Sync)
            {
                var result = new DataTable("MaterialTypes");
                result.Columns.Add("ID", typeof(int));
                result.Columns.Add("Type", typeof(string));
                foreach (var type in Materials(ManufacturerID).GroupBy(m => (string)m["Material Type"]))
                    result.Rows.Add(result.Rows.Count + 1, $"{type.Key} ({type.Count()})");
                return Node(Xml(result));
            }
        }

        /// <summary>MaterialModels(ID, Model): the manufacturer's materials of the type.</summary>
        public XmlElement GetMaterialModels(string type, int manufacturerID)
        {
            lock (_store.Sync)
            {
                var result = new DataTable("MaterialModels");
                result.Columns.Add("ID", typeof(int));
                result.Columns.Add("Model", typeof(string));
                foreach (var material in Materials(manufacturerID).Where(m => Same(m["Material Type"], type)))
                    result.Rows.Add(material[0], material["Model"]);
                return Node(Xml(result));
            }
        }

        private IEnumerable<DataRow> Materials(int manufacturerId)
        {
            var manufacturer = _store.Table("Manufacturer").Rows.Cast<DataRow>().FirstOrDefault(m => m[0].Equals(manufacturerId))?["Manufacturer"];
            return _store.Table("Material").Rows.Cast<DataRow>().Where(m => manufacturer != null && Same(m["Manufacturer"], manufacturer));
        }

        /// <summary>Works through the discovery queue (see the top) and rebuilds the queue summary.</summary>
        public bool ProcessDiscoveryQueueItems()
        {
            lock (_store.Sync)
            {
                var queue = _store.Table("Discovery.Queue");
                foreach (var item in queue.Rows.Cast<DataRow>().ToList())
                {
                    bool asset = Same(item["Kind"], "Asset");
                    var externalId = item["External ID"];
                    if (Rows("Discovery.Exclusions").Any(r => Same(r["External ID"], externalId))
                        || Rows(asset ? "Discovery.AssociatedAssets" : "Discovery.AssociatedHosts").Any(r => Same(r["External ID"], externalId)))
                    {
                        queue.Rows.Remove(item);
                        continue;
                    }
                    var toResolve = _store.Table(asset ? "Discovery.AssetsToResolve" : "Discovery.HostsToResolve");
                    if (asset)
                    {
                        var manufacturer = Alias("Manufacturer", item["Manufacturer"]);
                        var model = Alias("Model", item["Model"]);
                        if (!Rows("Material").Any(m => Same(m["Manufacturer"], manufacturer) && Same(m["Model"], model))) continue;
                        var suggestions = Rows("Asset").Where(a => Same(a["Serial Number"], item["Serial Number"]) || Same(a["Asset Name"], item["Discovered Name"])).ToList();
                        foreach (var suggestion in suggestions.DefaultIfEmpty())
                            toResolve.Rows.Add(NextSuggestionId(), externalId, item["Collector"], item["Discovered Name"], manufacturer, model, item["Serial Number"],
                                suggestion?["AssetID"] ?? DBNull.Value, suggestion?["Asset Name"] ?? "None");
                    }
                    else
                    {
                        var suggestions = Rows("Host").Where(h => Same(h["HostName"], item["Discovered Name"])).ToList();
                        foreach (var suggestion in suggestions.DefaultIfEmpty())
                            toResolve.Rows.Add(NextSuggestionId(), externalId, item["Collector"], item["Discovered Name"], item["IP Address"],
                                suggestion?["ID"] ?? DBNull.Value, suggestion?["HostName"] ?? "None");
                    }
                    queue.Rows.Remove(item);
                }

                var summary = _store.Table("Discovery.QueueSummary");
                summary.Rows.Clear();
                foreach (var material in queue.Rows.Cast<DataRow>().Where(q => Same(q["Kind"], "Asset")).GroupBy(q => Tuple.Create(q["Manufacturer"].ToString(), q["Model"].ToString())))
                    summary.Rows.Add(summary.Rows.Count + 1, material.Key.Item1, material.Key.Item2, material.Count());
                _store.Table("Discovery.AssetsToResolve").AcceptChanges();
                _store.Table("Discovery.HostsToResolve").AcceptChanges();
                summary.AcceptChanges();
                queue.AcceptChanges();
                return true;
            }
        }

        /// <summary>Associates the row to resolve with its suggested asset or host; answers the row's id, else ErrorItem rows.</summary>
        public string SetDiscoveryAssetAssociationBySuggestion(int QueueAssetSuggestionID)
        {
            lock (_store.Sync)
            {
                var (row, asset) = RowToResolve(QueueAssetSuggestionID);
                if (row == null) return Error($"The row {QueueAssetSuggestionID} to resolve does not exist (any more).");
                var number = row[asset ? "caltalia Asset Number" : "caltalia Host Number"];
                if (number == DBNull.Value) return Error($"The row {QueueAssetSuggestionID} has no suggested {(asset ? "asset" : "host")}.");
                return Associate(row, asset, (int)number, null);
            }
        }

        /// <summary>Associates the row to resolve with the asset (or host) of that number, setting the asset's status; answers as above.</summary>
        public string SetDiscoveryAssetAssociation(int AssetNumber, string Status, int QueueAssetSuggestionID)
        {
            lock (_store.Sync)
            {
                var (row, asset) = RowToResolve(QueueAssetSuggestionID);
                if (row == null) return Error($"The row {QueueAssetSuggestionID} to resolve does not exist (any more).");
                if (!string.IsNullOrEmpty(Status) && !Rows("AssetOperationalStatus").Any(s => Same(s["Detail"], Status)))
                    return Error($"'{Status}' is not an operational status.");
                return Associate(row, asset, AssetNumber, Status);
            }
        }

        private (DataRow Row, bool Asset) RowToResolve(int id)
        {
            var row = Rows("Discovery.AssetsToResolve").FirstOrDefault(r => r[0].Equals(id));
            if (row != null) return (row, true);
            return (Rows("Discovery.HostsToResolve").FirstOrDefault(r => r[0].Equals(id)), false);
        }

        private string Associate(DataRow row, bool asset, int number, string status)
        {
            var caltalia = asset ? Rows("Asset").FirstOrDefault(a => a["AssetID"].Equals(number)) : Rows("Host").FirstOrDefault(h => h["ID"].Equals(number));
            if (caltalia == null) return Error($"{(asset ? "Asset" : "Host")} number {number} does not exist.");
            var owner = asset ? caltalia : Rows("Asset").FirstOrDefault(a => a["AssetID"].Equals(caltalia["AssetID"]));
            if (owner != null && !string.IsNullOrEmpty(status)) owner["Asset Operational Status"] = status;
            var associated = _store.Table(asset ? "Discovery.AssociatedAssets" : "Discovery.AssociatedHosts");
            associated.Rows.Add(Store.NextId(associated), row["External ID"], row["Collector"], row[3], number, caltalia[asset ? "Asset Name" : "HostName"],
                owner?["Asset Operational Status"] ?? (object)status);
            var id = ((int)row[0]).ToString(CultureInfo.InvariantCulture);
            var table = row.Table;
            foreach (var same in table.Rows.Cast<DataRow>().Where(r => Same(r["External ID"], row["External ID"])).ToList())
                table.Rows.Remove(same);
            table.AcceptChanges();
            associated.AcceptChanges();
            return id;
        }

        private IEnumerable<DataRow> Rows(string entity) => _store.Table(entity).Rows.Cast<DataRow>();

        private string Alias(string field, object value) =>
            Rows("Discovery.Aliases").FirstOrDefault(a => Same(a["Field Name"], field) && Same(a["Alias"], value))?["caltalia Value"] as string ?? value as string;

        private static bool Same(object a, object b) => a is string x && b is string y && x.Length > 0 && x.Equals(y, StringComparison.OrdinalIgnoreCase);

        /// <summary>Assets and hosts to resolve share one id space: the QueueAssetSuggestionID names either.</summary>
        private int NextSuggestionId() => Math.Max(Store.NextId(_store.Table("Discovery.AssetsToResolve")), Store.NextId(_store.Table("Discovery.HostsToResolve")));

        private static string Error(string description)
        {
            var errors = new DataTable("ErrorItem");
            errors.Columns.Add("RowIndex", typeof(int));
            errors.Columns.Add("Column", typeof(string));
            errors.Columns.Add("Description", typeof(string));
            errors.Rows.Add(0, null, description);
            return Xml(errors);
        }
    }
}
