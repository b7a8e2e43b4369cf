namespace Velrilix.Caltalia.Integration.Excel.Discovery
{
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    sealed partial class Globals
    {
        Globals() { }
        internal static ThisWorkbook ThisWorkbook
        {
            get { return _ThisWorkbook; }
            set { if (_ThisWorkbook == null) _ThisWorkbook = value; else throw new System.NotSupportedException(); }
        }
        internal static global::Microsoft.Office.Tools.Excel.Factory Factory
        {
            get { return _factory; }
            set { if (_factory == null) _factory = value; else throw new System.NotSupportedException(); }
        }
        internal static Velrilix.Caltalia.Integration.Excel.Discovery.ThisRibbonCollection Ribbons
        {
            get
            {
                if (_ThisRibbonCollection == null)
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                return _ThisRibbonCollection;
            }
        }
    }
}
