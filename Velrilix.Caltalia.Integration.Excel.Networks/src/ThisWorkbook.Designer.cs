namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    public sealed partial class ThisWorkbook
    {
        internal const string NetworkCardPortNamingSheetName = "Network Card Port Naming";

        internal const string PatchPanelPortNamingSheetName = "Patch Panel Port Naming";

        internal const string NetworkDevicePortNamingSheetName = "Network Device Port Naming";

        internal const string NetworkCardPortMappingSheetName = "Network Card Port Mapping";

        internal const string PatchPortMappingSheetName = "Patch Port Mapping";

        internal const string CablePortMappingSheetName = "Cable Port Mapping";

        internal const string MixedPortMappingSheetName = "Mixed Port Mapping";

        internal const string NetworkCardDevicesSheetName = "Network Card Devices";

        internal const string CreateNetworkCardAndMapPortSheetName = "Create Network Card & Map Port";

        internal const string PortGroupNamingSheetName = "Port Group Naming";

        internal const string ServiceProviderSheetName = "Service Provider";

        internal Microsoft.Office.Tools.ActionsPane ActionsPane;

        internal Microsoft.Office.Interop.Excel.Application ThisApplication;

        private object missing;

        private DataManager dmController;

        internal Velrilix.Caltalia.Integration.Excel.Shared.Credentials Credentials;

        internal System.Windows.Forms.Button btnAddNetworkCard;
    }
}
