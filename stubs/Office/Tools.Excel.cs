// Stand-in for the VSTO host items and controls (Microsoft.Office.Tools.Excel): only what the workbooks call.
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Tools.Excel
{
    public class WorkbookBase
    {
        public Interop.Excel.Application Application { get; } = new Interop.Excel.Application();
        public XmlMaps XmlMaps { get; } = new XmlMaps();
    }

    public class ListObject
    {
        public ListColumns ListColumns { get; } = new ListColumns();
        public object DataSource { get; set; }

        public void SetDataBinding(object dataSource)
        {
            DataSource = dataSource;
        }
    }

    public class Worksheet
    {
        public CustomProperties CustomProperties { get; } = new CustomProperties();
    }
}
