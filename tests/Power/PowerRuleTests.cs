/*
 * Drives the Power workbook through its panes and checks the results in the sheet cells and in the
 * service's stored rows. The breaker tests select positions on the PDU Breaker sheet and press the
 * one-, two- or three-phase create buttons, then read the group text, phase and master columns
 * back. The chain tests change Utility or Asset to Asset rows, sync them, and read the stored
 * breaker 7 to see whether its Is Powered flag was worked out again. Tests that change stored rows
 * set them back at their end, because the workbook and the service outlive a single test.
 */
using System.Linq;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Xunit;
using static Velrilix.Caltalia.Integration.Excel.Tests.Power.PowerWorkbook;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Power
{
    /// <summary>The rules the Power jobs rest on: breaker grouping and its buttons, when and how far the chain is worked out again, catalogue values.</summary>
    public partial class PowerWorkbookTests
    {
        /// <summary>
        /// Reads Value2 of one column over the rows first to last, both included, so rows 3 to 8
        /// give six values; empty cells come back as null.
        /// </summary>
        private object[] Cells(string sheet, string column, int first, int last) =>
            Enumerable.Range(first, last - first + 1).Select(r => _host.Sheet(sheet).get_Range(column + r).Value2).ToArray();

        /// <summary>
        /// Loading the breaker pane before selecting matters: the pane sets its buttons from the
        /// selection it sees after it is shown.
        /// </summary>
        private Control SelectPositions(string from, string to)
        {
            var pane = Load("btnLoadBreakers");
            _host.Sheet("PDU Breaker").get_Range(from, to).Select();
            return pane;
        }

        [Fact]
        public void BreakerButtonsFollowTheCountOfSelectedPositions()
        {
            // Each case selects from B3 to the given cell, so one, two, three and six positions.
            // The one-phase and clear buttons are always on, the two-phase button is on for two
            // and six, and the three-phase button is on for three and six.
            foreach (var (to, two, three) in new[] { ("B3", false, false), ("B4", true, false), ("B5", false, true), ("B8", true, true) })
            {
                var pane = SelectPositions("B3", to);
                Assert.True(pane.Find<Button>("btnCreateBreaker1").Enabled);
                Assert.True(pane.Find<Button>("btnClearBreakerPositions").Enabled);
                Assert.Equal(two, pane.Find<Button>("btnCreateBreaker2").Enabled);
                Assert.Equal(three, pane.Find<Button>("btnCreateBreaker3").Enabled);
            }
        }

        [Fact]
        public void SixPositionsMakeTwoThreePhaseGroupsInOrder()
        {
            // Six positions split into two groups of three, taken in sheet order. G names the
            // group by panel and positions, H cycles L1 to L3 within a group, and M repeats the
            // group's first position as its master.
            SelectPositions("B3", "B8").Find<Button>("btnCreateBreaker3").PerformClick();
            Assert.Equal(new object[] { "P1/1/2/3", "P1/1/2/3", "P1/1/2/3", "P1/4/5/6", "P1/4/5/6", "P1/4/5/6" }, Cells("PDU Breaker", "G", 3, 8));
            Assert.Equal(new object[] { "L1", "L2", "L3", "L1", "L2", "L3" }, Cells("PDU Breaker", "H", 3, 8));
            Assert.Equal(new object[] { 1d, 1d, 1d, 4d, 4d, 4d }, Cells("PDU Breaker", "M", 3, 8));
        }

        [Fact]
        public void TwoPhaseGroupsPairPositionsWithTheFirstAsMaster()
        {
            var pane = SelectPositions("B3", "B6");
            pane.Find<Button>("btnCreateBreaker2").PerformClick();
            Assert.Equal(new object[] { "P1/1/2", "P1/1/2", "P1/3/4", "P1/3/4" }, Cells("PDU Breaker", "G", 3, 6));
            Assert.Equal(new object[] { "L1", "L2", "L1", "L2" }, Cells("PDU Breaker", "H", 3, 6));
            Assert.Equal(new object[] { 1d, 1d, 3d, 3d }, Cells("PDU Breaker", "M", 3, 6));
            // Column N is written false for every member of a new group.
            Assert.Equal(new object[] { false, false, false, false }, Cells("PDU Breaker", "N", 3, 6));

            // Positions picked one by one (a selection of two areas) make a group as well.
            _host.Sheet("PDU Breaker").get_Range("B7,B8").Select();
            // The pane stays loaded, so only the selection changes before the second press; the
            // group takes the next free positions 5 and 6.
            pane.Find<Button>("btnCreateBreaker2").PerformClick();
            Assert.Equal(new object[] { "P1/5/6", "P1/5/6" }, Cells("PDU Breaker", "G", 7, 8));
        }

        [Fact]
        public void AGroupIsRefusedAcrossPanelsOrOverAnExistingBreaker()
        {
            // B8 and B9 lie on different panels, and B9 already holds breaker P2/1, so both
            // requests fail with the messages below.
            SelectPositions("B8", "B9").Find<Button>("btnCreateBreaker2").PerformClick();
            Assert.Contains("cannot exist across multiple PDUs or Panels", _messages.Last());
            SelectPositions("B9", "B10").Find<Button>("btnCreateBreaker2").PerformClick();
            Assert.Contains("already contains a breaker", _messages.Last());
            // Neither refusal wrote to column G: row 8 stays empty and row 10 is still empty
            // beside the existing P2/1.
            Assert.Equal(new object[] { null, "P2/1", null }, Cells("PDU Breaker", "G", 8, 10));
        }

        [Fact]
        public void AFlaggedChangeInAnyUpdatedRowRecalculatesTheChain()
        {
            // Stores breaker 7 as unpowered first, so a true value after sync can only come from
            // the chain being worked out again.
            UnpowerBreaker();
            var pane = Load("btnLoadUtil");
            Type("Utility", "D3", "Off");
            Type("Utility", "E4", 1600);
            pane.Find<Button>("btnSync").PerformClick();
            Assert.True((bool)Stored("Power.PDUBreaker", 7)["Is Powered"]);
            // Sets the utility back to On and syncs again, so later tests start from the stored
            // state they expect.
            Type("Utility", "D3", "On");
            pane.Find<Button>("btnSync").PerformClick();
        }

        [Fact]
        public void ASupplierThatIsNotFedFeedsNothingDownTheChain()
        {
            // Adds a row making UTIL-LDN-01 the supplier of STS-LDN-01, so switching that utility
            // off must leave breaker 7 unfed.
            var pane = Load("btnLoadAssetToAssetMap");
            Type("Asset to Asset", "B5", "STS-LDN-01");
            Type("Asset to Asset", "C5", "Utility");
            Type("Asset to Asset", "D5", "UTIL-LDN-01");
            pane.Find<Button>("btnSync").PerformClick();
            pane = Load("btnLoadUtil");
            Type("Utility", "D3", "Off");
            pane.Find<Button>("btnSync").PerformClick();
            Assert.False((bool)Stored("Power.PDUBreaker", 7)["Is Powered"]);

            // Restores the state in order: turns the utility back on, then deletes the added
            // supplier row straight through the service. Single fails if the supplier name matches
            // no row or more than one.
            Type("Utility", "D3", "On");
            pane.Find<Button>("btnSync").PerformClick();
            Helper.GetWebService(new Credentials(), ApplicationId.Power).DeleteData(Helper.WriteDataRowXML(Stored("Power.AssetToAsset").Select("[Supplier Asset Name] = 'UTIL-LDN-01'").Single()));
            Assert.True((bool)Stored("Power.PDUBreaker", 7)["Is Powered"]);
        }

        [Fact]
        public void AValueOutsideItsCatalogueIsRefusedOnItsCell()
        {
            // Standby is outside the PowerState catalogue. The sync reports it first in the error
            // list, marks D3 with a comment, and leaves the stored Power State at On.
            var pane = Load("btnLoadUtil");
            Type("Utility", "D3", "Standby");
            pane.Find<Button>("btnSync").PerformClick();
            Assert.Contains("'Standby' is not a value of PowerState.", (string)pane.Find<ListBox>("lstErrors").Items[0]);
            Assert.NotNull(_host.Sheet("Utility").get_Range("D3").Comment);
            Assert.Equal("On", Stored("Power.Utility", 1)["Power State"]);
        }
    }
}
