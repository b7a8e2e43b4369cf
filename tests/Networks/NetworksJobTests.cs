/*
 * Runs the Networks workbook's jobs through the Actions pane's buttons, dialogs and lookups and
 * the sheet's cells, as a user would, and then checks what the sheets show and what the service
 * holds. xUnit makes a new instance for each test, so the constructor opens the workbook fresh
 * every time and Dispose closes it. The shared collection keeps these tests from running in
 * parallel with others that use the same service fixture. The statically imported helpers Load,
 * Type, Select, Cell and Stored carry every step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Networks.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.Networks.NetworksWorkbook;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Networks
{
    /// <summary>The Networks workbook's jobs from its start in the host, against the replacement service.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class NetworksJobTests : IDisposable
    {
        /// <summary>
        /// The host that Open returns, used to reach sheets, the active sheet and the Actions pane
        /// directly.
        /// </summary>
        private readonly ExcelHost.WorkbookHost _host;

        public NetworksJobTests(CaltaliaServiceFixture service)
        {
            _host = Open(service);
        }

        /// <summary>
        /// Close ends the host and disposes the message-box answerer that Open started; without it
        /// that timer keeps answering dialogs.
        /// </summary>
        public void Dispose() => Close();

        /// <summary>
        /// One entry for each Home load button: the button, the sheet it activates, the Name of the
        /// control it puts first in the Actions pane, and B3's text after loading. The last sheet
        /// expects B3 empty, which Cell reports as "" rather than null.
        /// </summary>
        private static readonly (string Button, string Sheet, string Pane, string B3)[] Sheets =
        {
            ("btnLoadNCD", "Network Card Devices", "ucNetworkCardDevices", "NIC-LDN-01"),
            ("btnLoadNPGN", "Port Group Naming", "ucNetworkPortGroupNaming", "SW-LDN-01"),
            ("btnLoadNCPN", "Network Card Port Naming", "ucNetworkCardPortNaming", "NIC-LDN-01"),
            ("btnLoadPPPN", "Patch Panel Port Naming", "ucPatchPanelPortNaming", "PP-LDN-01"),
            ("btnLoadNDPN", "Network Device Port Naming", "ucNetworkDevicePortNaming", "SW-LDN-01"),
            ("btnLoadNCPM", "Network Card Port Mapping", "ucNetworkCardPortMapping", "NIC-LDN-01"),
            ("btnLoadPPM", "Patch Port Mapping", "ucPatchPortMapping", "PP-LDN-01"),
            ("btnLoadCPM", "Cable Port Mapping", "ucCablePortMapping", "PP-LDN-01"),
            ("btnLoadMPM", "Mixed Port Mapping", "ucMixedPortMapping", "SW-LDN-01"),
            ("btnLoadNPSP", "Service Provider", "ucServiceProvider", "SW-LDN-01"),
            ("btnLoadCNCMP", "Create Network Card & Map Port", "ucCreateNetworkCardAndMapPort", ""),
        };

        [Fact]
        public void OpenConnectsEnablesTheElevenLoadButtonsAndOpensSettingsAndHelp()
        {
            // Find uses Single, so a missing or duplicated Home button fails the test here.
            if (Pane.Name != "ucHome") Pane.Find<Button>("btnHome").PerformClick();
            var home = Pane;
            Assert.Equal("ucHome", home.Name);
            Assert.All(Sheets, s => Assert.True(home.Find<Button>(s.Button).Enabled, s.Button));

            string status = null;
            // The OnOpen handler runs in the dialog's modal loop, reads the status label and
            // closes the dialog, so the click returns only after status is set.
            using (FormDriver.OnOpen<frmDataProvider>(f => { status = f.Find<Label>("lblStatus").Text; f.Close(); }))
                home.Find<Button>("btnSettings").PerformClick();
            // status stays null if the settings dialog never opened.
            Assert.Equal("Connected", status);

            home.Find<Button>("btnHelp").PerformClick();
            // Single fails if the help click left no browser window open, or more than one.
            var help = Application.OpenForms.OfType<frmWebBrowser>().Single();
            Assert.True(help.Visible);
            help.Close();
        }

        [Fact]
        public void EachHomeButtonLoadsItsSheetIntoItsPane()
        {
            // All eleven loads run in one host, and Load goes Home before each one.
            foreach (var sheet in Sheets)
            {
                var pane = Load(sheet.Button);
                Assert.Same(_host.Sheet(sheet.Sheet), _host.Workbook.ActiveSheet);
                Assert.Equal(sheet.Pane, pane.Name);
                Assert.Equal(sheet.B3, Cell(sheet.Sheet, "B3"));
            }
        }

        [Fact]
        public void InteractiveModeClearsThePortTypeOfAPortNameItCannotLookUp()
        {
            const string sheet = "Service Provider";
            var pane = Load("btnLoadNPSP");
            // Ticks the interactive-mode box inside the ucLookup control; [0] takes the first
            // control of that name.
            pane.Controls.Find("ucLookup", true)[0].Controls.OfType<CheckBox>().Single(c => c.Text == "Enable Interactive Mode").Checked = true;
            // Clears B3 before the port name goes into I3, the case the test's name says cannot be
            // looked up. J3, the port type, must then be empty.
            Type(sheet, "B3", null);
            Type(sheet, "I3", "Te1/1/2");
            Assert.Equal("", Cell(sheet, "J3"));
        }

        [Fact]
        public void AFilteredPageLoadsEditsSynchroniseAndTheServicesRefusalIsShown()
        {
            const string sheet = "Network Device Port Naming";
            var pane = Load("btnLoadNDPN");
            using (FormDriver.OnOpen<frmFilter>(f =>
            {
                f.Find<TextBox>("Port Group Type").Text = "Access";
                f.Find<Button>("btnApplyFilter").PerformClick();
            }))
                pane.Find<Button>("btnSetFilter").PerformClick();
            // A page size too large for an Int32 is typed as text; the load must still put the
            // first filtered row, 101, at A3.
            pane.Find<Int32TextBox>("txtPageSize").Text = "99999999999";
            pane.Find<Button>("btnLoad").PerformClick();
            Assert.Equal("101", Cell(sheet, "A3"));
            pane.Find<Int32TextBox>("txtPageSize").Value = 2;
            pane.Find<Button>("btnLoad").PerformClick();
            Assert.Equal(new[] { "101", "102" }, new[] { "A3", "A4" }.Select(c => Cell(sheet, c)));

            // With a page size of two, the filtered rows start 101, 102, 104 and stop there. Page
            // two therefore holds only 104, and A4 reads "".
            pane.Find<Button>("btnNext").PerformClick();
            Assert.Equal(new[] { "104", "" }, new[] { "A3", "A4" }.Select(c => Cell(sheet, c)));

            Type(sheet, "I3", "Gi1/0/48");
            Assert.True(pane.Find<Button>("btnSync").Enabled);
            pane.Find<Button>("btnSync").PerformClick();
            Assert.Equal("Gi1/0/48", Stored("Networks.NetworkDevicePort", 104)["Port Name"]);
            Assert.False(pane.Find<Button>("btnSync").Enabled);

            // Deleting row 104 straight through the web service makes the next sync update a row
            // that no longer exists. The refusal must name the id and cell A3.
            var stored = Stored("Networks.NetworkDevicePort", 104);
            Helper.GetWebService(new Credentials(), ApplicationId.Networks).DeleteData(Helper.WriteDataRowXML(stored));
            Type(sheet, "I3", "Gi1/0/49");
            pane.Find<Button>("btnSync").PerformClick();
            var errors = pane.Find<ListBox>("lstErrors");
            Assert.True(errors.Parent.Visible);
            Assert.Contains(errors.Items.Cast<string>(), e => e.Contains("104 does not exist") && e.Contains("Cell = A3"));
            // Colour index 3 is what the refused row's first cell must carry.
            Assert.Equal(3, Sheet(sheet).get_Range("A3").Interior.ColorIndex);
        }

        [Fact]
        public void ThePlainAndCascadingLookupsWriteIntoTheActiveRowAndInteractiveModeFillsThePortType()
        {
            const string sheet = "Patch Port Mapping";
            var pane = Load("btnLoadPPM");
            pane.Controls.Find("ucLookup", true)[0].Controls.OfType<CheckBox>().Single(c => c.Text == "Enable Interactive Mode").Checked = true;

            // The plain lookup writes into the selected cell's row, so V3 gets the cable type.
            Select(sheet, "V3");
            Pick(pane.Find<ComboBox>("CableType"), "OM4 Fibre");
            Assert.Equal("OM4 Fibre", Cell(sheet, "V3"));

            Select(sheet, "G3");
            // Pick returns the listed texts: a blank entry and the one port group. Picking A then
            // limits the port names listed next.
            Assert.Equal(new[] { "", "A" }, Pick(pane.Find<ComboBox>("SourcePortGroup"), "A"));
            var ports = Pick(pane.Find<ComboBox>("SourcePortName"), "A02");
            Assert.Equal(new[] { "", "A02" }, ports);
            Assert.Equal("A02", Cell(sheet, "G3"));
            // H3 is filled by interactive mode from the port picked in G3.
            Assert.Equal("Fibre", Cell(sheet, "H3"));
        }

        [Fact]
        public void TheLocationFilteredPickerWritesTheAssetAndInteractiveModeFillsWhereItStands()
        {
            const string sheet = "Mixed Port Mapping";
            var pane = Load("btnLoadMPM");
            pane.Controls.Find("ucLookup", true)[0].Controls.OfType<CheckBox>().Single(c => c.Text == "Enable Interactive Mode").Checked = true;

            Select(sheet, "B3");
            // Opens the drop-down, picks Frankfurt DC in the location tree, searches, and picks
            // from the results.
            var found = FormDriver.PickInDropDown(pane.Find<CustomComboBox>("SourceAssetName"), "Frankfurt DC", "SW-FRA-01");
            Assert.Equal(new[] { "SW-FRA-01" }, found);
            Assert.Equal("SW-FRA-01", Cell(sheet, "B3"));
            Assert.Equal(new[] { "World/Europe/Frankfurt DC", "FRA-01", "Network", "" }, new[] { "I3", "J3", "K3", "G3" }.Select(c => Cell(sheet, c)));
        }

        [Fact]
        public void AddedDataTypeConnectorTypeSpeedAndCableTypeAppearInTheSheetsLookups()
        {
            var pane = Load("btnLoadNCPN");
            void Add<T>(string button, string value) where T : Form
            {
                // Captured so that it can be disposed afterwards. If the dialog never opens, form
                // stays null and Dispose throws.
                T form = null;
                using (FormDriver.OnOpen<T>(f =>
                {
                    form = f;
                    f.Find<TextBox>("txtInput").Text = value;
                    f.Find<Button>("btnAdd").PerformClick();
                }))
                    pane.Find<Button>(button).PerformClick();
                form.Dispose(); // the pane leaves the closed dialog to the finalizer, where Mono's Form.Dispose fails
            }
            // Compares display texts through GetItemText, so data-bound items match by what the
            // combo shows.
            List<string> Items(Control control, string combo) =>
                control.Find<ComboBox>(combo).Items.Cast<object>().Select(control.Find<ComboBox>(combo).GetItemText).ToList();

            Add<frmDataType>("btnAddDataType", "InfiniBand");
            Add<frmConnectorType>("btnAddConnectorType", "SFP+");
            Add<frmNetworkSpeed>("btnAddSpeed", "25 Gbps");
            Assert.Contains("InfiniBand", Items(pane, "DataType"));
            Assert.Contains("SFP+", Items(pane, "ConnectorType"));
            // The new speed is checked in the service first, and in the Speed lookup only after
            // btnLoad has run.
            Assert.Contains("25 Gbps", Stored("NetworkPortSpeed").Rows.Cast<System.Data.DataRow>().Select(r => r["Detail"]));
            pane.Find<Button>("btnLoad").PerformClick();
            Assert.Contains("25 Gbps", Items(pane, "Speed"));

            pane = Load("btnLoadCPM");
            Add<frmNetworkCableType>("btnAddNewCableType", "Cat8");
            Assert.Contains("Cat8", Items(pane, "CableType"));
        }

        [Fact]
        public void AnAddedNetworkCardShowsItsPortsOnNetworkCardDevices()
        {
            const string sheet = "Network Card Devices";
            Load("btnLoadNCD");
            Select(sheet, "B3");
            // The add button is looked up only among the Actions pane's direct children (false),
            // not inside the sheet's pane.
            var add = (Button)_host.ActionsPane.Controls.Find("btnAddNetworkCard", false).Single();
            Assert.True(add.Enabled);
            using (FormDriver.OnOpen<frmNetworkDevices>(f =>
            {
                f.Find<ComboBox>("cboPAsset").Text = "SRV-FRA-01";
                f.Find<TextBox>("txtAssetName").Text = "NIC-FRA-01";
                f.Find<ComboBox>("cboNetworkMaterial").Text = "Quad Port 1G NIC";
                f.Find<Button>("btnAdd").PerformClick();
            }))
                add.PerformClick();

            // Range(3, 10) yields rows 3 to 12. From each it reads B, C, F, G and L and keeps the
            // rows whose B is the new card.
            var rows = Enumerable.Range(3, 10).Select(r => new[] { "B", "C", "F", "G", "L" }.Select(c => Cell(sheet, c + r)).ToArray()).Where(r => r[0] == "NIC-FRA-01").ToList();
            Assert.Equal(new[] { "Port 1", "Port 2", "Port 3", "Port 4" }, rows.Select(r => r[3]));
            // C, F and L must hold the parent asset, its location and the Available state.
            Assert.All(rows, r => Assert.Equal(new[] { "SRV-FRA-01", "World/Europe/Frankfurt DC", "Available" }, new[] { r[1], r[2], r[4] }));
            Assert.Single(Stored("NetworkCard").Select("AssetName = 'NIC-FRA-01' AND ParentAssetName = 'SRV-FRA-01'"));
        }
    }
}
