// Stand-in for Excel's window around a workbook: one tab per sheet (a grid over its cells) and the Actions pane
// docked on the right. Closing asks the workbook (BeforeClose); Ctrl+S saves (BeforeSave).
using System;
using System.Linq;
using System.Windows.Forms;

namespace ExcelHost
{
    public class WorkbookWindow : Form
    {
        private readonly WorkbookHost _host;
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
        private bool _switching;

        public WorkbookWindow(WorkbookHost host)
        {
            _host = host;
            Text = System.IO.Path.GetFileNameWithoutExtension(host.Document.AssemblyPath);
            Width = 1200;
            Height = 800;
            KeyPreview = true;

            foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in host.Workbook.Worksheets)
            {
                var page = new TabPage(sheet.Name) { Tag = sheet };
                page.Controls.Add(new SheetGrid(sheet) { Dock = DockStyle.Fill });
                _tabs.TabPages.Add(page);
                sheet.ContentChanged += (s, e) => page.Text = sheet.Name;
            }
            Controls.Add(_tabs);

            var pane = host.ActionsPane;
            if (pane != null)
            {
                pane.Dock = DockStyle.Right;
                pane.Width = 300;
                pane.ControlAdded += (s, e) => pane.Width = Math.Max(300, pane.Controls.Cast<Control>().Max(c => c.Width) + SystemInformation.VerticalScrollBarWidth);
                Controls.Add(new Splitter { Dock = DockStyle.Right });
                Controls.Add(pane);
            }

            ShowActiveSheet();
            _tabs.SelectedIndexChanged += (s, e) =>
            {
                if (!_switching)
                    ((Microsoft.Office.Interop.Excel.Worksheet)_tabs.SelectedTab.Tag).Activate();
            };
            host.Workbook.SheetActivate += sh => ShowActiveSheet();
        }

        public SheetGrid Grid(string sheetName) =>
            _tabs.TabPages.Cast<TabPage>().First(p => ((Microsoft.Office.Interop.Excel.Worksheet)p.Tag).Name == sheetName).Controls.OfType<SheetGrid>().First();

        private void ShowActiveSheet()
        {
            _switching = true;
            _tabs.SelectedTab = _tabs.TabPages.Cast<TabPage>().First(p => p.Tag == _host.Workbook.ActiveSheet);
            _switching = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.S))
            {
                _host.Save();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        internal bool InClosing { get; private set; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            InClosing = true;
            if (!_host.IsClosed && !_host.Close())
                e.Cancel = true;
            InClosing = false;
            base.OnFormClosing(e);
        }
    }
}
