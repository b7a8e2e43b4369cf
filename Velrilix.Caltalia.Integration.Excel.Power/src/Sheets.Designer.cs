#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Power {
    
    // The workbook's sheet host items: each one hands itself to Globals when the host initializes it.
    
    public sealed partial class PDU : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public PDU(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "PDU", "PDU") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.PDU = this;
        }
    }
    
    public sealed partial class PDUPanel : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public PDUPanel(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "PDUPanel", "PDUPanel") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.PDUPanel = this;
        }
    }
    
    public sealed partial class Receptacle : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Receptacle(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Receptacle", "Receptacle") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Receptacle = this;
        }
    }
    
    public sealed partial class Powerstrip : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Powerstrip(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Powerstrip", "Powerstrip") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Powerstrip = this;
        }
    }
    
    public sealed partial class BreakerToAsset : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public BreakerToAsset(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "BreakerToAsset", "BreakerToAsset") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.BreakerToAsset = this;
        }
    }
    
    public sealed partial class AssetToAsset : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public AssetToAsset(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "AssetToAsset", "AssetToAsset") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.AssetToAsset = this;
        }
    }
    
    public sealed partial class PDUBreaker : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public PDUBreaker(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "PDUBreaker", "PDUBreaker") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.PDUBreaker = this;
        }
    }
    
    public sealed partial class Auxiliary : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Auxiliary(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Auxiliary", "Auxiliary") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Auxiliary = this;
        }
    }
    
    public sealed partial class PowerStripOutletNaming : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public PowerStripOutletNaming(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "PowerStripOutletNaming", "PowerStripOutletNaming") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.PowerStripOutletNaming = this;
        }
    }
    
    public sealed partial class StaticSwitch : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public StaticSwitch(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "StaticSwitch", "StaticSwitch") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.StaticSwitch = this;
        }
    }
    
    public sealed partial class UPS : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public UPS(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "UPS", "UPS") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.UPS = this;
        }
    }
    
    public sealed partial class Utility : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Utility(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Utility", "Utility") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Utility = this;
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
