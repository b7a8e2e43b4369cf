using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Tests.DataIntegration
{
    /// <summary>What a user does on the special sheets' panes: pick in a combo, select the new-row line.</summary>
    internal static class SpecialSheetDriver
    {
        /// <summary>Points the URL setting at a service of these tests' own (the rows they add stay out of the others' way).</summary>
        public static void UseOwnService(CaltaliaServiceFixture service)
        {
            Excel.Shared.UserSettings.DefaultLookUpSize = 1000;
            service.Use("--data", Path.Combine(Path.GetDirectoryName(typeof(CaltaliaServiceFixture).Assembly.Location), "..", "..", "..", "..", "stubs", "CaltaliaService", "bin", "Debug", "net10.0"));
        }

        /// <summary>Opens a combo's list and picks the item shown so, as the user would (a location-filter combo: in its drop-down).</summary>
        public static void Pick(ComboBox combo, string text)
        {
            FormDriver.Raise(combo, "OnDropDown", EventArgs.Empty);
            Application.DoEvents();
            if (combo is CustomComboBox custom)
            {
                var items = custom.DropDownControl.Find<ListBox>("lbItems");
                if (!items.Items.Contains(text)) throw new InvalidOperationException(text + " is not listed by " + combo.Name + ": " + string.Join(", ", items.Items.Cast<object>()));
                items.SelectedItem = text;
            }
            else
            {
                combo.SelectedIndex = combo.FindStringExact(text);
                if (combo.SelectedIndex < 0) throw new InvalidOperationException(text + " is not listed by " + combo.Name);
                FormDriver.Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
            }
            Application.DoEvents();
        }

        /// <summary>Selects the line below the table, where picking adds a row, and returns its number.</summary>
        public static int SelectNewRowLine(this DataIntegrationWorkbook workbook, int column = 2)
        {
            int row = 2;
            while (workbook.ActiveSheet.Cells[row, 1].Value2 != null) row++;
            workbook.ActiveSheet.Cells[row, column].Select();
            Application.DoEvents();
            return row;
        }
    }
}
