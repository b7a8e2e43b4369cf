/*
 * Checks the rules the Discovery panes enforce: which resolution buttons the selection enables,
 * how refusals from the service are shown while the rows stay, how the lookup combo box follows
 * the selected row, and how a sheet loaded without new rows turns an added row away. These tests
 * share the workbook host and the service setup through Open, as the job tests do.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.Discovery.DiscoveryWorkbook;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Discovery
{
    /// <summary>The rules and error paths the Discovery jobs rest on.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class DiscoveryRuleTests
    {
        private readonly CaltaliaServiceFixture _service;

        public DiscoveryRuleTests(CaltaliaServiceFixture service)
        {
            _service = service;
            Open(service);
        }

        [Fact]
        public void ResolutionButtonsFollowTheSelectedRow()
        {
            Load("btnLoadHostResolution");
            var bind = Pane.Find<Button>("btnBindAsset");
            var other = Pane.Find<Button>("btnBindOtherAsset");
            // Select maps each list index to its sheet row, index 0 to row 3, and the first row
            // whose G cell is not None is one that has a suggestion.
            int suggested = ColumnB("Hosts to Resolve").Select((id, i) => i + 3).First(r => (string)Cell("Hosts to Resolve", "G" + r).Value2 != "None");

            Select("Hosts to Resolve", "B" + suggested);
            Assert.True(bind.Enabled && other.Enabled);
            // vm-314 has no suggestion, so only binding to another host stays available.
            Select("Hosts to Resolve", "B" + RowOf("Hosts to Resolve", "vm-314"));
            Assert.False(bind.Enabled);
            Assert.True(other.Enabled);
            // Selecting the header row, or two rows at once, disables both buttons.
            Select("Hosts to Resolve", "B2");
            Assert.False(bind.Enabled || other.Enabled);
            Select("Hosts to Resolve", "B3:B4");
            Assert.False(bind.Enabled || other.Enabled);
        }

        [Fact]
        public void RefusedAssociationsShowTheServiceReasonsAndKeepTheRows()
        {
            Load("btnLoadHostResolution");
            // Row 103 is first bound directly through the service, so the sheet's vm-313 row then
            // points at a row that no longer exists.
            Assert.Equal("103", Helper.GetWebService(new Credentials(), ApplicationId.MobilePatrolDiscovery).SetDiscoveryAssetAssociationBySuggestion(103));
            Select("Hosts to Resolve", "B" + RowOf("Hosts to Resolve", "vm-313"));
            var shown = new List<string>();
            using (FormDriver.AnswerMessageBoxes(DialogResult.Yes, shown)) Press("btnBindAsset");
            // The refusal is the last message shown, and the row stays on the sheet.
            Assert.EndsWith(": The row 103 to resolve does not exist (any more).", shown.Last());
            Assert.Contains("vm-313", ColumnB("Hosts to Resolve"));

            Load("btnLoadAssetResolution");
            Select("Assets to Resolve", "B" + RowOf("Assets to Resolve", "vc-303"));
            shown.Clear();
            bool stayedOpen = false;
            // The form must stay open after a refused number, so the callback records its
            // visibility before cancelling.
            using (FormDriver.AnswerMessageBoxes(DialogResult.OK, shown))
            using (OnOpen("frmAssociateAsset", f =>
            {
                f.Find<TextBox>("txtAssetNumber").Text = "999";
                f.Find<Button>("btnAssociate").PerformClick();
                stayedOpen = f.Visible;
                f.Find<Button>("btnCancel").PerformClick();
            }))
                Press("btnBindOtherAsset");
            Assert.True(stayedOpen);
            Assert.EndsWith(": Asset number 999 does not exist.", Assert.Single(shown));
            // vc-303 appears twice in the standard data, and both rows remain on the sheet and in
            // the store.
            Assert.Equal(2, ColumnB("Assets to Resolve").Count(id => id == "vc-303"));
            Assert.Equal(2, Stored("Discovery.AssetsToResolve", "External ID").Count(id => id == "vc-303"));
        }

        [Fact]
        public void TheLookUpFollowsTheSelectedRowAndAPickOnANewRowIsWritten()
        {
            Load("btnLoadExclusions");
            var type = Pane.Find<ComboBox>("Type");
            Select("Exclusions", "D" + RowOf("Exclusions", "vc-999"));
            // The lookup shows the selected row's value, and it is empty on a new row until a pick
            // is made.
            Assert.Equal("Asset", type.Text);
            int row = ColumnB("Exclusions").Count + 3;
            Type("Exclusions", "B" + row, "vc-550");
            Type("Exclusions", "C" + row, "bench-box");
            Select("Exclusions", "D" + row);
            Assert.Equal("", type.Text);
            type.SelectedIndex = type.FindStringExact("Asset");
            Press("btnSync");
            Assert.Equal("Asset", Stored("Discovery.Exclusions").Rows.Cast<DataRow>().Single(r => (string)r["External ID"] == "vc-550")["Type"]);
        }

        [Fact]
        public void ASheetLoadedWithoutNewRowsRefusesAnAddedRow()
        {
            Load("btnLoadAssocAssets");
            var before = ColumnB("Associated Assets");
            var shown = new List<string>();
            using (FormDriver.AnswerMessageBoxes(DialogResult.OK, shown))
            {
                Type("Associated Assets", "B" + (before.Count + 3), "vc-777");
                // The refusal appears only while the message loop runs, so WaitFor pumps messages
                // until a message box has been recorded.
                WaitFor(() => shown.Count > 0);
            }
            Assert.Contains(": This sheet does not allow rows to be added.", Assert.Single(shown));
            // The sheet's column B is unchanged and the store holds no vc-777, so the refused row
            // was neither kept nor sent.
            Assert.Equal(before, ColumnB("Associated Assets"));
            Assert.DoesNotContain("vc-777", Stored("Discovery.AssociatedAssets", "External ID"));
        }
    }
}
