using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelHost;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Networks
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// The Networks workbook as the host opens it from its document, for one test (Close ends it), with its
    /// window shown and message boxes answered Yes (their captions and texts collected in Messages).
    /// </summary>
    internal static class NetworksWorkbook
    {
        private static WorkbookHost _host;
        private static IDisposable _answerer;

        public static List<string> Messages { get; } = new List<string>();

        public static WorkbookHost Open(CaltaliaServiceFixture service)
        {
            service.Use();
            _answerer = FormDriver.AnswerMessageBoxes(DialogResult.Yes, Messages);
            _host = WorkbookHost.Open(Path.Combine(Path.GetDirectoryName(typeof(CaltaliaServiceFixture).Assembly.Location), "..", "..", "..", "..", "Velrilix.Caltalia.Integration.Excel.Networks", "Workbook.txt"));
            _host.Window.Show();
            Application.DoEvents();
            return _host;
        }

        public static void Close()
        {
            _host.Close();
            _answerer.Dispose();
        }

        /// <summary>The sheet's control in the Actions pane (the first control there).</summary>
        public static Control Pane => _host.ActionsPane.Controls[0];

        /// <summary>Goes Home from whatever pane shows and presses a Home load button.</summary>
        public static Control Load(string button)
        {
            if (Pane.Name != "ucHome") Pane.Find<Button>("btnHome").PerformClick();
            Pane.Find<Button>(button).PerformClick();
            return Pane;
        }

        /// <summary>The text of a cell of a sheet.</summary>
        public static string Cell(string sheet, string cell) => Convert.ToString(_host.Sheet(sheet).get_Range(cell).Value2);

        /// <summary>Selects a cell, as the user's click does.</summary>
        public static void Select(string sheet, string cell) => _host.Sheet(sheet).get_Range(cell).Select();

        /// <summary>Selects a cell and types a value into it.</summary>
        public static void Type(string sheet, string cell, object value)
        {
            var range = _host.Sheet(sheet).get_Range(cell);
            range.Select();
            range.Value2 = value;
        }

        /// <summary>Opens a lookup's drop-down (the cascade asks the service) and picks the item with that text.</summary>
        public static List<string> Pick(ComboBox combo, string text)
        {
            FormDriver.Raise(combo, "OnDropDown", EventArgs.Empty);
            var items = combo.Items.Cast<object>().Select(combo.GetItemText).ToList();
            combo.SelectedIndex = items.IndexOf(text);
            return items;
        }

        /// <summary>The rows the service holds for an entity.</summary>
        public static DataTable Stored(string entity) =>
            Helper.ReturnDsFromString(Helper.GetWebService(new Credentials(), ApplicationId.Networks).GetDataWithoutLookups(entity, 0, 0)).Tables[0];

        public static DataRow Stored(string entity, int id) => Stored(entity).Rows.Cast<DataRow>().SingleOrDefault(r => (int)r[0] == id);

        /// <summary>The sheet as the host shows it.</summary>
        public static Excel.Worksheet Sheet(string name) => _host.Sheet(name);
    }
}
