/*
 * Checks how Helper turns a DataRow into request XML for the service, using one small Cabinet
 * table. Insert requests encode column names so that spaces become _x0020_, mark null non-string
 * values with xsi:nil, append extra name and value pairs, and convert listed columns to metric.
 * Diffgrams carry the current values, a hasChanges mark and a before block of original values,
 * except for a detached row, which gets neither.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Xunit;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Shared
{
    public class HelperXmlTests
    {
        /// <summary>
        /// Four columns of int, string, decimal and DateTime, enough to reach the string, numeric
        /// and date paths of the writer.
        /// </summary>
        private static DataTable Cabinets()
        {
            var table = new DataTable("Cabinet");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Asset Name", typeof(string));
            table.Columns.Add("Height", typeof(decimal));
            table.Columns.Add("Install Date", typeof(DateTime));
            return table;
        }

        private static XmlDocument Parse(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        [Fact]
        public void InsertRequestEncodesNamesAndWritesNilForNullNonStrings()
        {
            // ID 0 and a DBNull Height make this an insert request with a null numeric value.
            var table = Cabinets();
            var row = table.Rows.Add(0, "CAB-1", DBNull.Value, new DateTime(2026, 3, 4, 8, 30, 0));
            var extra = new NameValueCollection { { "Network Sub Type", "Switch" } };

            // Install Date is named in the list passed second, and its written text is checked
            // against a fixed expected value. The extra collection is added to the element under
            // an encoded name as well.
            var xml = Helper.WriteDataRowXML(row, new List<string> { "Install Date" }, null, extra);
            var doc = Parse(xml);

            var cabinet = doc.SelectSingleNode("/Request/Cabinet");
            Assert.Equal("CAB-1", cabinet["Asset_x0020_Name"].InnerText);
            // The nil mark must sit in the XML Schema instance namespace; a plain attribute named
            // nil would not satisfy this check.
            Assert.Equal("true", cabinet["Height"].GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance"));
            Assert.Equal("2026-03-04T12:00:00", cabinet["Install_x0020_Date"].InnerText);
            Assert.Equal("Switch", cabinet["Network_x0020_Sub_x0020_Type"].InnerText);
        }

        [Fact]
        public void ImperialValuesAreSentInMetric()
        {
            var table = Cabinets();
            var row = table.Rows.Add(1, "CAB-1", 10m, DBNull.Value);
            // The key is written in lower case while the column is Height, so the lookup by column
            // name must not depend on case.
            var metric = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("height", "Millimeter") };

            var doc = Parse(Helper.WriteDataRowXML(row, null, metric));

            // 10 in inches times 25.4 gives the 254 millimetres expected here.
            Assert.Equal("254", doc.SelectSingleNode("/Request/Cabinet/Height").InnerText);
        }

        [Fact]
        public void UpdateDiffGramCarriesCurrentAndOriginalValues()
        {
            var table = Cabinets();
            var row = table.Rows.Add(7, "CAB-1", 42m, DBNull.Value);
            // AcceptChanges makes CAB-1 the original value, so the edit below leaves the row
            // Modified with both versions kept.
            table.AcceptChanges();
            row["Asset Name"] = "CAB-2";

            // The extra key has no space, so it is written as NetworkSubType without any encoding.
            var doc = Parse(Helper.WriteDiffGram(row, null, null, new NameValueCollection { { "NetworkSubType", "Switch" } }));
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("diffgr", "urn:schemas-microsoft-com:xml-diffgram-v1");

            var current = doc.SelectSingleNode("/diffgr:diffgram/Request/Cabinet", ns);
            Assert.Equal("modified", current.Attributes["diffgr:hasChanges"].Value);
            Assert.Equal("CAB-2", current["Asset_x0020_Name"].InnerText);
            Assert.Equal("Switch", current["NetworkSubType"].InnerText);
            Assert.Equal("CAB-1", doc.SelectSingleNode("/diffgr:diffgram/diffgr:before/Cabinet/Asset_x0020_Name", ns).InnerText);
            // Extra values appear only in the current block; the before block holds the row's own
            // original columns alone.
            Assert.Null(doc.SelectSingleNode("/diffgr:diffgram/diffgr:before/Cabinet/NetworkSubType", ns));
        }

        [Fact]
        public void DeleteDiffGramOfADetachedRowHasNoChangesOrBefore()
        {
            var table = Cabinets();
            // NewRow without Rows.Add leaves the row detached, so it has no row state for a change
            // and no original version.
            var row = table.NewRow();
            row["ID"] = 7;
            row["Asset Name"] = "CAB-1";

            var doc = Parse(Helper.WriteDiffGram(row));

            var element = (XmlElement)doc.DocumentElement.SelectSingleNode("Request/Cabinet");
            Assert.False(element.HasAttribute("hasChanges", "urn:schemas-microsoft-com:xml-diffgram-v1"));
            Assert.Equal("7", element["ID"].InnerText);
            // The before block is searched by local name so that the check does not depend on its
            // namespace prefix.
            Assert.Null(doc.DocumentElement.SelectSingleNode("*[local-name()='before']"));
        }
    }
}
