using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelHost;
using Velrilix.Caltalia.Integration.Excel.Shared;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Discovery
{
    /// <summary>
    /// The Discovery workbook as ExcelHost opens it from its document, once per test run, against a replacement
    /// service of its own (the service's data, in a process no other suite changes); what a user does to it: press
    /// buttons, select and write cells, answer dialogs.
    /// </summary>
    internal static class DiscoveryWorkbook
    {
        private static WorkbookHost _host;

        public static string Root
        {
            get
            {
                var root = new DirectoryInfo(Path.GetDirectoryName(typeof(CaltaliaServiceFixture).Assembly.Location));
                while (!File.Exists(Path.Combine(root.FullName, "Velrilix.Caltalia.Integration.Excel.slnx"))) root = root.Parent;
                return root.FullName;
            }
        }

        public static string ServiceFolder => Path.Combine(Root, "stubs", "CaltaliaService", "bin", "Debug", "net10.0");

        /// <summary>A copy of the service's data in a folder of that name, for a service of its own.</summary>
        public static string CopyOfServiceData(string name)
        {
            var folder = Path.Combine(Path.GetTempPath(), name);
            Directory.CreateDirectory(Path.Combine(folder, "Data"));
            foreach (var file in Directory.GetFiles(ServiceFolder, "*.csv").Concat(Directory.GetFiles(Path.Combine(ServiceFolder, "Data"))))
                File.Copy(file, Path.Combine(folder, file.Substring(ServiceFolder.Length + 1)), true);
            return folder;
        }

        public static WorkbookHost Open(CaltaliaServiceFixture service)
        {
            service.Use("--data", ServiceFolder);
            if (_host == null)
            {
                _host = WorkbookHost.Open(Path.Combine(Root, "Velrilix.Caltalia.Integration.Excel.Discovery", "Workbook.txt"));
                _host.Window.Show();
                Application.DoEvents();
            }
            return _host;
        }

        /// <summary>The pane the Actions pane shows.</summary>
        public static Control Pane => _host.ActionsPane.Controls[0];

        /// <summary>Goes Home (from whatever pane shows) and presses a Home load button.</summary>
        public static Control Load(string button)
        {
            if (Pane.Name != "ucHome") Press("btnHome");
            Press(button);
            return Pane;
        }

        public static string ActiveSheet => ((Microsoft.Office.Interop.Excel.Worksheet)_host.Workbook.ActiveSheet).Name;

        public static void Press(string button) => Pane.Find<Button>(button).PerformClick();

        public static Microsoft.Office.Interop.Excel.Range Cell(string sheet, string cell) => _host.Sheet(sheet).get_Range(cell);

        /// <summary>Selects a cell as the user's click would.</summary>
        public static void Select(string sheet, string cell) => Cell(sheet, cell).Select();

        /// <summary>Writes a cell as the user's typing would, after selecting it.</summary>
        public static void Type(string sheet, string cell, object value)
        {
            Select(sheet, cell);
            Cell(sheet, cell).Value2 = value;
        }

        /// <summary>The text of column B (the first shown column) from row 3 down, as the sheet shows it.</summary>
        public static List<string> ColumnB(string sheet)
        {
            var values = new List<string>();
            for (int row = 3; Cell(sheet, "B" + row).Value2 != null; row++) values.Add(Convert.ToString(Cell(sheet, "B" + row).Value2));
            return values;
        }

        /// <summary>The sheet row whose column B shows the text.</summary>
        public static int RowOf(string sheet, string text) => ColumnB(sheet).IndexOf(text) + 3;

        /// <summary>Runs answer on each form of that class that opens, until disposed.</summary>
        public static IDisposable OnOpen(string formClass, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            Form answered = null;
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == formClass);
                if (form == null || form == answered) return;
                answered = form;
                answer(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Lets the message loop run until the condition holds (or 20 s pass).</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (var waited = Stopwatch.StartNew(); !condition() && waited.Elapsed.TotalSeconds < 20;) Application.DoEvents();
            return condition();
        }

        /// <summary>The rows of an entity as the service holds them.</summary>
        public static DataTable Stored(string entity) =>
            Helper.ReturnDsFromString(Helper.GetWebService(new Credentials(), ApplicationId.Discovery).GetDataWithoutLookups(entity, 0, 0)).Tables[0];

        public static List<string> Stored(string entity, string column) => Stored(entity).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToList();
    }
}
