/*
 * Runs xUnit checks of the special sheets' panes against the stub service, each test in the shared
 * service collection with a fresh workbook. The constructor points the service at these tests' own
 * data before opening the workbook, and Dispose closes it when the test ends. Each test loads a
 * sheet from Home, selects cells and drives combos or a drop-down search as a user would. It then
 * asserts on the pane's controls, the sheet's cells or the rows the service stores.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.DataIntegration.SpecialSheetDriver;

namespace Velrilix.Caltalia.Integration.Excel.Tests.DataIntegration
{
    /// <summary>The rules the special sheets' jobs rest on: which row a pick lands in, what a changed parent clears, which query feeds a picker.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class SpecialSheetRuleTests : IDisposable
    {
        private readonly DataIntegrationWorkbook _workbook;

        public SpecialSheetRuleTests(CaltaliaServiceFixture service)
        {
            UseOwnService(service);
            _workbook = new DataIntegrationWorkbook();
        }

        public void Dispose() => _workbook.Dispose();

        [Fact]
        public void APickOnALoadedRowChangesThatRowAndAddsNone()
        {
            _workbook.LoadFromHome("Maps", "Maps~Host-Port");
            var pane = _workbook.Pane;
            // Counted before the pick, so an unchanged count after Sync shows the pick replaced a
            // value instead of adding a row.
            int rows = DataIntegrationWorkbook.Stored("HostPortMap").Rows.Count;
            _workbook.ActiveSheet.Cells[2, 2].Select();
            Application.DoEvents();
            // Selecting row 2 loads that row into the pane, and the host combo showing it confirms
            // that the pick below edits a loaded row.
            Assert.Equal("host-ldn-01", pane.Find<ComboBox>("cboHostName").Text);

            Pick(pane.Find<ComboBox>("cboNetworkPort"), "eth1");
            pane.Find<Button>("btnSync").PerformClick();

            var stored = DataIntegrationWorkbook.Stored("HostPortMap");
            Assert.Equal(rows, stored.Rows.Count);
            // Single throws unless exactly one stored row has ID 1, so a duplicated row also fails
            // here.
            Assert.Equal("eth1", stored.Select("ID = 1").Single()["Port Name"]);
        }

        [Fact]
        public void ChangingTheAssetOfALoadedRowClearsItsPartitionItemAndHost()
        {
            _workbook.LoadFromHome("Equipment", "Equipment~Utilization");
            var pane = _workbook.Pane;
            _workbook.ActiveSheet.Cells[2, 2].Select();
            Application.DoEvents();

            Pick(pane.Find<ComboBox>("cboAssetName"), "SRV-LDN-02");

            var row = _workbook.Row(2, 6);
            // Only indexes 1, 2, 3 and 5 of the row are compared: the new asset and three emptied
            // cells. Index 4 is not checked.
            Assert.Equal(new[] { "SRV-LDN-02", "", "", "" }, new[] { row[1], row[2], row[3], row[5] });
        }

        [Fact]
        public void SelectingAMountedAssetsRowShowsItOnceItsHierarchyIsKnown()
        {
            _workbook.LoadFromHome("Maps", "Maps~ChassisMountedAsset");
            _workbook.ActiveSheet.Cells[2, 3].Select();
            Application.DoEvents();

            Assert.Equal(new[] { "CH-LDN-01", "Front", "SRV-LDN-01", "Active Operational" },
                new[] { "cboChassis", "cboOrientation", "cboAsset", "cboMaAO" }.Select(c => _workbook.Pane.Find<ComboBox>(c).Text));
            // Sync stays disabled because only selecting a row leaves nothing to save.
            Assert.False(_workbook.Pane.Find<Button>("btnSync").Enabled);
        }

        [Fact]
        public void SelectingRowsOnlyShowsTheirValues()
        {
            _workbook.LoadFromHome("Custom Fields", "Server Custom Fields");
            var pane = _workbook.Pane;
            _workbook.ActiveSheet.Cells[2, 3].Select();
            Application.DoEvents();
            // Moving to the new-row line and back checks that a loaded row refills the pane with
            // its own values.
            _workbook.SelectNewRowLine();
            _workbook.ActiveSheet.Cells[2, 2].Select();
            Application.DoEvents();

            Assert.Equal("SRV-LDN-01", pane.Find<ComboBox>("AssetName").Text);
            Assert.Equal("Support Level", pane.Find<ComboBox>("CustomFieldName").Text);
            Assert.False(pane.Find<Button>("btnSync").Enabled);
        }

        /// <summary>
        /// Each case gives the sheet, the picker, the search text and the expected list in order.
        /// For example, "ldn" in cboHostName must list exactly host-ldn-01 and then host-ldn-02.
        /// </summary>
        [Theory]
        [InlineData("Maps", "Maps~ChassisMountedAsset", "cboChassis", "FRA", new[] { "CH-FRA-01" })]
        [InlineData("Maps", "Maps~ChassisMountedAsset", "cboAsset", "FRA", new[] { "SRV-FRA-01", "CH-FRA-01", "NET-FRA-01", "UPS-FRA-01" })]
        [InlineData("Maps", "Maps~Host-Port", "cboHostName", "ldn", new[] { "host-ldn-01", "host-ldn-02" })]
        [InlineData("Equipment", "Equipment~Utilization", "cboAssetName", "FRA", new[] { "SRV-FRA-01", "CH-FRA-01" })]
        [InlineData("Equipment", "Equipment~Item Notes", "cboAssetName", "-0", new[] { "CH-LDN-01", "SRV-FRA-01" })]
        public void ASearchInAPickersDropDownAsksItsTypedQuery(string group, string sheet, string combo, string search, string[] listed)
        {
            _workbook.LoadFromHome(group, sheet);
            var picker = _workbook.Pane.Find<CustomComboBox>(combo);
            // The drop-down is opened first, as Pick does, before its filter box and search button
            // are used.
            FormDriver.Raise(picker, "OnDropDown", EventArgs.Empty);
            Application.DoEvents();
            var dropDown = picker.DropDownControl;
            dropDown.Find<TextBox>("tbFilter").Text = search;
            dropDown.Find<Button>("bSearch").PerformClick();

            // The list must match in order, and Cast<string> throws if any item is not a string.
            Assert.Equal(listed, dropDown.Find<ListBox>("lbItems").Items.Cast<string>());
        }
    }
}
