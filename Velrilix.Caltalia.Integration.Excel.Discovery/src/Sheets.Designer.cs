#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Discovery {
    
    // The workbook's sheet host items: each one hands itself to Globals when the host initializes it, and
    // passes the sheet's selection on to the DataManager (and to its pane's SelectedSheetTarget, where it has one).
    
    public sealed partial class AssetResolution : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public AssetResolution(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "AssetResolution", "AssetResolution") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.AssetResolution = this;
            this.SelectionChange += new Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler(this.AssetResolution_SelectionChange);
        }
        
        private void AssetResolution_SelectionChange(Microsoft.Office.Interop.Excel.Range Target) {
            Globals.ThisWorkbook.DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);
            if (Globals.ThisWorkbook.ActionsPane.Controls.Count > 0 && Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucAssetResolution pane)
                pane.SelectedSheetTarget = Target;
        }
    }
    
    public sealed partial class AssociatedAssets : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public AssociatedAssets(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "AssociatedAssets", "AssociatedAssets") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.AssociatedAssets = this;
            this.SelectionChange += new Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler(this.AssociatedAssets_SelectionChange);
        }
        
        private void AssociatedAssets_SelectionChange(Microsoft.Office.Interop.Excel.Range Target) {
            Globals.ThisWorkbook.DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);
        }
    }
    
    public sealed partial class Exclusions : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Exclusions(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Exclusions", "Exclusions") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Exclusions = this;
            this.SelectionChange += new Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler(this.Exclusions_SelectionChange);
        }
        
        private void Exclusions_SelectionChange(Microsoft.Office.Interop.Excel.Range Target) {
            Globals.ThisWorkbook.DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);
        }
    }
    
    public sealed partial class Aliases : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public Aliases(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "Aliases", "Aliases") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.Aliases = this;
            this.SelectionChange += new Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler(this.Aliases_SelectionChange);
        }
        
        private void Aliases_SelectionChange(Microsoft.Office.Interop.Excel.Range Target) {
            Globals.ThisWorkbook.DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);
        }
    }
    
    public sealed partial class QueueSummary : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public QueueSummary(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "QueueSummary", "QueueSummary") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.QueueSummary = this;
            this.SelectionChange += new Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler(this.QueueSummary_SelectionChange);
        }
        
        private void QueueSummary_SelectionChange(Microsoft.Office.Interop.Excel.Range Target) {
            Globals.ThisWorkbook.DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);
            if (Globals.ThisWorkbook.ActionsPane.Controls.Count > 0 && Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucQueueSummary pane)
                pane.SelectedSheetTarget = Target;
        }
    }
    
    public sealed partial class HostResolution : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public HostResolution(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "HostResolution", "HostResolution") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.HostResolution = this;
            this.SelectionChange += new Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler(this.HostResolution_SelectionChange);
        }
        
        private void HostResolution_SelectionChange(Microsoft.Office.Interop.Excel.Range Target) {
            Globals.ThisWorkbook.DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);
            if (Globals.ThisWorkbook.ActionsPane.Controls.Count > 0 && Globals.ThisWorkbook.ActionsPane.Controls[0] is UserControls.ucHostResolution pane)
                pane.SelectedSheetTarget = Target;
        }
    }
    
    public sealed partial class AssociatedHosts : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public AssociatedHosts(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "AssociatedHosts", "AssociatedHosts") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.AssociatedHosts = this;
            this.SelectionChange += new Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler(this.AssociatedHosts_SelectionChange);
        }
        
        private void AssociatedHosts_SelectionChange(Microsoft.Office.Interop.Excel.Range Target) {
            Globals.ThisWorkbook.DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);
        }
    }
    
    public sealed partial class CollectorStatus : Microsoft.Office.Tools.Excel.WorksheetBase {
        
        public CollectorStatus(Microsoft.Office.Tools.Excel.Factory factory, System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "CollectorStatus", "CollectorStatus") {
        }
        
        protected override void Initialize() {
            base.Initialize();
            Globals.CollectorStatus = this;
            this.SelectionChange += new Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler(this.CollectorStatus_SelectionChange);
        }
        
        private void CollectorStatus_SelectionChange(Microsoft.Office.Interop.Excel.Range Target) {
            Globals.ThisWorkbook.DataManagerController.UpdateActiveSheetCell(Target.Row, Target.Column);
        }
    }
}
