using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.DataIntegration.SpecialSheetDriver;

namespace Velrilix.Caltalia.Integration.Excel.Tests.DataIntegration
{
    /// <summary>
    /// The Data Integration workbook's own sheets from its start: open the sheet from Home, load it, pick values in its
    /// pane on the new-row line, synchronise, and find the row in the service's store.
    /// </summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class SpecialSheetTests : IDisposable
    {
        private readonly DataIntegrationWorkbook _workbook;

        public SpecialSheetTests(CaltaliaServiceFixture service)
        {
            UseOwnService(service);
            _workbook = new DataIntegrationWorkbook();
        }

        public void Dispose() => _workbook.Dispose();

        [Fact]
        public void ChassisMountingPicksChassisAndMountedAssetAndStoresTheMap()
        {
            _workbook.LoadFromHome("Maps", "Maps~ChassisMountedAsset");
            var pane = _workbook.Pane;
            Assert.Equal("ucChassisMounting", pane.Name);
            _workbook.SelectNewRowLine();

            Pick(pane.Find<ComboBox>("cboChassis"), "CH-FRA-01");
            Pick(pane.Find<ComboBox>("cboOrientation"), "Back");
            Pick(pane.Find<ComboBox>("cboChassisAO"), "Planned Pre-Procurement");
            Pick(pane.Find<ComboBox>("cboAsset"), "SRV-FRA-01");
            Pick(pane.Find<ComboBox>("cboMaAO"), "Active Operational");
            pane.Find<Button>("btnSync").PerformClick();

            var row = DataIntegrationWorkbook.Stored("ChassisMountedAssetMap").Select("[Mounted Asset Name] = 'SRV-FRA-01'").Single();
            Assert.Equal(new object[] { "CH-FRA-01", 108, "Planned Pre-Procurement", "Back", 107, "Active Operational" },
                new[] { row["Chassis Asset Name"], row["Chassis Asset Number"], row["Chassis Asset Operational Status"], row["Mounting Side"], row["Mounted Asset Number"], row["Mounted Asset Operational Status"] });
            Assert.False(pane.Find<Button>("btnSync").Enabled);
            Assert.Empty(_workbook.Messages);
        }
    }
}
