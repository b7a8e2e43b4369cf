/*
 * Runs the Power workbook's jobs through its panes, dialogs and lookups and checks the sheets and
 * the service's stored rows. The workbook comes from the PowerWorkbook class fixture, which xUnit
 * creates once for every test in this class. A test can therefore find whatever pane the previous
 * test left open, which is why the first test goes Home when needed. Each test's constructor
 * starts its own message-box answerer, and Dispose stops it. Cells are read through Value2
 * directly, so an empty cell is null and a number is a double.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.Power.PowerWorkbook;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Power
{
    /// <summary>The Power workbook's jobs from its start in the host, against the replacement service.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public partial class PowerWorkbookTests : IClassFixture<PowerWorkbook>, IDisposable
    {
        private readonly ExcelHost.WorkbookHost _host;
        /// <summary>
        /// Holds the caption and text of each message box this test answers Yes.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        private readonly IDisposable _answering;

        public PowerWorkbookTests(CaltaliaServiceFixture service, PowerWorkbook workbook)
        {
            _host = workbook.Open(service);
            _answering = FormDriver.AnswerMessageBoxes(DialogResult.Yes, _messages);
        }

        public void Dispose() => _answering.Dispose();

        /// <summary>
        /// Twelve load buttons, each with its sheet, its pane's Name and the B3 value compared as a
        /// string against Value2.
        /// </summary>
        private static readonly (string Button, string Sheet, string Pane, string B3)[] Sheets =
        {
            ("btnLoadUtil", "Utility", "ucUtility", "UTIL-LDN-01"),
            ("btnLoadUps", "UPS", "ucUPS", "UPS-FRA-01"),
            ("btnLoadAuxiliary", "Auxiliary", "ucAuxiliary", "GEN-LDN-01"),
            ("btnLoadPDU", "PDU", "ucPDU", "PDU-LDN-01"),
            ("btnLoadPanels", "PDU Panel", "ucPDUPanel", "P1"),
            ("btnLoadBreakers", "PDU Breaker", "ucPDUBreaker", "PDU-LDN-01"),
            ("btnLoadStaticSwitch", "Static Switch", "ucStaticSwitch", "STS-LDN-01"),
            ("btnLoadReceptacles", "Receptacle", "ucReceptacle", "RCP-LDN-01"),
            ("btnLoadPowerstrips", "Power Strip", "ucPowerstrip", "PS-LDN-01"),
            ("btnLoadPowerstripsOutletsNaming", "Power Strip Outlet Naming", "ucPowerstripOutletNaming", "PS-LDN-01"),
            ("btnLoadBreakerAssetMap", "Breaker to Asset", "ucBreakerToAsset", "SRV-LDN-01"),
            ("btnLoadAssetToAssetMap", "Asset to Asset", "ucAssetToAsset", "SRV-LDN-02"),
        };

        [Fact]
        public void OpenConnectsEnablesTheTwelveLoadButtonsAndOpensSettingsAndHelp()
        {
            // The class fixture keeps the workbook between tests, so the pane showing may not be
            // Home.
            if (Pane.Name != "ucHome") Pane.Find<Button>("btnHome").PerformClick();
            var home = Pane;
            Assert.Equal("ucHome", home.Name);
            Assert.All(Sheets, s => Assert.True(home.Find<Button>(s.Button).Enabled, s.Button));

            string status = null;
            using (FormDriver.OnOpen<frmDataProvider>(f => { status = f.Find<Label>("lblStatus").Text; f.Close(); }))
                home.Find<Button>("btnSettings").PerformClick();
            Assert.Equal("Connected", status);

            home.Find<Button>("btnHelp").PerformClick();
            var help = Application.OpenForms.OfType<frmWebBrowser>().Single();
            Assert.True(help.Visible);
            help.Close();
        }

        [Fact]
        public void EachHomeButtonLoadsItsSheetIntoItsPane()
        {
            foreach (var sheet in Sheets)
            {
                var pane = Load(sheet.Button);
                Assert.Same(_host.Sheet(sheet.Sheet), _host.Workbook.ActiveSheet);
                Assert.Equal(sheet.Pane, pane.Name);
                Assert.Equal(sheet.B3, _host.Sheet(sheet.Sheet).get_Range("B3").Value2);
            }
        }

        [Fact]
        public void APageAndAFilterLoadOnlyTheirRows()
        {
            var pane = Load("btnLoadUtil");
            var sheet = _host.Sheet("Utility");
            // A page size of 1 loads only the first row, so B4 must be null. Next then shows the
            // second row.
            pane.Find<TextBox>("txtPageSize").Text = "1";
            pane.Find<Button>("btnLoad").PerformClick();
            Assert.Equal("UTIL-LDN-01", sheet.get_Range("B3").Value2);
            Assert.Null(sheet.get_Range("B4").Value2);
            pane.Find<Button>("btnNext").PerformClick();
            Assert.Equal("UTIL-FRA-01", sheet.get_Range("B3").Value2);

            using (FormDriver.OnOpen<frmFilter>(f => { f.Find<TextBox>("Asset Name").Text = "FRA"; f.Find<Button>("btnApplyFilter").PerformClick(); }))
                pane.Find<Button>("btnSetFilter").PerformClick();
            // Filtering on FRA and moving back to page one with size 10 must bring just the one
            // matching utility.
            pane.Find<TextBox>("txtPageSize").Text = "10";
            pane.Find<Button>("btnPrevious").PerformClick();
            Assert.Equal("UTIL-FRA-01", sheet.get_Range("B3").Value2);
            Assert.Null(sheet.get_Range("B4").Value2);

            // Clearing the filter and reloading brings back the unfiltered first row.
            using (FormDriver.OnOpen<frmFilter>(f => { f.Find<Button>("btnClear").PerformClick(); f.Find<Button>("btnApplyFilter").PerformClick(); }))
                pane.Find<Button>("btnSetFilter").PerformClick();
            pane.Find<Button>("btnLoad").PerformClick();
            Assert.Equal("UTIL-LDN-01", sheet.get_Range("B3").Value2);
        }

        [Fact]
        public void AnEditSynchronisesAndTheServicesErrorIsShownOnItsCell()
        {
            var pane = Load("btnLoadStaticSwitch");
            // 260 typed in E3 must be stored as decimal 260 on row 1, and Sync must turn disabled
            // once nothing is pending.
            Type("Static Switch", "E3", 260);
            Assert.True(pane.Find<Button>("btnSync").Enabled);
            pane.Find<Button>("btnSync").PerformClick();
            Assert.Equal(260m, Stored("Power.StaticSwitch", 1)["Max Apparent Power(kVA)"]);
            Assert.False(pane.Find<Button>("btnSync").Enabled);

            Type("Static Switch", "B4", "STS-NEW-01");
            pane.Find<Button>("btnSync").PerformClick();
            var added = Stored("Power.StaticSwitch").Rows.Cast<System.Data.DataRow>().Single(r => "STS-NEW-01".Equals(r["Asset Name"]));
            // The newly added row is deleted through the web service. Editing E4 afterwards makes
            // the sync refer to a missing row, and the refusal is listed and commented on A4.
            Helper.GetWebService(new Credentials(), ApplicationId.Power).DeleteData(Helper.WriteDataRowXML(added));
            Type("Static Switch", "E4", 270);
            pane.Find<Button>("btnSync").PerformClick();
            var errors = pane.Find<ListBox>("lstErrors");
            Assert.True(errors.Parent.Visible);
            Assert.Contains("does not exist", (string)errors.Items[0]);
            Assert.NotNull(_host.Sheet("Static Switch").get_Range("A4").Comment);
        }

        [Fact]
        public void AChangedPowerStateRecalculatesThePowerChain()
        {
            var pane = Load("btnLoadPDU");
            // Switching PDU 1 off and synchronising must leave breaker 7 unpowered; switching it
            // on must power it again.
            Type("PDU", "D3", "Off");
            pane.Find<Button>("btnSync").PerformClick();
            Assert.Equal("Off", Stored("Power.PDU", 1)["Power State"]);
            Assert.False((bool)Stored("Power.PDUBreaker", 7)["Is Powered"]);

            Type("PDU", "D3", "On");
            pane.Find<Button>("btnSync").PerformClick();
            Assert.True((bool)Stored("Power.PDUBreaker", 7)["Is Powered"]);
        }

        [Fact]
        public void AProviderPickedInALocationCascadesToItsOutlets()
        {
            var pane = Load("btnLoadAssetToAssetMap");
            var sheet = _host.Sheet("Asset to Asset");
            // Selecting B4 makes every pick below write into row 4.
            sheet.get_Range("B4").Select();
            Pick(pane.Find<ComboBox>("SupplierAssetType"), "Static Switch");
            // After the supplier type changes, C4 must show Power Strip and D4 must be empty.
            Pick(pane.Find<ComboBox>("SupplierAssetType"), "Power Strip");
            Assert.Equal("Power Strip", sheet.get_Range("C4").Value2);
            Assert.Null(sheet.get_Range("D4").Value2);

            var found = FormDriver.PickInDropDown(pane.Find<CustomComboBox>("SupplierAssetName"), "Frankfurt DC", "PS-FRA-01");
            Assert.Equal(new[] { "PS-FRA-01" }, found);
            Assert.Equal("PS-FRA-01", sheet.get_Range("D4").Value2);

            var outlets = pane.Find<ComboBox>("SupplierOutlet");
            // The outlet list must belong to the picked strip only, so another strip's outlet is
            // absent.
            FormDriver.Raise(outlets, "OnDropDown", EventArgs.Empty);
            var listed = outlets.Items.Cast<object>().Select(outlets.GetItemText).ToList();
            Assert.Contains("PS-FRA-01/1", listed);
            Assert.DoesNotContain("PS-LDN-01/2", listed);
            Pick(outlets, "PS-FRA-01/1");
            Assert.Equal("PS-FRA-01/1", sheet.get_Range("E4").Value2);
        }

        [Fact]
        public void AConsumerPickedInALocationAndAPduPanelAndBreakerWriteIntoTheActiveRow()
        {
            var pane = Load("btnLoadBreakerAssetMap");
            var sheet = _host.Sheet("Breaker to Asset");
            sheet.get_Range("B3").Select();
            var found = FormDriver.PickInDropDown(pane.Find<CustomComboBox>("ConsumerAssetName"), "Hall A", "SRV-LDN-02");
            // Searching Hall A lists these six assets in this order, and picking one writes it to
            // B3.
            Assert.Equal(new[] { "SRV-LDN-01", "SRV-LDN-02", "CH-LDN-01", "CH-LDN-02", "NET-LDN-01", "PDU-LDN-01" }, found);
            Assert.Equal("SRV-LDN-02", sheet.get_Range("B3").Value2);

            var panels = pane.Find<ComboBox>("SupplierBreakerPanel");
            FormDriver.Raise(panels, "OnDropDown", EventArgs.Empty);
            Assert.Equal(new[] { "", "P1", "P2" }, panels.Items.Cast<object>().Select(panels.GetItemText));
            Pick(panels, "P1");
            Assert.Equal("P1", sheet.get_Range("G3").Value2);
            Assert.Null(sheet.get_Range("H3").Value2);
            // Picking P2 narrows the breaker positions to a blank entry, 1 and 3. Position 3 lands
            // in H3 as the double 3.
            Pick(panels, "P2");
            var breakers = pane.Find<ComboBox>("SupplierBreakerPosition");
            FormDriver.Raise(breakers, "OnDropDown", EventArgs.Empty);
            Assert.Equal(new[] { "", "1", "3" }, breakers.Items.Cast<object>().Select(breakers.GetItemText));
            Pick(breakers, "3");
            Assert.Equal(3d, sheet.get_Range("H3").Value2);
        }

        [Fact]
        public void AConsumerPickedInALocationIsStoredWithItsAssetNumberAndStatus()
        {
            var pane = Load("btnLoadBreakerAssetMap");
            _host.Sheet("Breaker to Asset").get_Range("B4").Select();
            FormDriver.PickInDropDown(pane.Find<CustomComboBox>("ConsumerAssetName"), "Dallas DC", "SRV-DAL-01");
            pane.Find<Button>("btnSync").PerformClick();
            var added = Stored("Power.BreakerToAsset").Rows.Cast<System.Data.DataRow>().Single(r => "SRV-DAL-01".Equals(r["Consumer Asset Name"]));
            // The row is deleted before the assertions, so it is removed even if they fail. It
            // must carry asset number 111 and its status.
            Helper.GetWebService(new Credentials(), ApplicationId.Power).DeleteData(Helper.WriteDataRowXML(added));
            Assert.Equal(new object[] { 111, "Active Operational" }, new[] { added["Consumer Asset Number"], added["Consumer Operational Status"] });
        }

        [Fact]
        public void APduPickedInALocationWritesIntoThePanelRow()
        {
            var pane = Load("btnLoadPanels");
            var sheet = _host.Sheet("PDU Panel");
            sheet.get_Range("B4").Select();
            var found = FormDriver.PickInDropDown(pane.Find<CustomComboBox>("PDUAssetName"), "Hall A", "PDU-LDN-01");
            Assert.Equal(new[] { "PDU-LDN-01" }, found);
            // Although B4 is selected, the PDU name goes to C4, this sheet's asset-name column.
            Assert.Equal("PDU-LDN-01", sheet.get_Range("C4").Value2);
        }

        [Fact]
        public void ThreeSelectedPositionsBecomeAThreePhaseBreakerThatSynchronisesAndClears()
        {
            var pane = Load("btnLoadBreakers");
            var sheet = _host.Sheet("PDU Breaker");
            // Three selected positions enable the three-phase button. G3 gets the joined
            // positions, and H3 to H5 get the legs L1 to L3.
            sheet.get_Range("B3", "B5").Select();
            Assert.True(pane.Find<Button>("btnCreateBreaker3").Enabled);
            pane.Find<Button>("btnCreateBreaker3").PerformClick();
            Assert.Equal(new object[] { "P1/1/2/3", "L1", "Three Phase" }, new[] { "G3", "H3", "I3" }.Select(c => sheet.get_Range(c).Value2));
            Assert.Equal(new object[] { "L2", "L3" }, new[] { "H4", "H5" }.Select(c => sheet.get_Range(c).Value2));
            pane.Find<Button>("btnSync").PerformClick();
            var stored = Stored("Power.PDUBreaker", 3);
            // Breaker 3, the third leg, must store phase master position 1, not empty and powered.
            Assert.Equal(new object[] { "L3", 1, false, true }, new[] { "Breaker leg", "Phase Master Position", "Is Empty", "Is Powered" }.Select(c => stored[c]));

            pane.Find<Button>("btnLoad").PerformClick();
            sheet.get_Range("B4").Select();
            // Selecting only B4 and clearing must empty all three positions of the breaker: each
            // is Is Empty and has a DBNull leg.
            pane.Find<Button>("btnClearBreakerPositions").PerformClick();
            pane.Find<Button>("btnSync").PerformClick();
            Assert.All(new[] { 1, 2, 3 }, id => Assert.True((bool)Stored("Power.PDUBreaker", id)["Is Empty"]));
            Assert.All(new[] { 1, 2, 3 }, id => Assert.Equal(DBNull.Value, Stored("Power.PDUBreaker", id)["Breaker leg"]));
        }

        [Fact]
        public void TheMapSheetsShowImperialLengthsAndBreakerToAssetRecalculatesTheChainAfterASync()
        {
            var pane = Load("btnLoadBreakerAssetMap");
            Assert.Equal(Helper.ImperialText, pane.Find<Label>("lblMetric").Text);
            // The sheet shows imperial lengths. 100 typed stores 2540, a factor of 25.4, so the
            // 78.74 shown (compared to 2 places) stands for about 2000 stored.
            Assert.Equal(78.74, (double)_host.Sheet("Breaker to Asset").get_Range("J3").Value2, 2);

            UnpowerBreaker();
            Type("Breaker to Asset", "J3", 100);
            pane.Find<Button>("btnSync").PerformClick();
            Assert.Equal(2540m, Stored("Power.BreakerToAsset", 1)["Cord Length"]);
            // After the sync, breaker 7 must be powered again, and the Asset to Asset pane must
            // show imperial lengths too.
            Assert.True((bool)Stored("Power.PDUBreaker", 7)["Is Powered"]);
            Assert.Equal(Helper.ImperialText, Load("btnLoadAssetToAssetMap").Find<Label>("lblMetric").Text);
        }
    }
}
