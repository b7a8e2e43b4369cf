/*
 * Runs each Discovery job through the workbook's own panes: loading every sheet from Home,
 * filtering and reloading, adding, deleting and refusing rows, binding assets and hosts to
 * resolve, creating aliases and processing the queue. The constructor calls Open before every
 * test, which points the service at the standard data folder, while the workbook host is opened
 * only once and kept across tests. Each test therefore starts from whatever pane and filter the
 * previous test left, and it goes Home through Load before pressing a Home button. Dialogs are
 * answered by OnOpen timers and FormDriver answers, set up before the press that shows them, and
 * results are checked on the sheet and in the service's store.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.Discovery.DiscoveryWorkbook;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Discovery
{
    /// <summary>The Discovery workbook's jobs, each through the workbook's own code as ExcelHost opens it.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class DiscoveryJobTests
    {
        /// <summary>
        /// Kept so that tests which point the service at a copied data folder can restore the
        /// standard one in their finally blocks.
        /// </summary>
        private readonly CaltaliaServiceFixture _service;

        public DiscoveryJobTests(CaltaliaServiceFixture service)
        {
            _service = service;
            Open(service);
        }

        [Fact]
        public void OpenConnectsEnablesTheEightLoadsAndOffersSettingsAndHelp()
        {
            // An earlier test may have left another pane showing, because the host lives across
            // tests.
            if (Pane.Name != "ucHome") Press("btnHome");
            var loads = new[] { "btnLoadAssetResolution", "btnLoadAssocAssets", "btnLoadExclusions", "btnLoadAliases", "btnQueueSummary", "btnLoadHostResolution", "btnLoadAssocHosts", "btnLoadCollectorStatus" };
            // The button name is the assertion message, so a failure says which of the eight load
            // buttons is disabled.
            Assert.All(loads, name => Assert.True(Pane.Find<Button>(name).Enabled, name));

            string status = null;
            // The callback sets status only if the timer ticks while the form is shown, which
            // needs Press to run a message loop as a modal dialog does; using disposes the timer
            // once Press returns.
            using (OnOpen("frmDataProvider", f => { status = f.Find<Label>("lblStatus").Text; f.Close(); }))
                Press("btnSettings");
            Assert.Equal("Connected", status);

            Press("btnHelp");
            // Exactly one help browser must be open, and closing it keeps later tests from finding
            // two.
            var help = Application.OpenForms.OfType<frmWebBrowser>().Single();
            help.Close();
        }

        [Fact]
        public void EachSheetLoadsFromItsHomeButtonIntoItsPane()
        {
            // Each entry gives the Home button, the sheet it loads, the pane it shows and the
            // service entity behind the sheet.
            var sheets = new[]
            {
                ("btnLoadAssetResolution", "Assets to Resolve", "ucAssetResolution", "Discovery.AssetsToResolve"),
                ("btnLoadAssocAssets", "Associated Assets", "ucAssociatedAsset", "Discovery.AssociatedAssets"),
                ("btnLoadExclusions", "Exclusions", "ucExclusions", "Discovery.Exclusions"),
                ("btnLoadAliases", "Aliases", "ucAliases", "Discovery.Aliases"),
                ("btnQueueSummary", "Queue Summary", "ucQueueSummary", "Discovery.QueueSummary"),
                ("btnLoadHostResolution", "Hosts to Resolve", "ucHostResolution", "Discovery.HostsToResolve"),
                ("btnLoadAssocHosts", "Associated Hosts", "ucAssociatedHost", "Discovery.AssociatedHosts"),
                ("btnLoadCollectorStatus", "Collector Status", "ucCollectorStatus", "Discovery.CollectorStatus"),
            };
            foreach (var (button, sheet, pane, entity) in sheets)
            {
                Assert.Equal(pane, Load(button).Name);
                var stored = Stored(entity);
                // Row 2 holds the headers and column B shows the entity's second column, so B2
                // must equal the name of Columns[1].
                Assert.Equal(stored.Columns[1].ColumnName, Cell(sheet, "B2").Value2);
                // Data start at row 3 and ColumnB stops at the first empty cell, so this compares
                // every stored row, in order, with the sheet.
                Assert.Equal(stored.Rows.Cast<DataRow>().Select(r => r[1].ToString()), ColumnB(sheet));
                Assert.Equal(sheet, ActiveSheet);
            }
        }

        [Fact]
        public void CollectorStatusListsFiltersAndReloads()
        {
            Load("btnLoadCollectorStatus");
            // The standard data hold exactly these three collectors, in this order.
            Assert.Equal(new[] { "vCenter LDN", "vCenter FRA", "SNMP DAL" }, ColumnB("Collector Status"));

            // Typing FRA in the Collector box and applying it leaves, after the reload, only the
            // one collector whose name contains it.
            using (OnOpen("frmFilter", f => { f.Find<TextBox>("Collector").Text = "FRA"; f.Find<Button>("btnApplyFilter").PerformClick(); }))
                Press("btnSetFilter");
            Press("btnReload");
            Assert.Equal(new[] { "vCenter FRA" }, ColumnB("Collector Status"));

            // Clear followed by Apply removes the filter, so the reload brings back all three
            // collectors; otherwise the filter stays set for later presses.
            using (OnOpen("frmFilter", f => { f.Find<Button>("btnClear").PerformClick(); f.Find<Button>("btnApplyFilter").PerformClick(); }))
                Press("btnSetFilter");
            Press("btnReload");
            Assert.Equal(3, ColumnB("Collector Status").Count);
        }

        [Fact]
        public void LargeDatasetPromptOffersAFilterAndReloads()
        {
            // The copied folder receives a collector status file of 2001 rows, enough for the load
            // to ask before it runs.
            var folder = CopyOfServiceData("discovery-large");
            // The header's name:type pairs give each column its type, and row i is Collector i
            // with i items collected.
            File.WriteAllLines(Path.Combine(folder, "Data", "Discovery.CollectorStatus.csv"),
                new[] { "ID:int,Collector,Provider,Location:location,Last Run:datetime,Status,Items Collected:int" }
                    .Concat(Enumerable.Range(1, 2001).Select(i => $"{i},Collector {i},SNMP,World/Europe,2026-12-17T22:00:00,Completed,{i}")));
            try
            {
                _service.Use("--data", folder);
                var shown = new List<string>();
                // The prompt is answered Yes and its text recorded; frmFilter then opens, and its
                // callback filters the load down to a single collector.
                using (FormDriver.AnswerMessageBoxes(DialogResult.Yes, shown))
                using (OnOpen("frmFilter", f => { f.Find<TextBox>("Collector").Text = "Collector 1999"; f.Find<Button>("btnApplyFilter").PerformClick(); }))
                    Load("btnLoadCollectorStatus");
                // Exactly one message box appears, and its text states the row count.
                Assert.Contains("There are 2001 rows", Assert.Single(shown));
                Assert.Equal(new[] { "Collector 1999" }, ColumnB("Collector Status"));
            }
            finally
            {
                // Restores the standard data and clears the filter, which would otherwise hide
                // rows from later tests such as the collector status listing.
                Open(_service);
                using (OnOpen("frmFilter", f => { f.Find<Button>("btnClear").PerformClick(); f.Find<Button>("btnApplyFilter").PerformClick(); }))
                    Press("btnSetFilter");
            }
        }

        [Fact]
        public void ASheetWithMoreColumnsThanLettersLoadsWithItsGroupHeaders()
        {
            var folder = CopyOfServiceData("discovery-wide");
            var notes = Enumerable.Range(1, 20).Select(i => "Note " + i).ToList();
            // Seven base columns plus twenty note columns make 27, one more than the letters A to
            // Z, so with the ID in column A the sheet runs to column AA.
            File.WriteAllLines(Path.Combine(folder, "Data", "Discovery.CollectorStatus.csv"), new[]
            {
                "ID:int,Collector,Provider,Location:location,Last Run:datetime,Status,Items Collected:int," + string.Join(",", notes),
                "1,vCenter LDN,VMware vCenter,World/Europe/London DC,2026-12-17T22:00:00,Completed,124," + string.Join(",", notes.Select(n => "x")),
            });
            try
            {
                _service.Use("--data", folder);
                var shown = new List<string>();
                using (FormDriver.AnswerMessageBoxes(DialogResult.OK, shown))
                    Load("btnLoadCollectorStatus");
                // OK answers any message box that appears, and the empty list shows that none did.
                Assert.Empty(shown);
                Assert.Equal(new[] { "vCenter LDN" }, ColumnB("Collector Status"));
            }
            finally
            {
                // Restoring the data and reloading puts the standard collectors back on the sheet
                // for later tests.
                Open(_service);
                Load("btnLoadCollectorStatus");
            }
        }

        [Fact]
        public void ExclusionsAreAddedWithTheirLookupSynchronisedAndRefusalsShown()
        {
            Load("btnLoadExclusions");
            // Data begin at row 3, so the count plus 3 is the first empty row below the list; with
            // four rows shown, that is row 7.
            int row = ColumnB("Exclusions").Count + 3;
            Type("Exclusions", "B" + row, "vm-900");
            Type("Exclusions", "C" + row, "spare-vm");
            // Selecting column D makes the pane's Type lookup follow this row, so the pick below
            // is written into D.
            Select("Exclusions", "D" + row);
            var type = Pane.Find<ComboBox>("Type");
            type.SelectedIndex = type.FindStringExact("Host");
            Type("Exclusions", "E" + row, "Never to be resolved");
            // The pick is already in the cell before Sync runs.
            Assert.Equal("Host", Cell("Exclusions", "D" + row).Value2);
            Press("btnSync");
            var stored = Stored("Discovery.Exclusions").Rows.Cast<DataRow>().Single(r => (string)r["External ID"] == "vm-900");
            Assert.Equal("Host", stored["Type"]);
            Assert.Equal("Never to be resolved", stored["Reason"]);
            Assert.False(Pane.Find<Button>("btnSync").Enabled);

            // Typing a value that is not in the lookup and syncing again makes the service refuse
            // the row.
            Type("Exclusions", "D" + row, "Printer");
            Press("btnSync");
            var errors = Pane.Find<ListBox>("lstErrors");
            // A single error is listed, naming the value and the enumeration it is not part of.
            Assert.Contains("'Printer' is not a value of Discovery.ExclusionType", (string)Assert.Single(errors.Items.Cast<object>()));
            // The error list's container is shown only while errors are listed.
            Assert.True(errors.Parent.Visible);
            // The refused cell's interior colour index becomes 3, and the store still holds the
            // earlier value Host.
            Assert.Equal(3, Cell("Exclusions", "D" + row).Interior.ColorIndex);
            Assert.Equal("Host", Stored("Discovery.Exclusions").Rows.Cast<DataRow>().Single(r => (string)r["External ID"] == "vm-900")["Type"]);

            // Reload clears the error list, hides its container and restores the stored value in
            // the cell.
            Press("btnReload");
            Assert.Empty(errors.Items);
            Assert.False(errors.Parent.Visible);
            Assert.Equal("Host", Cell("Exclusions", "D" + row).Value2);
        }

        [Fact]
        public void AliasesAreAddedAndSynchronised()
        {
            Load("btnLoadAliases");
            int row = ColumnB("Aliases").Count + 3;
            // Column C takes the value and column D its alias, while column B, the field name, is
            // set through the FieldName lookup after the cell is selected.
            Type("Aliases", "C" + row, "PowerEdge R640");
            Select("Aliases", "B" + row);
            var field = Pane.Find<ComboBox>("FieldName");
            field.SelectedIndex = field.FindStringExact("Model");
            Type("Aliases", "D" + row, "R640");
            Press("btnSync");
            Assert.Contains(Stored("Discovery.Aliases").Rows.Cast<DataRow>(),
                r => (string)r["Field Name"] == "Model" && (string)r["caltalia Value"] == "PowerEdge R640" && (string)r["Alias"] == "R640");
        }

        [Fact]
        public void AssociatedAssetsDropAnAssociationAndAssociatedHostsTakeAStatus()
        {
            Load("btnLoadAssocAssets");
            int row = RowOf("Associated Assets", "vc-107");
            // RowOf returns 2 for a missing ID, because IndexOf gives -1, so row >= 3 asserts that
            // vc-107 is shown.
            Assert.True(row >= 3);
            var list = (Microsoft.Office.Interop.Excel.ListObject)Cell("Associated Assets", "A1").Worksheet.ListObjects[1];
            // The table's header is in row 2 and ListRows counts from 1, so sheet row r is
            // ListRows[r - 2], for example row 5 is list row 3; after the delete, Sync drops the
            // association from the store and the sheet.
            list.ListRows[row - 2].Delete();
            Press("btnSync");
            Assert.DoesNotContain("vc-107", Stored("Discovery.AssociatedAssets", "External ID"));
            Assert.DoesNotContain("vc-107", ColumnB("Associated Assets"));

            Load("btnLoadAssocHosts");
            // Column G holds the host's status, and typing it there is enough for Sync to store
            // it.
            Type("Associated Hosts", "G" + RowOf("Associated Hosts", "vm-100"), "Decommissioned");
            Press("btnSync");
            Assert.Equal("Decommissioned", Stored("Discovery.AssociatedHosts").Rows.Cast<DataRow>().Single(r => (string)r["External ID"] == "vm-100")["Status"]);
        }

        [Fact]
        public void AssetsToResolveBindToTheSuggestionAndToAnotherAsset()
        {
            Load("btnLoadAssetResolution");
            Select("Assets to Resolve", "B" + RowOf("Assets to Resolve", "vc-301"));
            // Binding to the suggestion asks for confirmation, answered Yes; the row then leaves
            // the sheet and is stored as an association with asset 102.
            using (FormDriver.AnswerMessageBoxes(DialogResult.Yes)) Press("btnBindAsset");
            Assert.DoesNotContain("vc-301", ColumnB("Assets to Resolve"));
            Assert.Contains(Stored("Discovery.AssociatedAssets").Rows.Cast<DataRow>(), r => (string)r["External ID"] == "vc-301" && (int)r["caltalia Asset Number"] == 102);

            Select("Assets to Resolve", "B" + RowOf("Assets to Resolve", "vc-302"));
            // vc-302 has no suggestion to bind to, so only binding to another asset is offered.
            Assert.False(Pane.Find<Button>("btnBindAsset").Enabled);
            using (OnOpen("frmAssociateAsset", f =>
            {
                // Asset 108 is CH-FRA-01, and the status picked in the form is also written to the
                // asset itself, as the Asset entity shows afterwards.
                f.Find<TextBox>("txtAssetNumber").Text = "108";
                f.Find<ComboBox>("cboStatus").Text = "Active Operational";
                f.Find<Button>("btnAssociate").PerformClick();
            }))
                Press("btnBindOtherAsset");
            Assert.DoesNotContain("vc-302", ColumnB("Assets to Resolve"));
            Assert.Contains(Stored("Discovery.AssociatedAssets").Rows.Cast<DataRow>(), r => (string)r["External ID"] == "vc-302" && (string)r["caltalia Asset Name"] == "CH-FRA-01");
            Assert.Equal("Active Operational", Stored("Asset").Rows.Cast<DataRow>().Single(r => (int)r["AssetID"] == 108)["Asset Operational Status"]);
        }

        [Fact]
        public void HostsToResolveBindToTheSuggestionAndToAnotherHost()
        {
            Load("btnLoadHostResolution");
            Select("Hosts to Resolve", "B" + RowOf("Hosts to Resolve", "vm-311"));
            using (FormDriver.AnswerMessageBoxes(DialogResult.Yes)) Press("btnBindAsset");
            Assert.DoesNotContain("vm-311", ColumnB("Hosts to Resolve"));
            Assert.Contains(Stored("Discovery.AssociatedHosts").Rows.Cast<DataRow>(), r => (string)r["External ID"] == "vm-311" && (string)r["caltalia Host Name"] == "host-ldn-02");

            Select("Hosts to Resolve", "B" + RowOf("Hosts to Resolve", "vm-312"));
            string label = null;
            using (OnOpen("frmAssociateAsset", f =>
            {
                // The same form serves hosts, with its label reading Host Number, and number 4
                // binds vm-312 to host-dal-01.
                label = f.Find<Label>("lblAssetNumber").Text;
                f.Find<TextBox>("txtAssetNumber").Text = "4";
                f.Find<Button>("btnAssociate").PerformClick();
            }))
                Press("btnBindOtherAsset");
            Assert.Equal("Host Number", label);
            Assert.DoesNotContain("vm-312", ColumnB("Hosts to Resolve"));
            Assert.Contains(Stored("Discovery.AssociatedHosts").Rows.Cast<DataRow>(), r => (string)r["External ID"] == "vm-312" && (string)r["caltalia Host Name"] == "host-dal-01");
        }

        [Fact]
        public void QueueSummaryCreatesAliasesFromTheCatalogueAndProcessesTheQueue()
        {
            Load("btnQueueSummary");
            Select("Queue Summary", "B" + RowOf("Queue Summary", "Hewlett Packard Enterprise"));
            // Selecting the queue row fills the model text box from that row.
            Assert.Equal("ProLiant DL380 Gen10", Pane.Find<TextBox>("txtAliasModel").Text);
            var manufacturer = Pane.Find<ComboBox>("cboManufacturer");
            // These picks name the catalogue manufacturer, material type and model that the new
            // aliases map to.
            manufacturer.SelectedIndex = manufacturer.FindStringExact("HPE (2)");
            var type = Pane.Find<ComboBox>("cboAliasMaterialType");
            type.SelectedIndex = type.FindStringExact("Server (2)");
            var model = Pane.Find<ComboBox>("cboModel");
            model.SelectedIndex = model.FindStringExact("ProLiant DL380 Gen10");
            // Creating the alias after confirmation stores two aliases: one mapping Hewlett
            // Packard Enterprise to HPE, and one for the model.
            using (FormDriver.AnswerMessageBoxes(DialogResult.Yes)) Press("btnCreateAlias");
            var aliases = Stored("Discovery.Aliases").Rows.Cast<DataRow>().ToList();
            Assert.Contains(aliases, r => (string)r["Field Name"] == "Manufacturer" && (string)r["caltalia Value"] == "HPE" && (string)r["Alias"] == "Hewlett Packard Enterprise");
            Assert.Contains(aliases, r => (string)r["Field Name"] == "Model" && (string)r["caltalia Value"] == "ProLiant DL380 Gen10");

            var process = Pane.Find<Button>("btnProcessQueue");
            var shown = new List<string>();
            // WaitFor pumps messages for up to 20 s until the process button is enabled again,
            // while message boxes are answered Yes and recorded, including the completion notice.
            using (FormDriver.AnswerMessageBoxes(DialogResult.Yes, shown))
            {
                process.PerformClick();
                Assert.True(WaitFor(() => process.Enabled));
            }
            Assert.Contains("Processing complete: The processing of the queue items has completed.", shown);
            // Processing empties the queue and its summary, and vc-402 now waits for resolution
            // with its manufacturer stored as HPE, the alias just created.
            Assert.Empty(Stored("Discovery.Queue").Rows);
            Assert.Empty(Stored("Discovery.QueueSummary").Rows);
            Assert.Contains(Stored("Discovery.AssetsToResolve").Rows.Cast<DataRow>(), r => (string)r["External ID"] == "vc-402" && (string)r["Manufacturer"] == "HPE");
            Press("btnReload");
            // After the reload the summary sheet shows no rows from row 3 down.
            Assert.Empty(ColumnB("Queue Summary"));
        }
    }
}
