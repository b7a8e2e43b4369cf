using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelHost;
using Velrilix.Caltalia.Integration.Excel.Shared;

namespace Velrilix.Caltalia.Integration.Excel.Tests.DataIntegration
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// The Data Integration workbook opened through the host as the program opens it, with its window shown and
    /// message boxes answered (their captions and texts collected in Messages). Disposing closes it.
    /// </summary>
    public sealed class DataIntegrationWorkbook : IDisposable
    {
        private readonly IDisposable _answerer;

        public DataIntegrationWorkbook()
        {
            _answerer = FormDriver.AnswerMessageBoxes(() => Answer, Messages);
            Host = WorkbookHost.Open(Path.Combine(Path.GetDirectoryName(typeof(CaltaliaServiceFixture).Assembly.Location), "..", "..", "..", "..", "Velrilix.Caltalia.Integration.Excel", "Workbook.txt"));
            Host.Window.Show();
        }

        public WorkbookHost Host { get; }
        public List<string> Messages { get; } = new List<string>();
        public DialogResult Answer { get; set; } = DialogResult.Yes;
        public Control Pane => Host.ActionsPane.Controls[0];
        public Excel.Worksheet ActiveSheet => (Excel.Worksheet)Host.ThisWorkbook.ActiveSheet;

        /// <summary>Picks the group and sheet on Home, sets the page size and presses Load.</summary>
        public void LoadFromHome(string group, string sheet, int pageSize = 2000)
        {
            var home = Pane;
            home.Find<ComboBox>("cboAvailableGroups").SelectedItem = group;
            var sheets = home.Find<ComboBox>("cboAvailableSheets");
            sheets.SelectedItem = sheets.Items.Cast<ComboBoxItem>().Single(i => i.Alias == sheet);
            home.Find<Int32TextBox>("txtPageSize").Value = pageSize;
            home.Find<Button>("btnLoad").PerformClick();
        }

        /// <summary>The cell texts of a sheet row, from column A.</summary>
        public string[] Row(int row, int columns) =>
            Enumerable.Range(1, columns).Select(c => Convert.ToString(ActiveSheet.Cells[row, c].Value2)).ToArray();

        /// <summary>Selects a cell and types a value into it, as the user does.</summary>
        public void Type(int row, int column, object value)
        {
            ActiveSheet.Cells[row, column].Select();
            ActiveSheet.Cells[row, column].Value2 = value;
        }

        /// <summary>The rows the service holds for an entity.</summary>
        public static DataTable Stored(string entity) =>
            Helper.ReturnDsFromString(Helper.GetWebService(new Credentials(), ApplicationId.DataIntegration).GetDataWithoutLookups(entity, 0, 0)).Tables[0];

        public void Dispose()
        {
            Answer = DialogResult.Yes;
            Host.Close();
            _answerer.Dispose();
        }
    }
}
