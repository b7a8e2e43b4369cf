using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Xunit;

namespace Velrilix.Caltalia.Integration.Excel.Tests.DataIntegration
{
    /// <summary>The Data Integration workbook's jobs on the service's generic sheets.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class GenericSheetTests
    {
        private readonly CaltaliaServiceFixture _service;

        public GenericSheetTests(CaltaliaServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void HomeListsTheGroupsAndSheetsOfTheService()
        {
            _service.Use();
            using (var workbook = new DataIntegrationWorkbook())
            {
                var groups = workbook.Pane.Find<ComboBox>("cboAvailableGroups");
                Assert.Equal(new[] { "Assets", "Custom Fields", "Equipment", "Maps" }, groups.Items.Cast<string>());
                groups.SelectedItem = "Maps";
                var sheets = workbook.Pane.Find<ComboBox>("cboAvailableSheets").Items.Cast<ComboBoxItem>().Select(i => i.Alias);
                Assert.Contains("Maps~Asset Support Group", sheets);
                Assert.DoesNotContain("Assets~Network", sheets);
            }
        }

        [Fact]
        public void APageLoadsWithTheFilterAndNextPageFollows()
        {
            _service.Use();
            using (var workbook = new DataIntegrationWorkbook())
            using (FormDriver.OnOpen<frmFilter>(filter =>
            {
                filter.Find<TextBox>("Asset Operational Status").Text = "Active Operational";
                filter.Find<Button>("btnApplyFilter").PerformClick();
            }))
            {
                workbook.Pane.Find<ComboBox>("cboAvailableGroups").SelectedItem = "Assets";
                var sheets = workbook.Pane.Find<ComboBox>("cboAvailableSheets");
                sheets.SelectedItem = sheets.Items.Cast<ComboBoxItem>().Single(i => i.Alias == "Assets~Network");
                workbook.Pane.Find<Button>("btnSetFilter").PerformClick();
                workbook.LoadFromHome("Assets", "Assets~Network", 2);

                Assert.Equal("Assets~Network", workbook.ActiveSheet.Name);
                Assert.IsType<UserControls.ucSheetMenu>(workbook.Pane);
                Assert.Equal(new[] { "201", "202", "" }, new[] { 2, 3, 4 }.Select(r => workbook.Row(r, 1)[0]));

                workbook.Pane.Find<Button>("btnNext").PerformClick();
                Assert.Equal(new[] { "204", "" }, new[] { 2, 3 }.Select(r => workbook.Row(r, 1)[0]));
                Assert.Equal("2", workbook.Pane.Find<Label>("lblPage").Text);

                workbook.Host.Sheet("Sheet8").Activate();
                Assert.IsType<UserControls.ucHome>(workbook.Pane);
            }
        }

        [Fact]
        public void EditAddAndDeleteRowsThenSynchronise()
        {
            _service.Use("--version", "sync");
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Assets", "Assets~Network");
                var sync = workbook.Pane.Find<Button>("btnSync");
                Assert.False(sync.Enabled);

                workbook.Type(2, 2, "SW-LDN-01A");
                Assert.True(sync.Enabled);
                workbook.Type(6, 2, "SW-NEW-01");
                workbook.Type(6, 4, "Active Operational");
                workbook.ActiveSheet.Cells[4, 2].Select();
                workbook.ActiveSheet.ListObjects[1].ListRows[3].Delete();
                sync.PerformClick();

                var stored = DataIntegrationWorkbook.Stored("NetworkAsset");
                Assert.Equal("SW-LDN-01A", stored.Select("NetworkAssetID = 201")[0]["Asset Name"]);
                Assert.Empty(stored.Select("NetworkAssetID = 203"));
                var added = stored.Select("[Asset Name] = 'SW-NEW-01'").Single();
                Assert.Equal(added["NetworkAssetID"].ToString(), workbook.ActiveSheet.Cells[5, 1].Text);
                Assert.Equal(added["NetworkAssetID"].ToString(), workbook.ActiveSheet.Cells[5, 3].Text);
                Assert.Equal(added["NetworkAssetID"], added["Asset Number"]);
                Assert.False(sync.Enabled);
            }
        }

        [Fact]
        public void RefusedRowsAreMarkedListedAndExported()
        {
            _service.Use("--version", "errors");
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Assets", "Assets~Network");
                workbook.Type(3, 4, "Scrapped");
                workbook.Type(2, 2, "SW-LDN-01B");
                workbook.Pane.Find<Button>("btnSync").PerformClick();

                var cell = workbook.ActiveSheet.Cells[3, 4];
                Assert.Equal(3, cell.Interior.ColorIndex);
                Assert.Contains("Scrapped", cell.Comment.Text());
                var errors = workbook.Pane.Find<ListBox>("lstErrors");
                Assert.Equal("'Scrapped' is not a value of AssetOperationalStatus. (Worksheet = Assets~Network, Cell = D3)", errors.Items.Cast<string>().Single());
                Assert.Equal("SW-LDN-01B", DataIntegrationWorkbook.Stored("NetworkAsset").Select("NetworkAssetID = 201")[0]["Asset Name"]);

                workbook.ActiveSheet.Cells[1, 1].Select();
                errors.SelectedIndex = 0;
                FormDriver.Raise(errors, "OnDoubleClick", System.EventArgs.Empty);
                Assert.Equal(3, workbook.Host.Workbook.Application.ActiveCell.Row);
                Assert.Equal(4, workbook.Host.Workbook.Application.ActiveCell.Column);

                FormDriver.Raise(errors, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                var menu = (ContextMenuStrip)workbook.Pane.GetType().GetField("contextMenuStrip1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(workbook.Pane);
                FormDriver.Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items["menuExport"]));
                Assert.Equal("Errors-Assets~Network", workbook.ActiveSheet.Name);
                Assert.Equal(errors.Items[0], workbook.ActiveSheet.Cells[2, 1].Text);
            }
        }

        [Fact]
        public void LookUpsWriteThePickedValueIntoTheActiveRow()
        {
            _service.Use();
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Assets", "Assets~Network");
                workbook.ActiveSheet.Cells[3, 2].Select();
                var status = workbook.Pane.Find<CascadeComboBox>("AssetOperationalStatus");
                Assert.Equal("Active Operational", status.Text);
                status.SelectedIndex = status.FindStringExact("Planned Pre-Procurement");
                Assert.Equal("Planned Pre-Procurement", workbook.ActiveSheet.Cells[3, 4].Text);

                workbook.ActiveSheet.Cells[6, 2].Select();
                status.SelectedIndex = status.FindStringExact("Planned Procurement");
                Assert.Equal(new[] { "0", "", "", "Planned Procurement" }, workbook.Row(6, 4));
                Assert.True(workbook.Pane.Find<Button>("btnSync").Enabled);
            }
        }

        [Fact]
        public void AssetNamesArePickedFromTheLocationFilteredDropDown()
        {
            _service.Use();
            UserSettings.DefaultLookUpSize = 1000;
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Maps", "Maps~Asset Support Group");
                workbook.ActiveSheet.Cells[2, 2].Select();
                var found = FormDriver.PickInDropDown(workbook.Pane.Find<CustomComboBox>("AssetName"), "Frankfurt DC", "CH-FRA-01");
                Assert.Equal(new[] { "SRV-FRA-01", "CH-FRA-01", "NET-FRA-01", "UPS-FRA-01" }, found);

                Assert.Equal("CH-FRA-01", workbook.ActiveSheet.Cells[2, 2].Text);
                Assert.Equal("World/Europe/Frankfurt DC", workbook.Pane.Find<CustomComboBox>("AssetName").LocationFilter);
            }
        }

        [Fact]
        public void MarkerColoursAreShownAsSwatchesAndWritten()
        {
            _service.Use();
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Assets", "Assets~Marker");
                workbook.ActiveSheet.Cells[2, 2].Select();
                var color = workbook.Pane.Find<CascadeComboBox>("Color");
                Assert.Equal(DrawMode.OwnerDrawFixed, color.DrawMode);
                color.SelectedIndex = color.FindStringExact("0x00FF00");
                Assert.Equal("0x00FF00", workbook.ActiveSheet.Cells[2, 3].Text);
            }
        }

        [Fact]
        public void ImperialServicesShowMeasurementsInInchesAndPounds()
        {
            _service.Use("--imperial", "true");
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Assets", "Assets~Cabinet");
                Assert.Equal(new[] { "78.74", "23.622", "39.37", "264.555" }, workbook.Row(2, 8).Skip(4));
                Assert.Equal(Helper.ImperialText, workbook.Pane.Find<Label>("lbMetric").Text);

                workbook.Type(2, 5, "80");
                workbook.Pane.Find<Button>("btnSync").PerformClick();
                Assert.Equal(2032m, DataIntegrationWorkbook.Stored("CabinetAsset").Select("CabinetAssetID = 301")[0]["Height"]);
            }
        }

        [Fact]
        public void AnUpdateOfARowChangedSinceItWasReadIsRefused()
        {
            _service.Use("--version", "concurrency");
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Assets", "Assets~Marker");
                var other = DataIntegrationWorkbook.Stored("Marker");
                other.Rows[0]["Marker Name"] = "Changed elsewhere";
                Helper.GetWebService(new Credentials(), ApplicationId.DataIntegration).UpdateData(Helper.WriteDataRowXML(other.Rows[0]));

                workbook.Type(2, 2, "Hot aisle A");
                workbook.Pane.Find<Button>("btnSync").PerformClick();

                Assert.Contains("changed by another user", workbook.Pane.Find<ListBox>("lstErrors").Items.Cast<string>().Single());
                Assert.Equal("Changed elsewhere", DataIntegrationWorkbook.Stored("Marker").Rows[0]["Marker Name"]);
            }
        }

        [Fact]
        public void AnEditedIdIsPutBackWhenTheRowIsLeft()
        {
            _service.Use();
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Assets", "Assets~Network");
                workbook.Type(2, 1, "99");
                workbook.ActiveSheet.Cells[3, 2].Select();
                Assert.Equal("201", workbook.ActiveSheet.Cells[2, 1].Text);
                Assert.False(workbook.Pane.Find<Button>("btnSync").Enabled);

                workbook.Type(3, 2, "SW-LDN-02B");
                workbook.Type(3, 1, "98");
                workbook.ActiveSheet.Cells[2, 2].Select();
                Assert.Equal(new[] { "202", "SW-LDN-02B" }, workbook.Row(3, 2));
                Assert.True(workbook.Pane.Find<Button>("btnSync").Enabled);
            }
        }

        [Fact]
        public void ASheetLoadedAgainFromHomeOrItsPaneKeepsItsLookUpsBound()
        {
            _service.Use();
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.LoadFromHome("Assets", "Assets~Cabinet");
                var status = workbook.Pane.Find<ComboBox>("AssetOperationalStatus");
                var firstLoad = ((DataTable)status.DataSource).DataSet;
                workbook.ActiveSheet.Cells[2, 2].Select();
                workbook.Pane.Find<Button>("btnHome").PerformClick();
                workbook.LoadFromHome("Assets", "Assets~Cabinet");
                Assert.NotSame(firstLoad, ((DataTable)status.DataSource).DataSet);
                workbook.ActiveSheet.Cells[4, 2].Select();
                Assert.Equal("Planned Procurement", status.Text);

                workbook.Type(3, 2, "LDN-A02X");
                workbook.Pane.Find<Button>("btnSync").PerformClick();
                workbook.Pane.Find<Button>("btnLoad").PerformClick();
                workbook.ActiveSheet.Cells[2, 2].Select();
                Assert.False(workbook.Host.IsClosed);
                Assert.Equal("Active Operational", status.Text);
            }
        }

        [Fact]
        public void GettingStartedHelpAndSettingsOpenFromHome()
        {
            _service.Use();
            using (var workbook = new DataIntegrationWorkbook())
            {
                workbook.Pane.Find<Button>("btnGettingStarted").PerformClick();
                Assert.Single(Application.OpenForms.OfType<frmOverview>()).Close();
                workbook.Pane.Find<Button>("btnHelp").PerformClick();
                Assert.Single(Application.OpenForms.OfType<frmWebBrowser>()).Close();

                string status = null;
                using (FormDriver.OnOpen<frmDataProvider>(form =>
                {
                    status = form.Find<Label>("lblStatus").Text;
                    form.Find<Button>("btnReconnect").PerformClick();
                    form.Close();
                }))
                    workbook.Pane.Find<Button>("txtSettings").PerformClick();
                Assert.Equal("Connected", status);
                Assert.Equal(4, workbook.Pane.Find<ComboBox>("cboAvailableGroups").Items.Count);
            }
        }

        [Fact]
        public void HelpFindsThePageInstalledWithTheWorkbook()
        {
            _service.Use();
            var document = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(CaltaliaServiceFixture).Assembly.Location), "..", "..", "..", "..", "Velrilix.Caltalia.Integration.Excel", "Workbook.txt"));
            var domain = ExcelHost.WorkbookHost.CustomizationDomain(document);
            var help = (HelpInTheCustomizationDomain)domain.CreateInstanceFromAndUnwrap(typeof(HelpInTheCustomizationDomain).Assembly.Location, typeof(HelpInTheCustomizationDomain).FullName);
            var page = help.Page(document);
            Assert.Equal(Path.Combine(Path.GetDirectoryName(document), "bin", "Debug", "net48", "Resources", "Data Mapping WebHelp", "Default.htm"), page);
            Assert.True(File.Exists(page));
        }

        /// <summary>
        /// Opens the workbook in the domain the host runs it in, presses Help and gives the page frmWebBrowser navigates to
        /// (Mono's WebBrowser has no engine and keeps no Url, so the page is read where frmWebBrowser builds it).
        /// </summary>
        public class HelpInTheCustomizationDomain : MarshalByRefObject
        {
            public string Page(string document)
            {
                using (FormDriver.AnswerMessageBoxes(DialogResult.Yes))
                {
                    var host = ExcelHost.WorkbookHost.Open(document);
                    host.Window.Show();
                    host.ActionsPane.Controls[0].Find<Button>("btnHelp").PerformClick();
                    Application.OpenForms.OfType<frmWebBrowser>().Single().Close();
                    host.Close();
                    return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Data Mapping WebHelp", "Default.htm");
                }
            }
        }

        [Fact]
        public void SavingIsRefusedAndClosingAsks()
        {
            _service.Use();
            using (var workbook = new DataIntegrationWorkbook { Answer = DialogResult.No })
            {
                Assert.False(workbook.Host.Save());
                Assert.StartsWith("Operation not allowed: This document cannot be saved", workbook.Messages.Last());
                Assert.False(workbook.Host.Close());
                Assert.StartsWith("Close Workbook: Are you sure", workbook.Messages.Last());
                Assert.False(workbook.Host.IsClosed);
            }
        }

        [Fact]
        public void AChangeOfAFlaggedFieldRecalculatesThePowerChain()
        {
            _service.Use("--version", "power");
            var output = new System.IO.StringWriter();
            var listener = new System.Diagnostics.TextWriterTraceListener(output);
            System.Diagnostics.Trace.Listeners.Add(listener);
            try
            {
                using (var workbook = new DataIntegrationWorkbook())
                {
                    workbook.LoadFromHome("Assets", "Assets~PDU");
                    workbook.Type(2, 2, "PDU-LDN-01A");
                    workbook.Pane.Find<Button>("btnSync").PerformClick();
                    Assert.DoesNotContain("Recalculate full power chain.", output.ToString());

                    workbook.Type(2, 4, "Off");
                    workbook.Type(3, 2, "PDU-LDN-02A");
                    workbook.Pane.Find<Button>("btnSync").PerformClick();
                    Assert.Contains("Recalculate full power chain.", output.ToString());
                    Assert.Equal("Off", DataIntegrationWorkbook.Stored("PduAsset").Select("PduAssetID = 401")[0]["Power State"]);
                }
            }
            finally
            {
                System.Diagnostics.Trace.Listeners.Remove(listener);
            }
        }
    }
}
