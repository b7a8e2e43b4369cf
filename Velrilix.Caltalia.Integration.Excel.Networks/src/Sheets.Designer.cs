#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Networks {
    
    // The workbook's sheet host items: each one hands itself to Globals when the host initializes it.
    
    public sealed partial class Sheet1 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet1(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet1", "Sheet1") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet1 = this;
        }
    }
    
    public sealed partial class Sheet2 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet2(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet2", "Sheet2") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet2 = this;
        }
    }
    
    public sealed partial class Sheet3 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet3(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet3", "Sheet3") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet3 = this;
        }
    }
    
    public sealed partial class Sheet4 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet4(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet4", "Sheet4") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet4 = this;
        }
    }
    
    public sealed partial class Sheet5 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet5(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet5", "Sheet5") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet5 = this;
        }
    }
    
    public sealed partial class Sheet6 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet6(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet6", "Sheet6") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet6 = this;
        }
    }
    
    public sealed partial class Sheet7 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet7(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet7", "Sheet7") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet7 = this;
        }
    }
    
    public sealed partial class Sheet9 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet9(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet9", "Sheet9") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet9 = this;
        }
    }
    
    public sealed partial class Sheet10 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet10(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet10", "Sheet10") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet10 = this;
        }
    }
    
    public sealed partial class Sheet11 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet11(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet11", "Sheet11") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet11 = this;
        }
    }
    
    public sealed partial class Sheet12 : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Sheet12(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Sheet12", "Sheet12") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Sheet12 = this;
        }
    }
    
    public sealed partial class Validation : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Validation(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Validation", "Validation") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Validation = this;
        }
    }
}
