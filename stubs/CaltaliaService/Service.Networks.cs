// Stand-in replacement for the asset-management web service: the Networks workbook's typed queries, working on
// the network entities of the Store: devices and panels (AllNetworkDevices), cards (NetworkCard), their ports
// (Networks.NetworkDevicePort, Networks.PatchPanelPort, Networks.NetworkCardPort) and port groups (Networks.PortGroup),
// and the cards and port mappings that rows of Create Network Card & Map Port make.
using System.Data;

namespace CaltaliaService
{
    public partial class Service
    {
        // The port entities and the column naming each port's device, panel or card.
        private static readonly (string Entity, string Asset)[] PortTables =
        {
            ("Networks.NetworkDevicePort", "Asset Name"), ("Networks.PatchPanelPort", "Panel Name"), ("Networks.NetworkCardPort", "Card Name")
        };

        /// <summary>[NetworkPortID, PortName] of the ports of an asset or card (by name, else by id), in the port group and
        /// group type when given, at the front (or else the back) where ports have a location, and free unless
        /// connected or planned ports are asked for too.</summary>
        public string GetPortList(int NetworkID, bool ExternalOrInternalPort, int assetNumber, string operationalStatus, string assetName, string pgType, string pgName, bool includeConnectedPlanned, int hostAssetID)
        {
            lock (_store.Sync)
            {
                var ports = Ports(Name(assetName, hostAssetID != 0 ? hostAssetID : NetworkID), ExternalOrInternalPort)
                    .Where(p => (string.IsNullOrEmpty(pgName) || Same(Cell(p, "Port Group"), pgName))
                             && (string.IsNullOrEmpty(pgType) || Same(Cell(p, "Port Group Type"), pgType))
                             && (includeConnectedPlanned || !(Same(Cell(p, "State"), "Connected") || Same(Cell(p, "State"), "Planned"))));
                return Pairs("Ports", "NetworkPortID", "PortName", ports.Select(p => (p[0], Cell(p, "Port Name"))));
            }
        }

        /// <summary>[NetworkPortGroupID, NetworkPortGroupName] of the port groups of an asset or card, of the group type when given.</summary>
        public string GetPortGroupList(int NetworkID, bool isInternalPort, int assetNumber, string operationalStatus, string assetName, string pgType, bool includeConnectedPlanned, int hostAssetID)
        {
            lock (_store.Sync)
            {
                var name = Name(assetName, hostAssetID != 0 ? hostAssetID : NetworkID);
                var groups = _store.Table("Networks.PortGroup").Rows.Cast<DataRow>()
                    .Where(g => Same(Cell(g, "Asset Name"), name) && (string.IsNullOrEmpty(pgType) || Same(Cell(g, "Port Group Type"), pgType)));
                return Pairs("PortGroups", "NetworkPortGroupID", "NetworkPortGroupName", groups.Select(g => (g[0], Cell(g, "Port Group Name"))));
            }
        }

        /// <summary>[NetworkPortID, PortName] of the ports of an asset, or of the card named when the location is the card
        /// (9999), at that location (1 front, 2 back, 0 any) and of that port type (0 any).</summary>
        public string GetPortTypeList(int networkID, string assetName, int assetNumber, string operationalStatus, int assetMaterialSubtypeID, int portLocationID, int portTypeID, string assetCardName)
        {
            lock (_store.Sync)
            {
                var name = portLocationID == 9999 ? assetCardName : Name(assetName, networkID);
                var location = _store.Table("NetworkPortLocation").Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(portLocationID))?[1] as string;
                var type = _store.Table("NetworkPortType").Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(portTypeID))?[1] as string;
                var ports = Ports(name, null)
                    .Where(p => (portLocationID == 0 || portLocationID == 9999 || Same(Cell(p, "Port Location"), location))
                             && (portTypeID == 0 || Same(Cell(p, "Port Type"), type)));
                return Pairs("Ports", "NetworkPortID", "PortName", ports.Select(p => (p[0], Cell(p, "Port Name"))));
            }
        }

        /// <summary>The port of an asset, or of the card with that number, named so: PortDetails(NetworkPortID, PortName, PortType, PortGroup, PortGroupType).</summary>
        public string GetPortDetails(string NetworkAssetName, string PortName, string PortGroupType, bool extOrintPort, int CardNumber)
        {
            lock (_store.Sync)
            {
                var details = new DataTable("PortDetails");
                foreach (var column in new[] { "PortName", "PortType", "PortGroup", "PortGroupType" }) details.Columns.Add(column, typeof(string));
                details.Columns.Add("NetworkPortID", typeof(int)).SetOrdinal(0);
                foreach (var port in Ports(CardNumber != 0 ? Name(null, CardNumber) : NetworkAssetName, extOrintPort)
                             .Where(p => Same(Cell(p, "Port Name"), PortName) && (string.IsNullOrEmpty(PortGroupType) || Same(Cell(p, "Port Group Type"), PortGroupType))))
                    details.Rows.Add(port[0], Cell(port, "Port Name"), Cell(port, "Port Type"), Cell(port, "Port Group"), Cell(port, "Port Group Type"));
                return Xml(details);
            }
        }

        /// <summary>[AssetID, AssetName] of the cards inside an asset (by name, else by id).</summary>
        public string GetCardList(int AssetID, int NetworkAssetNumber, string NetworkAssetName)
        {
            lock (_store.Sync)
            {
                var parent = Name(NetworkAssetName, AssetID);
                var cards = _store.Table("NetworkCard").Rows.Cast<DataRow>().Where(c => Same(Cell(c, "ParentAssetName"), parent));
                return Pairs("Cards", "AssetID", "AssetName", cards.Select(c => (c[0], Cell(c, "AssetName"))));
            }
        }

        /// <summary>Where a device or panel stands: DeviceDetails(AssetID, AssetName, Location, Cabinet, AssetType).</summary>
        public string GetNetworkDeviceDetails(string DeviceName)
        {
            lock (_store.Sync)
            {
                var details = new DataTable("DeviceDetails");
                details.Columns.Add("AssetID", typeof(int));
                foreach (var column in new[] { "AssetName", "Location", "Cabinet", "AssetType" }) details.Columns.Add(column, typeof(string));
                foreach (var device in _store.Table("AllNetworkDevices").Rows.Cast<DataRow>().Where(d => Same(Cell(d, "AssetName"), DeviceName)))
                    details.Rows.Add(device["AssetID"], device["AssetName"], device["Location"], device["Cabinet"], device["Asset Type"]);
                return Xml(details);
            }
        }

        /// <summary>
        /// The rows of a card's ports in the shape of its sheet (Networks.NetworkCardPort). A card that has none yet (one
        /// just added) first gets the ports its material has, named "Port 1", "Port 2", ..., free and where the card is.
        /// </summary>
        public string GetNetworkPortList(int NetworkID)
        {
            lock (_store.Sync)
            {
                var ports = _store.Table("Networks.NetworkCardPort");
                var card = _store.Table("NetworkCard").Rows.Cast<DataRow>().FirstOrDefault(c => c[0].Equals(NetworkID));
                if (card != null && !ports.Rows.Cast<DataRow>().Any(p => p["NetworkID"].Equals(NetworkID)))
                {
                    var material = _store.Table("LookUpNetworkCardMaterial").Rows.Cast<DataRow>().FirstOrDefault(m => Same(Cell(m, "Material"), Cell(card, "Network Material")));
                    int count = material?["Ports"] is int n ? n : 0;
                    int id = ports.Rows.Count == 0 ? 0 : ports.Rows.Cast<DataRow>().Max(p => (int)p[0]);
                    for (int i = 1; i <= count; i++)
                        ports.Rows.Add(id + i, card["AssetName"], card["ParentAssetName"], card["Network Material"], card["Cabinet"], card["Location Group"],
                            "Port " + i, null, null, null, null, "Available", NetworkID);
                    ports.AcceptChanges();
                }
                return Xml(_store.Query(ports, null, null, null, null, 0, p => p["NetworkID"].Equals(NetworkID)));
            }
        }

        /// <summary>
        /// Create Network Card & Map Port keeps no rows: a row stored there makes the card Source Asset Card, of Card
        /// Material, in Source Asset Name and where it stands, with the ports an added card gets (GetNetworkPortList),
        /// and maps Source Port Name to the destination's port with the row's State; the reply names the mapping. A row
        /// naming no such source asset, material or destination port is refused.
        /// </summary>
        private DataSet CreateNetworkCards(DataSet result)
        {
            var sheet = _store.Table("Networks.CreateNetworkCardAndMapPort");
            foreach (var row in sheet.Rows.Cast<DataRow>().ToList())
            {
                var parent = _store.Table("LookUpNetworkCardParentAsset").Rows.Cast<DataRow>().FirstOrDefault(a => Same(Cell(a, "AssetName"), Cell(row, "Source Asset Name")));
                var material = _store.Table("LookUpNetworkCardMaterial").Rows.Cast<DataRow>().FirstOrDefault(m => Same(Cell(m, "Material"), Cell(row, "Card Material")));
                var device = _store.Table("AllNetworkDevices").Rows.Cast<DataRow>().FirstOrDefault(d => Same(Cell(d, "AssetName"), Cell(row, "Destination Asset Name")));
                // a port of the destination's card where the port location is the card, as the port list offers them
                var port = Ports(Cell(row, Same(Cell(row, "Destination Port Location"), "Card") ? "Destination Asset Card" : "Destination Asset Name"), null)
                    .FirstOrDefault(p => Same(Cell(p, "Port Name"), Cell(row, "Destination Port Name")));
                var missing = parent == null ? "Source Asset Name" : material == null ? "Card Material" : port == null ? "Destination Port Name" : null;
                var detail = result.Tables["RowDetails"].Select("ID = " + row[0]).Single();
                if (missing != null)
                {
                    if (!result.Tables.Contains("ErrorItem"))
                        result.Tables.Add("ErrorItem").Columns.AddRange(new[] { new DataColumn("RowIndex", typeof(int)), new DataColumn("Column"), new DataColumn("Description") });
                    result.Tables["ErrorItem"].Rows.Add(result.Tables["RowDetails"].Rows.IndexOf(detail), missing, $"{missing} '{row[missing]}' does not exist.");
                    detail["ID"] = 0;
                }
                else
                {
                    var cards = _store.Table("NetworkCard");
                    int card = Store.NextId(cards);
                    cards.Rows.Add(card, row["Source Asset Card"], null, material["Material"], parent["Cabinet"], null, null, null, parent["LocationGroupName"], parent["AssetName"]);
                    GetNetworkPortList(card);
                    var mappings = _store.Table("Networks.NetworkCardPortMapping");
                    detail["ID"] = Store.NextId(mappings);
                    mappings.Rows.Add(detail["ID"], row["Source Asset Card"], row["Source Port Name"], null, null, null, row["Destination Asset Name"], device?["Asset Number"], device?["Asset Operational Status"],
                        Cell(port, "Port Group"), Cell(port, "Port Group Type"), Cell(port, "Port Name"), Cell(port, "Port Type"), Cell(port, "Location"), Cell(port, "Cabinet"), device?["Asset Type"], null, row["State"]);
                    cards.AcceptChanges();
                    mappings.AcceptChanges();
                }
                sheet.Rows.Remove(row);
            }
            return result;
        }

        /// <summary>Card port names come from a list when the list has names.</summary>
        public bool NetworkCardPortNameLookupEnabled()
        {
            lock (_store.Sync) return _store.Has("NetworkCardPortName") && _store.Table("NetworkCardPortName").Rows.Count > 0;
        }

        /// <summary>The name given, else that of the device, panel or card with the id.</summary>
        private string Name(string name, int id)
        {
            if (!string.IsNullOrEmpty(name) || id == 0) return name;
            var device = _store.Table("AllNetworkDevices").Rows.Cast<DataRow>().FirstOrDefault(d => d["AssetID"].Equals(id));
            var card = _store.Table("NetworkCard").Rows.Cast<DataRow>().FirstOrDefault(c => c[0].Equals(id));
            return (device ?? card)?[1] as string;
        }

        /// <summary>The ports of one device, panel or card; front ones (true) or back ones (false) where ports have a location.</summary>
        private IEnumerable<DataRow> Ports(string assetName, bool? front)
        {
            foreach (var (entity, asset) in PortTables)
                foreach (DataRow port in _store.Table(entity).Rows)
                    if (Same(Cell(port, asset), assetName) && (front == null || Cell(port, "Port Location") == null || Same(Cell(port, "Port Location"), front.Value ? "Front" : "Back")))
                        yield return port;
        }

        private static string Cell(DataRow row, string column) => row.Table.Columns.Contains(column) ? row[column] as string : null;

        private static bool Same(string a, string b) => a != null && b != null && a.Equals(b, StringComparison.OrdinalIgnoreCase);

        private static string Pairs(string tableName, string valueName, string displayName, IEnumerable<(object Value, string Display)> rows)
        {
            var result = new DataTable(tableName);
            result.Columns.Add(valueName, typeof(int));
            result.Columns.Add(displayName, typeof(string));
            foreach (var row in rows) result.Rows.Add(row.Value, row.Display);
            return Xml(result);
        }
    }
}
