#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Power {
    
    
    internal sealed partial class Globals {
        
        private static ThisWorkbook _ThisWorkbook;
        
        private static PDU _PDU;
        
        private static PDUPanel _PDUPanel;
        
        private static Receptacle _Receptacle;
        
        private static Powerstrip _Powerstrip;
        
        private static BreakerToAsset _BreakerToAsset;
        
        private static AssetToAsset _AssetToAsset;
        
        private static PDUBreaker _PDUBreaker;
        
        private static Auxiliary _Auxiliary;
        
        private static PowerStripOutletNaming _PowerStripOutletNaming;
        
        private static StaticSwitch _StaticSwitch;
        
        private static UPS _UPS;
        
        private static Utility _Utility;
        
        private static Validation _Validation;
        
        private static Microsoft.Office.Tools.Excel.Factory _factory;
        
        private static ThisRibbonCollection _ThisRibbonCollection;
    }
}
