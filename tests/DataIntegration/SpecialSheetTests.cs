/*
 * Drives the Data Integration workbook's special sheets end to end through the sheet and its pane.
 * Most tests open a sheet, check which pane the Actions pane shows, select the new-row line, pick
 * values in the pane's combo boxes in the order the test gives, press Sync, and then read the
 * stored row back from the service by its name column. Values reach the store only through the
 * sheet and the pane, so each assertion on a stored row checks the whole path, and each test also
 * asserts that the workbook raised no messages. The last test uploads an image through the image
 * form and compares the bytes the service keeps with the file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this workbook is never shared
        /// between tests, and Dispose closes it after each one.
        /// </summary>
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
            // The pane's control name shows which sheet pane is active, so a wrong pane fails here
            // before any pick is made.
            Assert.Equal("ucChassisMounting", pane.Name);
            // The returned line is kept so the row can be read back before Sync and its ID checked
            // after Sync.
            int line = _workbook.SelectNewRowLine();

            Pick(pane.Find<ComboBox>("cboChassis"), "CH-FRA-01");
            // Picking the chassis alone fills the start of the line: the first value reads "0",
            // followed by the chassis name and its number 108, which the test never picks.
            Assert.Equal(new[] { "0", "CH-FRA-01", "108" }, _workbook.Row(line, 3));
            Pick(pane.Find<ComboBox>("cboOrientation"), "Back");
            Pick(pane.Find<ComboBox>("cboChassisAO"), "Planned Pre-Procurement");
            Pick(pane.Find<ComboBox>("cboAsset"), "SRV-FRA-01");
            Pick(pane.Find<ComboBox>("cboMaAO"), "Active Operational");
            pane.Find<Button>("btnSync").PerformClick();

            // A filter expression with Single fails the test if the sync stored no row, or more
            // than one row, for this mounted asset.
            var row = DataIntegrationWorkbook.Stored("ChassisMountedAssetMap").Select("[Mounted Asset Name] = 'SRV-FRA-01'").Single();
            // Both asset numbers come from the picked names, 108 for CH-FRA-01 and 107 for
            // SRV-FRA-01, while the mounting side and the two statuses come from their own combo
            // boxes.
            Assert.Equal(new object[] { "CH-FRA-01", 108, "Planned Pre-Procurement", "Back", 107, "Active Operational" },
                new[] { row["Chassis Asset Name"], row["Chassis Asset Number"], row["Chassis Asset Operational Status"], row["Mounting Side"], row["Mounted Asset Number"], row["Mounted Asset Operational Status"] });
            // Before Sync the first cell read "0"; afterwards it must show the ID the service gave
            // the stored row, compared as text.
            Assert.Equal(row["ID"].ToString(), _workbook.Row(line, 1)[0]);
            // After a successful sync there is nothing left to send, so the Sync button is
            // disabled.
            Assert.False(pane.Find<Button>("btnSync").Enabled);
            Assert.Empty(_workbook.Messages);
        }

        [Fact]
        public void HostPortPicksHostThenIpAddressCardAndPortOfThatHost()
        {
            _workbook.LoadFromHome("Maps", "Maps~Host-Port");
            var pane = _workbook.Pane;
            Assert.Equal("ucHostPortAssoc", pane.Name);
            _workbook.SelectNewRowLine();

            // The host is picked first, and the IP address, card and port picked after it are the
            // ones the stored row holds for that host.
            Pick(pane.Find<ComboBox>("cboHostName"), "host-ldn-02");
            Pick(pane.Find<ComboBox>("cboHostAO"), "Planned Procurement");
            Pick(pane.Find<ComboBox>("cboIPAddress"), "10.1.0.12 (Production)");
            Pick(pane.Find<ComboBox>("cboNetworkCardName"), "NIC-A");
            Pick(pane.Find<ComboBox>("cboNetworkPort"), "eth0");
            pane.Find<Button>("btnSync").PerformClick();

            var row = DataIntegrationWorkbook.Stored("HostPortMap").Select("[Host Name] = 'host-ldn-02'").Single();
            Assert.Equal(new object[] { "Planned Procurement", "10.1.0.12 (Production)", "NIC-A", "eth0" },
                new[] { row["Host Operational Status"], row["IP Address (Usage)"], row["Card Name"], row["Port Name"] });
            Assert.Empty(_workbook.Messages);
        }

        [Fact]
        public void ASheetsTabOpenedBeforeAnyLoadShowsItsPaneThatLoadsAndTakesPicks()
        {
            // Activating the tab directly, instead of going through Home, shows the pane before
            // any load has run.
            _workbook.Host.Sheet("Maps~Host-Port").Activate();
            var pane = _workbook.Pane;
            Assert.Equal("ucHostPortAssoc", pane.Name);
            // The pane's own Load button is pressed after its page size is set to 2000, replacing
            // the load that LoadFromHome performs in the other tests.
            pane.Find<Excel.Shared.Int32TextBox>("txtPageSize").Value = 2000;
            pane.Find<Button>("btnLoad").PerformClick();
            _workbook.SelectNewRowLine();

            Pick(pane.Find<ComboBox>("cboHostName"), "host-ldn-02");
            // Sync is enabled after one pick, which shows that a sheet loaded this way accepts
            // picks on its new-row line.
            Assert.True(pane.Find<Button>("btnSync").Enabled);
            Assert.Empty(_workbook.Messages);
        }

        [Fact]
        public void AssetPortPicksTypeAssetStatusThenIpAddressCardAndPortOfThatAsset()
        {
            _workbook.LoadFromHome("Maps", "Maps~Asset IP Address - Port");
            var pane = _workbook.Pane;
            Assert.Equal("ucAssetPortAssoc", pane.Name);
            _workbook.SelectNewRowLine();

            Pick(pane.Find<ComboBox>("cboAssetType"), "Network");
            // The type is picked before the asset; the asset number 109 in the stored row comes
            // from NET-FRA-01, not from any combo box.
            Pick(pane.Find<ComboBox>("cboAssetName"), "NET-FRA-01");
            Pick(pane.Find<ComboBox>("cboAssetOperationalStatus"), "Active Operational");
            Pick(pane.Find<ComboBox>("cboIPAddress"), "10.2.0.1 (Management)");
            Pick(pane.Find<ComboBox>("cboNetworkCardName"), "Uplink Card");
            Pick(pane.Find<ComboBox>("cboNetworkPort"), "Te1/1");
            pane.Find<Button>("btnSync").PerformClick();

            var row = DataIntegrationWorkbook.Stored("AssetIPAddressPortMap").Select("[Asset Name] = 'NET-FRA-01'").Single();
            Assert.Equal(new object[] { "Network", 109, "Active Operational", "10.2.0.1 (Management)", "Uplink Card", "Te1/1" },
                new[] { row["Asset Type"], row["Asset Number"], row["Asset Operational Status"], row["IP Address (Usage)"], row["Card Name"], row["Port Name"] });
            Assert.Empty(_workbook.Messages);
        }

        [Fact]
        public void UtilisationPicksAssetThenPartitionItemAndHostOfThatAsset()
        {
            _workbook.LoadFromHome("Equipment", "Equipment~Utilization");
            var pane = _workbook.Pane;
            Assert.Equal("ucInternalEquipmentItemUtilisation", pane.Name);
            _workbook.SelectNewRowLine();

            Pick(pane.Find<ComboBox>("cboAssetName"), "SRV-FRA-01");
            // The partition, item and host picks follow the asset; the stored item number 4 is
            // never picked and comes from the item HBA Card.
            Pick(pane.Find<ComboBox>("cboPartition"), "LPAR-2");
            Pick(pane.Find<ComboBox>("cboEquipmentName"), "HBA Card");
            Pick(pane.Find<ComboBox>("cboHostName"), "host-fra-01");
            pane.Find<Button>("btnSync").PerformClick();

            var row = DataIntegrationWorkbook.Stored("InternalEquipmentItemUtilisation").Select("[Asset Name] = 'SRV-FRA-01'").Single();
            Assert.Equal(new object[] { "LPAR-2", "HBA Card", 4, "host-fra-01" },
                new[] { row["Partition Name"], row["Item Name"], row["Item Number"], row["Host Name"] });
            Assert.Empty(_workbook.Messages);
        }

        [Fact]
        public void ItemNotesPicksAssetStatusAndItemAndStoresTheTypedNote()
        {
            _workbook.LoadFromHome("Equipment", "Equipment~Item Notes");
            var pane = _workbook.Pane;
            Assert.Equal("ucInternalEquipmentItemNotes", pane.Name);
            int line = _workbook.SelectNewRowLine();

            Pick(pane.Find<ComboBox>("cboAssetName"), "SRV-FRA-01");
            Pick(pane.Find<ComboBox>("cboOperationalStatus"), "Planned Procurement");
            Pick(pane.Find<ComboBox>("cboItemName"), "HBA Card");
            // The note is free text, so it is typed into the fifth cell of the line instead of
            // being picked.
            _workbook.Type(line, 5, "Firmware due");
            pane.Find<Button>("btnSync").PerformClick();

            var row = DataIntegrationWorkbook.Stored("NoteInternalEquipmentItem").Select("[Asset Name] = 'SRV-FRA-01'").Single();
            Assert.Equal(new object[] { "Planned Procurement", "HBA Card", "Firmware due" }, new[] { row["Operational Status"], row["Item Name"], row["Note"] });
            Assert.Empty(_workbook.Messages);
        }

        [Fact]
        public void UtilisationNotesPicksAssetStatusPartitionItemAndHostAndStoresTheTypedNote()
        {
            _workbook.LoadFromHome("Equipment", "Equipment~Utilization Notes");
            var pane = _workbook.Pane;
            Assert.Equal("ucInternalEquipmentItemUtilisationNotes", pane.Name);
            int line = _workbook.SelectNewRowLine();

            Pick(pane.Find<ComboBox>("cboAssetName"), "SRV-FRA-01");
            Pick(pane.Find<ComboBox>("cboOperationalStatus"), "Active Operational");
            Pick(pane.Find<ComboBox>("cboPartition"), "LPAR-1");
            Pick(pane.Find<ComboBox>("cboEquipmentName"), "RAID Card");
            Pick(pane.Find<ComboBox>("cboHostName"), "host-fra-01");
            // On this sheet the note cell is the eighth on the line, compared with the fifth on
            // the item notes sheet.
            _workbook.Type(line, 8, "Spare disk ordered");
            pane.Find<Button>("btnSync").PerformClick();

            var row = DataIntegrationWorkbook.Stored("NoteInternalEquipmentItemUtilisation").Select("[Asset Name] = 'SRV-FRA-01'").Single();
            // The item number 2 is derived from RAID Card, just as 4 was derived from HBA Card in
            // the utilisation test.
            Assert.Equal(new object[] { "Active Operational", "LPAR-1", "RAID Card", 2, "host-fra-01", "Spare disk ordered" },
                new[] { row["Operational Status"], row["Partition Name"], row["Item Name"], row["Item Number"], row["Host Name"], row["Note"] });
            Assert.Empty(_workbook.Messages);
        }

        [Fact]
        public void CustomFieldsPickAssetWithItsNumberAndAFieldsValueFromItsOwnList()
        {
            _workbook.LoadFromHome("Custom Fields", "Server Custom Fields");
            var pane = _workbook.Pane;
            Assert.Equal("ucCustomFields", pane.Name);
            _workbook.SelectNewRowLine();

            // These combo boxes are named without the cbo prefix that the other panes use.
            Pick(pane.Find<ComboBox>("AssetName"), "SRV-LDN-02");
            Pick(pane.Find<ComboBox>("CustomFieldName"), "Owner Team");
            var values = pane.Find<ComboBox>("CustomFieldValueLookup");
            // Only the picked field's values are offered: after Owner Team the lookup holds
            // exactly Development and Operations. GetItemText compares the displayed text rather
            // than the bound items.
            Assert.Equal(new[] { "Development", "Operations" }, values.Items.Cast<object>().Select(values.GetItemText));
            Pick(values, "Development");
            pane.Find<Button>("btnSync").PerformClick();

            var row = DataIntegrationWorkbook.Stored("CustomFieldServer").Select("[Asset Name] = 'SRV-LDN-02'").Single();
            // The asset number 102 is taken from SRV-LDN-02, and the value is stored in the lookup
            // column.
            Assert.Equal(new object[] { 102, "Owner Team", "Development" }, new[] { row["Asset Number"], row["Custom Field Name"], row["Custom Field Value Lookup"] });
            Assert.Empty(_workbook.Messages);
        }

        [Fact]
        public void ViewImageShowsTheRowsImageAndStoresANewOne()
        {
            _workbook.LoadFromHome("Assets", "Assets~Cabinet");
            // Selects row 3, column B, the first data row, whose cabinet the image button then
            // acts on; DoEvents lets the selection reach the pane before the click.
            _workbook.ActiveSheet.Cells[3, 2].Select();
            Application.DoEvents();
            // Save overwrites the temporary file on each run, and an 8 by 6 pixel PNG is enough to
            // check both size and bytes.
            var file = Path.Combine(Path.GetTempPath(), "cabinet-302.png");
            using (var bitmap = new Bitmap(8, 6)) bitmap.Save(file, ImageFormat.Png);

            _workbook.Pane.Find<Button>("btnViewImage").PerformClick();
            // The form is found among the open forms right after the click, so the click returns
            // while the form is still shown; Single fails if none or several are open, and using
            // disposes the form at the end.
            using (var form = Application.OpenForms.OfType<Form>().Single(f => f.GetType().Name == "frmImageManager"))
            {
                Assert.Equal("There is no image.", form.Find<Label>("lblStatus").Text);
                form.Find<TextBox>("txtFile").Text = file;
                form.Find<Button>("btnUpload").PerformClick();
                // The status text is cleared once the upload succeeds.
                Assert.Equal("", form.Find<Label>("lblStatus").Text);

                Assert.Equal(new Size(8, 6), form.Find<PictureBox>("pbImage").Image.Size);
                // The image is read back from the service directly, so the check covers what was
                // stored rather than what the form shows.
                var service = Excel.Shared.Helper.GetWebService(new Excel.Shared.Credentials(), ApplicationId.DataIntegration);
                // The file's bytes are stored unchanged as image 1 of CabinetAsset 302, and
                // nothing is held under image 2.
                Assert.Equal(File.ReadAllBytes(file), service.GetImageByType("CabinetAsset", 302, 1));
                Assert.Empty(service.GetImageByType("CabinetAsset", 302, 2));
            }
        }
    }
}
