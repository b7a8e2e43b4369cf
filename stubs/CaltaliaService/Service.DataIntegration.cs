// Stand-in replacement for the asset-management web service: the typed queries of the Data Integration workbook's
// mapping and equipment sheets (hosts, IP addresses, network cards and ports, partitions, equipment items, the asset
// hierarchy of chassis and mounted assets) and the row images. They read the entities Asset, Host, IPAddress,
// NetworkCard, NetworkPort, Partition, EquipmentItem and ChassisMountedAssetMap; images live in memory per
// entity, row id and image type.
using System.Collections.Concurrent;
using System.Data;
using System.Xml;

namespace CaltaliaService
{
    public partial class Service
    {
        private readonly ConcurrentDictionary<(string, int, int), byte[]> _images = new ConcurrentDictionary<(string, int, int), byte[]>();

        public XmlElement GetNetworkCardsByHost(int hostID, string hostName) =>
            Node(Owned("NetworkCards", "NetworkCard", "AssetID", HostAsset(hostID, hostName), "NetworkCardName"));

        public XmlElement GetNetworkCardsByAsset(int assetID, int assetNumber, string operationalStatus, string assetName) =>
            Node(Owned("NetworkCards", "NetworkCard", "AssetID", AssetId(assetID, assetNumber, operationalStatus, assetName), "NetworkCardName"));

        /// <summary>The ports of a network card (the callers pass the card's id).</summary>
        public XmlElement GetNetworkPortsByAsset(int assetID) => Node(Owned("NetworkPorts", "NetworkPort", "NetworkCardID", assetID, "NetworkPortName"));

        public XmlElement GetIPAddressesByHost(int hostID) => Node(Owned("IPAddresses", "IPAddress", "HostID", hostID, "IPAddress"));

        public XmlElement GetIPAddressesByHostName(string hostName) => GetIPAddressesByHost(HostId(0, hostName));

        public XmlElement GetIPAddressesByAsset(int assetID, int assetNumber, string operationalStatus, string assetName) =>
            Node(Owned("IPAddresses", "IPAddress", "AssetID", AssetId(assetID, assetNumber, operationalStatus, assetName), "IPAddress"));

        public XmlElement GetAssetHosts(int assetID, string assetName) =>
            Node(Owned("Hosts", "Host", "AssetID", AssetId(assetID, 0, null, assetName), "HostName", "Host Name"));

        public XmlElement GetAssetPartitions(int assetID, string assetName) =>
            Node(Owned("Partitions", "Partition", "AssetID", AssetId(assetID, 0, null, assetName), "Partition Name"));

        public XmlElement GetAssetEquipmentsWithRef(int assetID, string assetName) =>
            Node(Owned("Equipment", "EquipmentItem", "AssetID", AssetId(assetID, 0, null, assetName), "Equipment Name"));

        public XmlElement GetAssetEquipments(int assetID) => GetAssetEquipmentsWithRef(assetID, null);

        /// <summary>The asset and the chassis it is mounted in, up to the top: AssetID, Asset Name, Level (0 = the asset).</summary>
        public XmlElement GetAssetHeirarchy(string AssetName)
        {
            lock (_store.Sync)
            {
                var result = new DataTable("AssetHierarchy");
                result.Columns.Add("AssetID", typeof(int));
                result.Columns.Add("Asset Name", typeof(string));
                result.Columns.Add("Level", typeof(int));
                var mounts = _store.Table("ChassisMountedAssetMap").Rows.Cast<DataRow>().ToList();
                for (var name = AssetName; name != null && result.Rows.Count <= mounts.Count;)
                {
                    var asset = AssetRow(0, 0, null, name);
                    if (asset == null) break;
                    result.Rows.Add(asset["AssetID"], asset["Asset Name"], result.Rows.Count);
                    name = mounts.FirstOrDefault(m => name.Equals(m["Mounted Asset Name"] as string, StringComparison.OrdinalIgnoreCase))?["Chassis Asset Name"] as string;
                }
                return Node(Xml(result));
            }
        }

        public byte[] GetImageByType(string SheetName, int ID, int Type) =>
            _images.TryGetValue((SheetName.ToLowerInvariant(), ID, Type), out var image) ? image : Array.Empty<byte>();

        /// <summary>Stores the image of an existing row of the sheet; false when there is no such row or no image.</summary>
        public bool SetImageForType(string SheetName, int ID, int Type, byte[] Image)
        {
            lock (_store.Sync)
            {
                if (Image == null || Image.Length == 0 || !_store.Has(SheetName) || !_store.Table(SheetName).Rows.Cast<DataRow>().Any(r => r[0].Equals(ID))) return false;
            }
            _images[(SheetName.ToLowerInvariant(), ID, Type)] = Image;
            return true;
        }

        /// <summary>[ID, display] rows of an entity whose owner column holds the owner's id, as a table of that name.</summary>
        private string Owned(string tableName, string entity, string ownerColumn, int ownerId, string displayColumn, string displayName = null)
        {
            lock (_store.Sync)
            {
                var source = _store.Table(entity);
                var result = new DataTable(tableName);
                result.Columns.Add("ID", typeof(int));
                result.Columns.Add(displayName ?? displayColumn, typeof(string));
                foreach (var row in source.Rows.Cast<DataRow>().Where(r => r[ownerColumn].Equals(ownerId)))
                    result.Rows.Add(row[0], row[displayColumn]);
                return Xml(result);
            }
        }

        /// <summary>An asset by id, else by number (id = number) and operational status when given, else by name; null if none.</summary>
        private DataRow AssetRow(int assetId, int assetNumber, string operationalStatus, string assetName)
        {
            var id = assetId > 0 ? assetId : assetNumber;
            return _store.Table("Asset").Rows.Cast<DataRow>().FirstOrDefault(r => id > 0
                ? r["AssetID"].Equals(id) && (string.IsNullOrEmpty(operationalStatus) || operationalStatus.Equals(r["Asset Operational Status"] as string, StringComparison.OrdinalIgnoreCase))
                : !string.IsNullOrEmpty(assetName) && assetName.Equals(r["Asset Name"] as string, StringComparison.OrdinalIgnoreCase));
        }

        private int AssetId(int assetId, int assetNumber, string operationalStatus, string assetName)
        {
            lock (_store.Sync) return AssetRow(assetId, assetNumber, operationalStatus, assetName)?["AssetID"] as int? ?? 0;
        }

        private DataRow HostRow(int hostId, string hostName) =>
            _store.Table("Host").Rows.Cast<DataRow>().FirstOrDefault(r => hostId > 0 ? r["ID"].Equals(hostId) : hostName != null && hostName.Equals(r["HostName"] as string, StringComparison.OrdinalIgnoreCase));

        private int HostId(int hostId, string hostName)
        {
            lock (_store.Sync) return HostRow(hostId, hostName)?["ID"] as int? ?? 0;
        }

        private int HostAsset(int hostId, string hostName)
        {
            lock (_store.Sync) return HostRow(hostId, hostName)?["AssetID"] as int? ?? 0;
        }
    }
}
