#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Networks {
    
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    internal sealed partial class Globals {
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.ThisWorkbook _ThisWorkbook;
        
        private Globals() {
        }
        
        internal static ThisWorkbook ThisWorkbook {
            get {
                return Globals._ThisWorkbook;
            }
            set {
                if ((_ThisWorkbook == null)) {
                    _ThisWorkbook = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet1 _Sheet1;
        
        private static Microsoft.Office.Tools.Excel.Factory _factory;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.ThisRibbonCollection _ThisRibbonCollection;
        
        internal static Microsoft.Office.Tools.Excel.Factory Factory {
            get {
                return _factory;
            }
            set {
                if ((_factory == null)) {
                    _factory = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static ThisRibbonCollection Ribbons {
            get {
                if ((_ThisRibbonCollection == null)) {
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
        
        internal static Validation Validation {
            get {
                return _Validation;
            }
            set {
                if ((_Validation == null)) {
                    _Validation = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet10 _Sheet10;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet11 _Sheet11;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet12 _Sheet12;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet2 _Sheet2;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet3 _Sheet3;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet4 _Sheet4;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet5 _Sheet5;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet6 _Sheet6;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet7 _Sheet7;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Sheet9 _Sheet9;
        
        private static Velrilix.Caltalia.Integration.Excel.Networks.Validation _Validation;
    }
}

#pragma warning restore 1591
