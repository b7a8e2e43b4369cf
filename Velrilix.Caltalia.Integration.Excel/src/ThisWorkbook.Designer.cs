#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel {
    
    
    public sealed partial class ThisWorkbook {
        
        internal const string ChassisMountedAssetSheetName = "Maps~ChassisMountedAsset";
        
        internal const string HostPortSheetName = "Maps~Host-Port";
        
        internal const string AssetIPAddressPortSheetName = "Maps~Asset IP Address - Port";
        
        internal const string IternalEquipmentUtilisationSheetName = "Equipment~Utilization";
        
        internal const string InternalEquipmentItemNotesSheetName = "Equipment~Item Notes";
        
        internal const string InternalEquipmentUtilisationNotesSheetName = "Equipment~Utilization Notes";
        
        internal Microsoft.Office.Tools.ActionsPane ActionsPane;
        
        internal Microsoft.Office.Interop.Excel.Application ThisApplication;
        
        private object missing;
        
        private DataManager dmController;
        
        internal Velrilix.Caltalia.Integration.Excel.Shared.Credentials Credentials;
    }
}
