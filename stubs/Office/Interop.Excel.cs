// Stand-in for Excel's COM object model (Microsoft.Office.Interop.Excel): only what the workbooks call.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCutCopyMode { xlCopy = 1, xlCut = 2 }

    public class ErrorCheckingOptions
    {
        public bool NumberAsText { get; set; } = true;
        public bool TextDate { get; set; } = true;
    }

    public class Application
    {
        public XlCutCopyMode CutCopyMode { get; set; }
        public ErrorCheckingOptions ErrorCheckingOptions { get; } = new ErrorCheckingOptions();
        public bool DisplayAlerts { get; set; } = true;
    }

    public class XmlMap
    {
        public string Name { get; set; }
        public string RootElementName { get; internal set; }
    }

    public class XmlMaps : IEnumerable
    {
        private readonly List<XmlMap> _maps = new List<XmlMap>();

        public XmlMap Add(string Schema, object RootElementName)
        {
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(Schema);
            var root = RootElementName as string;
            if (root == null)
            {
                var element = doc.DocumentElement?.SelectSingleNode("*[local-name()='element']") as System.Xml.XmlElement;
                root = element?.GetAttribute("name");
            }
            var map = new XmlMap { Name = root, RootElementName = root };
            _maps.Add(map);
            return map;
        }

        public IEnumerator GetEnumerator() => _maps.GetEnumerator();
    }

    public class XPath
    {
        public XmlMap Map { get; private set; }
        public string Value { get; private set; }

        public void SetValue(XmlMap Map, string XPath, object SelectionNamespace, object Repeating)
        {
            this.Map = Map;
            Value = XPath;
        }
    }

    public class ListColumn
    {
        public string Name { get; set; }
        public XPath XPath { get; } = new XPath();
    }

    public class ListColumns : IEnumerable
    {
        internal readonly List<ListColumn> Items = new List<ListColumn>();
        public int Count => Items.Count;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class CustomProperties
    {
    }
}
