using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.Networks.NetworksWorkbook;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Networks
{
    /// <summary>The rules the Networks workbook's jobs rest on: selection, list protection and the sheet that empties on synchronising.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class NetworksRuleTests : IDisposable
    {
        private readonly ExcelHost.WorkbookHost _host;

        public NetworksRuleTests(CaltaliaServiceFixture service)
        {
            _host = Open(service);
        }

        public void Dispose() => Close();

        [Fact]
        public void SelectingARowShowsItInTheLookupsAndEnablesTheAddButtonWhichLeavingTheListDisables()
        {
            const string sheet = "Network Card Devices";
            var pane = Load("btnLoadNCD");
            var add = (Button)_host.ActionsPane.Controls.Find("btnAddNetworkCard", false).Single();
            var state = pane.Find<ComboBox>("State");

            Select(sheet, "C4");
            Assert.Equal("Available", state.Text);
            Assert.True(add.Enabled && state.Enabled);
            Select(sheet, "C3");
            Assert.Equal("Connected", state.Text);

            Select(sheet, "C40");
            Assert.False(add.Enabled || state.Enabled);
        }

        [Fact]
        public void ANamingSheetRefusesARowTypedBelowItsTable()
        {
            const string sheet = "Patch Panel Port Naming";
            Load("btnLoadPPPN");
            int rows = Sheet(sheet).ListObjects[1].ListRows.Count;
            Messages.Clear();

            Type(sheet, $"I{rows + 3}", "A99");

            Assert.Equal(rows, Sheet(sheet).ListObjects[1].ListRows.Count);
            Assert.Contains(Messages, m => m.Contains("does not allow rows to be added"));
        }

        [Fact]
        public void SynchronisedRowsLeaveTheCreateNetworkCardAndMapPortSheet()
        {
            const string sheet = "Create Network Card & Map Port";
            var pane = Load("btnLoadCNCMP");
            Type(sheet, "B3", "SRV-LDN-01");
            Type(sheet, "C3", "NIC-LDN-02");

            pane.Find<Button>("btnSync").PerformClick();

            Assert.Equal("", Cell(sheet, "C3"));
            Assert.Single(Stored("Networks.CreateNetworkCardAndMapPort").Select("[Source Asset Card] = 'NIC-LDN-02'"));
        }
    }
}
