#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Discovery {
    
    
    public sealed partial class ThisWorkbook {
        
        internal Microsoft.Office.Tools.ActionsPane ActionsPane;
        
        internal Microsoft.Office.Interop.Excel.Application ThisApplication;
        
        private object missing;
        
        private DataManager dmController;
        
        internal Velrilix.Caltalia.Integration.Excel.Shared.Credentials Credentials;
    }
}
