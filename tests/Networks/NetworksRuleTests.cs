/*
 * Checks rules the Networks workbook enforces: lookups and the add button follow the selected row,
 * a naming sheet's table cannot grow from below, and the Create Network Card & Map Port sheet
 * creates records on sync or refuses the row. Each test opens a fresh workbook in the constructor
 * and closes it in Dispose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.Networks.NetworksWorkbook;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Networks
{
    /// <summary>The rules the Networks workbook's jobs rest on: selection, list protection and the sheet whose synchronised rows make cards and port mappings.</summary>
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

            // Selecting a row shows that row's state in the State lookup: C4 is Available and C3
            // is Connected.
            Select(sheet, "C4");
            Assert.Equal("Available", state.Text);
            Assert.True(add.Enabled && state.Enabled);
            Select(sheet, "C3");
            Assert.Equal("Connected", state.Text);

            // C40 lies outside the list, so the add button and the lookup must both turn disabled.
            Select(sheet, "C40");
            Assert.False(add.Enabled || state.Enabled);
        }

        [Fact]
        public void ANamingSheetRefusesARowTypedBelowItsTable()
        {
            const string sheet = "Patch Panel Port Naming";
            Load("btnLoadPPPN");
            // ListObjects is 1-based, so [1] is the sheet's first table.
            int rows = Sheet(sheet).ListObjects[1].ListRows.Count;
            // Messages is static and shared across tests, so it is cleared to keep only this
            // edit's message boxes.
            Messages.Clear();

            // Data starts at row 3. With 5 rows the table ends at row 7, so I8 is the first cell
            // below it.
            Type(sheet, $"I{rows + 3}", "A99");

            Assert.Equal(rows, Sheet(sheet).ListObjects[1].ListRows.Count);
            // The refusal's message box is answered Yes and recorded by the answerer that Open
            // started.
            Assert.Contains(Messages, m => m.Contains("does not allow rows to be added"));
        }

        [Fact]
        public void ASynchronisedRowOfCreateNetworkCardAndMapPortMakesTheCardAndTheMappingAndLeavesTheSheet()
        {
            const string sheet = "Create Network Card & Map Port";
            var pane = Load("btnLoadCNCMP");
            foreach (var (cell, value) in new[] { ("B3", "SRV-LDN-01"), ("C3", "NIC-LDN-02"), ("D3", "Dual Port 10G NIC"), ("E3", "eth0"), ("F3", "SW-LDN-01"), ("M3", "Gi1/0/2"), ("N3", "Planned") })
                Type(sheet, cell, value);

            pane.Find<Button>("btnSync").PerformClick();
            // Reloading after the sync must leave C3 empty, because the synchronised row leaves
            // the sheet.
            pane.Find<Button>("btnLoad").PerformClick();

            Assert.Equal("", Cell(sheet, "C3"));
            // A dual-port card must have produced exactly two card ports under its parent asset.
            Assert.Equal(2, Stored("Networks.NetworkCardPort").Select("[Card Name] = 'NIC-LDN-02' AND [Parent Asset Name] = 'SRV-LDN-01'").Length);
            Assert.Single(Stored("Networks.NetworkCardPortMapping").Select("[Source Asset Card] = 'NIC-LDN-02' AND [Source Port Name] = 'eth0' AND [Destination Port Name] = 'Gi1/0/2' AND State = 'Planned'"));
        }

        [Fact]
        public void ARowOfCreateNetworkCardAndMapPortNamingNoSuchDestinationPortIsRefusedOnTheSheet()
        {
            const string sheet = "Create Network Card & Map Port";
            var pane = Load("btnLoadCNCMP");
            // M3 names a destination port that does not exist, and no source port is typed in E3.
            foreach (var (cell, value) in new[] { ("B3", "SRV-LDN-01"), ("C3", "NIC-LDN-03"), ("D3", "Dual Port 10G NIC"), ("F3", "SW-LDN-01"), ("M3", "Gi9/9") })
                Type(sheet, cell, value);

            pane.Find<Button>("btnSync").PerformClick();

            // The refused row stays on the sheet, its error names the port and cell M3, and no
            // card is stored.
            Assert.Equal("NIC-LDN-03", Cell(sheet, "C3"));
            Assert.Contains(pane.Find<ListBox>("lstErrors").Items.Cast<string>(), e => e.Contains("Gi9/9' does not exist") && e.Contains("Cell = M3"));
            Assert.Empty(Stored("NetworkCard").Select("AssetName = 'NIC-LDN-03'"));
        }
    }
}
