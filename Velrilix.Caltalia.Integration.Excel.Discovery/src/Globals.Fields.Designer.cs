#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Discovery {
    
    
    internal sealed partial class Globals {
        
        private static ThisWorkbook _ThisWorkbook;
        
        private static AssetResolution _AssetResolution;
        
        private static AssociatedAssets _AssociatedAssets;
        
        private static Exclusions _Exclusions;
        
        private static Aliases _Aliases;
        
        private static QueueSummary _QueueSummary;
        
        private static HostResolution _HostResolution;
        
        private static AssociatedHosts _AssociatedHosts;
        
        private static CollectorStatus _CollectorStatus;
        
        private static Microsoft.Office.Tools.Excel.Factory _factory;
        
        private static ThisRibbonCollection _ThisRibbonCollection;
    }
}
