using System.Data;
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
                Assert.Equal(new[] { "Assets", "Equipment", "Maps" }, groups.Items.Cast<string>());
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
    }
}
