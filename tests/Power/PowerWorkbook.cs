using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelHost;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Power
{
    /// <summary>
    /// The Power workbook as ExcelHost opens it from its document, once per test run (its Globals are set once),
    /// against the replacement service (reporting imperial units, checking concurrency); what a user does to it: press
    /// buttons, select and write cells, pick in the lookups, answer dialogs. Disposing closes it.
    /// </summary>
    public sealed class PowerWorkbook : IDisposable
    {
        private static WorkbookHost _host;

        public WorkbookHost Open(CaltaliaServiceFixture service)
        {
            service.Use("--imperial", "true");
            UserSettings.DefaultLookUpSize = 1000;
            if (_host == null)
            {
                var root = new DirectoryInfo(Path.GetDirectoryName(typeof(CaltaliaServiceFixture).Assembly.Location));
                while (!File.Exists(Path.Combine(root.FullName, "Velrilix.Caltalia.Integration.Excel.slnx"))) root = root.Parent;
                _host = WorkbookHost.Open(Path.Combine(root.FullName, "Velrilix.Caltalia.Integration.Excel.Power", "Workbook.txt"));
                _host.Window.Show();
                Application.DoEvents();
            }
            return _host;
        }

        /// <summary>Closes the workbook and disposes the panes it keeps (their drop-downs must not be left to finalizers).</summary>
        public void Dispose()
        {
            if (_host == null) return;
            using (FormDriver.AnswerMessageBoxes(DialogResult.Yes)) _host.Close();
            var panes = (IDictionary<string, UserControl>)_host.ThisWorkbook.GetType().GetField("loadedUserControls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_host.ThisWorkbook);
            foreach (var pane in panes.Values) pane.Dispose();
            _host.Window.Dispose();
        }

        /// <summary>The control the Actions pane shows.</summary>
        public static Control Pane => _host.ActionsPane.Controls[0];

        /// <summary>Goes Home (from whatever pane shows) and presses a Home load button, answering Yes to any question.</summary>
        public static Control Load(string button)
        {
            if (Pane.Name != "ucHome") Pane.Find<Button>("btnHome").PerformClick();
            using (FormDriver.AnswerMessageBoxes(DialogResult.Yes)) Pane.Find<Button>(button).PerformClick();
            return Pane;
        }

        /// <summary>Writes a cell of the active row's sheet as the user's typing would, after selecting it.</summary>
        public static void Type(string sheet, string cell, object value)
        {
            var range = _host.Sheet(sheet).get_Range(cell);
            range.Select();
            range.Value2 = value;
        }

        /// <summary>Picks a lookup item by its text.</summary>
        public static void Pick(ComboBox combo, string text)
        {
            if (!combo.Items.Cast<object>().Any()) FormDriver.Raise(combo, "OnDropDown", EventArgs.Empty);
            combo.SelectedIndex = Enumerable.Range(0, combo.Items.Count).First(i => combo.GetItemText(combo.Items[i]) == text);
        }

        /// <summary>The rows of a power entity as the service holds them.</summary>
        public static DataTable Stored(string entity) =>
            Helper.ReturnDsFromString(Helper.GetWebService(new Credentials(), ApplicationId.Power).GetDataWithoutLookups(entity, 0, 0)).Tables[0];

        public static DataRow Stored(string entity, int id) => Stored(entity).Rows.Cast<DataRow>().Single(r => (int)r[0] == id);

        /// <summary>Marks the existing breaker P2/1 unpowered in the store, as a chain worked out no more would leave it.</summary>
        public static void UnpowerBreaker()
        {
            var row = Stored("Power.PDUBreaker", 7);
            row["Is Powered"] = false;
            Helper.GetWebService(new Credentials(), ApplicationId.Power).UpdateData(Helper.WriteDataRowXML(row));
        }
    }
}
