#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel {
    
    
    internal sealed partial class Globals {
        
        private static ThisWorkbook _ThisWorkbook;
        
        private static Sheet1 _Sheet1;
        
        private static Sheet2 _Sheet2;
        
        private static Sheet3 _Sheet3;
        
        private static Sheet4 _Sheet4;
        
        private static Sheet5 _Sheet5;
        
        private static Sheet6 _Sheet6;
        
        private static Sheet7 _Sheet7;
        
        private static Sheet8 _Sheet8;
        
        private static Sheet9 _Sheet9;
        
        private static Sheet10 _Sheet10;
        
        private static Sheet11 _Sheet11;
        
        private static Sheet12 _Sheet12;
        
        private static Sheet13 _Sheet13;
        
        private static Sheet14 _Sheet14;
        
        private static Sheet15 _Sheet15;
        
        private static Validation _Validation;
        
        private static Microsoft.Office.Tools.Excel.Factory _factory;
        
        private static ThisRibbonCollection _ThisRibbonCollection;
    }
}
