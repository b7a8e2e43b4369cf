// Stand-in replacement for the asset-management web service: the Power workbook's operations. The power sheets
// are the Power.* entities; a provider is a row of Power.Utility, UPS, Auxiliary, PDU, StaticSwitch or PowerStrip, its
// type an id of SupplierMaterialType (the AssetType ids of those types, and Utility; 0 = every type); consumers are
// the Asset rows (type = AssetType id, 0 = all).
using System.Data;

namespace CaltaliaService
{
    public partial class Service
    {
        private static readonly string[] ProviderTypes = { "Utility", "UPS", "Auxiliary", "PDU", "Static Switch", "Power Strip" };

        public string GetPowerProviderAssetListByType(int TypeID, string LocationName, string ConsumerAssetName) =>
            GetPowerProviderAssetListByTypeWithFilter(TypeID, LocationName, null, null, 0);

        /// <summary>Providers of the type in the location matching the name search, as [AssetID, Supplier Asset Name].</summary>
        public string GetPowerProviderAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, int? RowCount, int SkipCount)
        {
            lock (_store.Sync)
            {
                var type = TypeID == 0 ? null : _store.Table("SupplierMaterialType").Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(TypeID))?[1] as string;
                var result = new DataTable("Assets");
                result.Columns.Add("AssetID", typeof(int));
                result.Columns.Add("Supplier Asset Name", typeof(string));
                foreach (var name in ProviderTypes.Where(t => TypeID == 0 || t == type))
                    foreach (DataRow row in _store.Query(_store.Table(PowerEntity(name)), LocationName, XmlFilter, null, null, 0, null, "Asset Name").Rows)
                        result.Rows.Add(row[0], row["Asset Name"]);
                return Xml(Page(result, RowCount, SkipCount));
            }
        }

        public string GetPowerConsumerAssetListByType(int TypeID, string LocationName, string ProviderAssetName) =>
            GetPowerConsumerAssetListByTypeWithFilter(TypeID, LocationName, null, null, 0);

        /// <summary>Assets of the type (0 = all) in the location, as [AssetID, Consumer Asset Name, Consumer Asset Number, Consumer Operational Status].</summary>
        public string GetPowerConsumerAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, int? RowCount, int SkipCount)
        {
            lock (_store.Sync)
            {
                var type = _store.Table("AssetType").Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(TypeID))?[1] as string;
                var assets = _store.Query(_store.Table("Asset"), LocationName, XmlFilter, null, RowCount, SkipCount, r => TypeID == 0 || (type != null && IsType(r, type)), "Asset Name");
                var result = new DataTable("Assets");
                result.Columns.Add("AssetID", typeof(int));
                result.Columns.Add("Consumer Asset Name", typeof(string));
                result.Columns.Add("Consumer Asset Number", typeof(int));
                result.Columns.Add("Consumer Operational Status", typeof(string));
                foreach (DataRow row in assets.Rows) result.Rows.Add(row["AssetID"], row["Asset Name"], row["AssetID"], row["Asset Operational Status"]);
                return Xml(result);
            }
        }

        public string GetPduAssetListByType(int TypeID, string LocationName) => GetPduAssetListByTypeWithFilter(TypeID, LocationName, null, null, 0);

        /// <summary>The PDUs in the location matching the name search, as [AssetID, PDU Asset Name].</summary>
        public string GetPduAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, int? RowCount, int SkipCount)
        {
            lock (_store.Sync)
            {
                var result = new DataTable("Assets");
                result.Columns.Add("AssetID", typeof(int));
                result.Columns.Add("PDU Asset Name", typeof(string));
                foreach (DataRow row in _store.Query(_store.Table("Power.PDU"), LocationName, XmlFilter, null, RowCount, SkipCount, null, "Asset Name").Rows)
                    result.Rows.Add(row[0], row["Asset Name"]);
                return Xml(result);
            }
        }

        // The cascading lists below answer text columns: the workbook puts the combo's current text into both.

        /// <summary>The outlets of a provider of the given type (only power strips have them), as [ID, Outlet Name].</summary>
        public string GetPowerOutletListByAssetAndType(int assetId, string materialType)
        {
            lock (_store.Sync)
            {
                var result = new DataTable("Outlets");
                result.Columns.Add("ID", typeof(string));
                result.Columns.Add("Outlet Name", typeof(string));
                var name = materialType == "Power Strip" ? NameOf("Power.PowerStrip", assetId) : null;
                foreach (var outlet in _store.Table("Power.PowerStripOutlet").Rows.Cast<DataRow>().Where(r => name != null && name.Equals(r["Power Strip Name"])))
                    result.Rows.Add(outlet[0], outlet["Outlet Name"]);
                return Xml(result);
            }
        }

        /// <summary>The panels of a PDU, as [ID, Panel Name].</summary>
        public string GetPanelListByPDU(int PDUID)
        {
            lock (_store.Sync)
            {
                var result = new DataTable("Panels");
                result.Columns.Add("ID", typeof(string));
                result.Columns.Add("Panel Name", typeof(string));
                var pdu = NameOf("Power.PDU", PDUID);
                foreach (var panel in _store.Table("Power.PDUPanel").Rows.Cast<DataRow>().Where(r => pdu != null && pdu.Equals(r["PDU Asset Name"])))
                    result.Rows.Add(panel[0], panel["Panel Name"]);
                return Xml(result);
            }
        }

        /// <summary>The breakers of a panel (a breaker is named by its master position), as [ID, Breaker Position].</summary>
        public string GetPDUBreakerListByPanel(int PanelID)
        {
            lock (_store.Sync)
            {
                var result = new DataTable("Breakers");
                result.Columns.Add("ID", typeof(string));
                result.Columns.Add("Breaker Position", typeof(string));
                var panel = _store.Table("Power.PDUPanel").Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(PanelID));
                foreach (var breaker in _store.Table("Power.PDUBreaker").Rows.Cast<DataRow>().Where(r => panel != null && OnPanel(r, panel)
                             && !r.Field<bool>("Is Empty") && r["Breaker Position"].Equals(r["Phase Master Position"])))
                    result.Rows.Add(breaker[0], breaker["Breaker Position"]);
                return Xml(result);
            }
        }

        /// <summary>
        /// Works the chain out again: a breaker is powered when it exists and its PDU is on and fed; an asset is fed when no
        /// Asset to Asset row names it as consumer or one of its suppliers is on and fed (a chain longer than the feeds loops).
        /// </summary>
        public void RecalculatePowerChain()
        {
            lock (_store.Sync)
            {
                var states = ProviderTypes.SelectMany(t => _store.Table(PowerEntity(t)).Rows.Cast<DataRow>()).Where(r => r["Asset Name"] is string)
                    .GroupBy(r => (string)r["Asset Name"]).ToDictionary(g => g.Key, g => "On".Equals(g.First()["Power State"] as string));
                var feeds = _store.Table("Power.AssetToAsset").Rows.Cast<DataRow>().ToList();
                bool Fed(string asset, int level = 0)
                {
                    var suppliers = feeds.Where(f => asset.Equals(f["Consumer Asset Name"] as string)).Select(f => f["Supplier Asset Name"] as string).ToList();
                    return suppliers.Count == 0 || suppliers.Any(s => s != null && states.TryGetValue(s, out var on) && on && level < feeds.Count && Fed(s, level + 1));
                }
                var breakers = _store.Table("Power.PDUBreaker");
                foreach (DataRow breaker in breakers.Rows)
                {
                    var pdu = breaker["PDU Name"] as string;
                    breaker["Is Powered"] = !breaker.Field<bool>("Is Empty") && pdu != null && states.TryGetValue(pdu, out var on) && on && Fed(pdu);
                }
                breakers.AcceptChanges();
            }
        }

        private static string PowerEntity(string providerType) => "Power." + providerType.Replace(" ", string.Empty);

        private string NameOf(string entity, int id) => _store.Table(entity).Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(id))?["Asset Name"] as string;

        private static bool OnPanel(DataRow breaker, DataRow panel) =>
            panel["PDU Asset Name"].Equals(breaker["PDU Name"]) && panel["Panel Name"].Equals(breaker["Panel Name"]);

        private static DataTable Page(DataTable table, int? rowCount, int skipCount)
        {
            var rows = table.Rows.Cast<DataRow>().Skip(Math.Max(skipCount, 0));
            if (rowCount.GetValueOrDefault() > 0) rows = rows.Take(rowCount.Value);
            var page = table.Clone();
            foreach (var row in rows) page.ImportRow(row);
            return page;
        }
    }
}
