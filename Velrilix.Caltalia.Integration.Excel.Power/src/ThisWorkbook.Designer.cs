#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Power {
    
    
    public sealed partial class ThisWorkbook {
        
        internal const string PDUSheetName = "PDU";
        
        internal const string PDUPanelSheetName = "PDU Panel";
        
        internal const string PDUBreakerSheetName = "PDU Breaker";
        
        internal const string ReceptacleSheetName = "Receptacle";
        
        internal const string PowerstripSheetName = "Power Strip";
        
        internal const string PowerstripOutletNamingSheetName = "Power Strip Outlet Naming";
        
        internal const string BreakerToAssetSheetName = "Breaker to Asset";
        
        internal const string AssetToAssetSheetName = "Asset to Asset";
        
        internal const string AuxiliarySheetName = "Auxiliary";
        
        internal const string StaticSwitchSheetName = "Static Switch";
        
        internal const string UPSSheetName = "UPS";
        
        internal const string UtilitySheetName = "Utility";
        
        internal Microsoft.Office.Tools.ActionsPane ActionsPane;
        
        internal Microsoft.Office.Interop.Excel.Application ThisApplication;
        
        private object missing;
        
        private DataManager dmController;
        
        internal Velrilix.Caltalia.Integration.Excel.Shared.Credentials Credentials;
    }
}
