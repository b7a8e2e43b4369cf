/*
 * Exercises the shared helpers that convert measurement units, read per-sheet field rules from a
 * field-status XML document, drop the time from date-only columns and convert filter values to
 * metric. Each test builds its own strings, XmlDocument or DataSet, calls the static helpers and
 * checks the returned or changed values, so no state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Xunit;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Shared
{
    public class UnitAndDateRuleTests
    {
        [Fact]
        public void UnitsAreChosenByTheirNameAndRoundTrip()
        {
            // The expected values imply a factor of 25.4 under the "Millimeter" key: metric
            // multiplies, so 10 becomes 254, and imperial divides, so 254 becomes 10.
            Assert.Equal(254d, UnitConversions.ConvertToMetric("10", "Millimeter"));
            Assert.Equal(10d, UnitConversions.ConvertToImperial("254", "Millimeter"));
            // The numeric overload for "Kilogram" is expected to give 10 × 2.2046 = 22.046.
            Assert.Equal(22.046d, UnitConversions.ConvertToImperial(10, "Kilogram"));
            // The unit is matched by its exact name, so the abbreviation "mm" yields 0 rather than
            // a conversion.
            Assert.Equal(0d, UnitConversions.ConvertToMetric("10", "mm"));
            Assert.Equal(0d, UnitConversions.ConvertToMetric("not a number", "Millimeter"));
        }

        [Fact]
        public void FieldStatusNamesDateOnlyAndMeasurementFieldsOfASheet()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<FieldStatus><Sheet SheetName='Assets~Cabinet'>" +
                        "<Field Name='Install Date' IsOnlyDate='TRUE'/><Field Name='Audit Date' IsOnlyDate='false'/>" +
                        "<Field Name='Height' MetricMeasurement='Millimeter'/><Field Name='Weight' MetricMeasurement=''/>" +
                        "</Sheet><Sheet SheetName='Other'><Field Name='Depth' MetricMeasurement='Millimeter'/></Sheet></FieldStatus>");

            // Only 'TRUE' marks a date-only field, so Audit Date with 'false' is left out.
            Assert.Equal(new[] { "Install Date" }, Helper.GetDateOnlyFields(doc, "/FieldStatus/Sheet[@SheetName='Assets~Cabinet']/Field"));
            var measured = Helper.GetMeasurementType("Assets~Cabinet", doc);
            // Weight has an empty unit and Depth belongs to another sheet, so Height is the only
            // pair expected.
            Assert.Equal(new KeyValuePair<string, string>("Height", "Millimeter"), Assert.Single(measured));
            Assert.True(Helper.IsMeasurementSheet("Assets~Cabinet"));
            Assert.False(Helper.IsMeasurementSheet("Assets~Marker"));
        }

        [Fact]
        public void DateOnlyColumnsLoseTheirTimeOthersKeepIt()
        {
            var ds = new DataSet();
            var table = ds.Tables.Add("Cabinet");
            table.Columns.Add("Install Date", typeof(DateTime));
            table.Columns.Add("Modified", typeof(DateTime));
            table.Rows.Add(new DateTime(2026, 3, 4, 15, 45, 0), new DateTime(2026, 3, 4, 15, 45, 0));

            // Only the listed column is cut to midnight, while Modified keeps 15:45.
            Helper.TransformDateTimeFieldsInDataSet(ds, new List<string> { "Install Date" });

            Assert.Equal(new DateTime(2026, 3, 4), table.Rows[0]["Install Date"]);
            Assert.Equal(new DateTime(2026, 3, 4, 15, 45, 0), table.Rows[0]["Modified"]);
        }

        [Fact]
        public void FilterValuesOfMeasurementFieldsAreConvertedToMetric()
        {
            var filter = new XmlDocument();
            // Asset_x0020_Name is not in the measurement list, so its value must stay 10 while
            // Height becomes 254.
            filter.LoadXml("<Filter><Height><Value>10</Value></Height><Asset_x0020_Name><Value>10</Value></Asset_x0020_Name></Filter>");

            Helper.ConvertXmlFilterToMetric(filter, new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Height", "Millimeter") });

            Assert.Equal("254", filter.SelectSingleNode("/Filter/Height/Value").InnerText);
            Assert.Equal("10", filter.SelectSingleNode("/Filter/Asset_x0020_Name/Value").InnerText);
        }
    }
}
