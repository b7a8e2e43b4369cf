/*
 * Static helpers for the Excel add-in's exchange with the integration web service. They collect
 * credentials through a SAML or username dialog and use them to build a configured service proxy,
 * turn DataRows into request XML or DiffGram fragments, parse response XML back into DataSets, and
 * bind DataTables to Excel list objects through an XmlMap. Row serialization goes through
 * WriteColumns, which applies metric conversion for the fields from GetMeasurementType and a noon
 * shift for the fields from GetDateOnlyFields, then formats each value with GetXMLColumnValue.
 * Credentials and the SAML renewal flag live in UserSettings and are read and updated here.
 * DisableClipboard and EnableClipboard work as a pair: the data object captured by the first is
 * the one the second puts back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Velrilix.Caltalia.Integration.Excel.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using Velrilix.Caltalia.Integration.Excel.Shared.Properties;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using ListObject = Microsoft.Office.Tools.Excel.ListObject;
using Point = System.Drawing.Point;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public static class Helper
    {
        public static string GetNormalizedSheetName(string sheetName)
        {
            // Removes every space and turns "&" into "And", so "Cable & Port" becomes
            // "CableAndPort".
            return sheetName.Replace(" ", string.Empty).Replace("&", "And");
        }

        public static void GetUserCredentials(Credentials credentials, IWin32Window parent = null)
        {
            // Each call starts a new CookieContainer, so cookies from an earlier login are not
            // carried into this one.
            credentials.IsSaml = SamlHelper.CheckSamlAuth(credentials);
            credentials.CookieContainer = new CookieContainer();
            if (credentials.IsSaml)
            {
                //login with saml
                using (var f = new frmSamlAuth(credentials.ExternalSamlIdPUrl, credentials.CookieContainer))
                {
                    // This is preset so that cancelling the SAML dialog leaves the status at
                    // MultipleChoices rather than a stale success code.
                    credentials.JwtStatusCode = HttpStatusCode.MultipleChoices;

                    if (f.ShowDialog() != DialogResult.OK)
                        return;

                    credentials.JwtStatusCode = f.JwtStatusCode;

                    // The renewal flag is cleared only when the auth details update succeeds, so a
                    // failed update makes GetWebService prompt again on its next call.
                    if (SamlHelper.UpdateAuthDetails(credentials))
                        UserSettings.RenewSamlAuthentication = false;
                }
            }
            else
            {
                using (var f = new frmCredentials())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        credentials.UserName = f.UserName;
                        credentials.PwSecure = ConvertToSecureString(f.Password);
                    }
                    else
                    {
                        // On cancel both fields are nulled, and GetWebService then falls back to
                        // the default network credentials because UserName is null.
                        credentials.UserName = null;
                        credentials.PwSecure = null;
                    }
                }
            }
        }

        /// <summary>
        /// Picks one of three auth modes. SAML may prompt again through UserSettings.Credentials
        /// (not the passed object) when the renewal flag is set. A username gives pre-authenticated
        /// Basic credentials cached for the service URL. Otherwise the Windows default credentials
        /// are used. A proxy is added only when a proxy port is configured.
        /// </summary>
        public static VelrilixIntegrationService.Service GetWebService(Credentials credentials, ApplicationId appId)
        {
            var webService = new VelrilixIntegrationService.Service(appId);
            var credCache = new CredentialCache();

            if (credentials.IsSaml)
            {
                //if already logged into Caltalia with another application, then the JWT may renew when making corresponding service calls..
                if (UserSettings.RenewSamlAuthentication)
                    GetUserCredentials(UserSettings.Credentials);
            }
            else if (credentials.UserName != null)
            {
                var myCred = new NetworkCredential(credentials.UserName, credentials.PwSecure);
                // The Basic credential is keyed to the service URL, and the same cache is later
                // given to the proxy when a username is present.
                credCache.Add(new Uri(webService.Url), "Basic", myCred);
                webService.Credentials = credCache;
                webService.PreAuthenticate = true;
            }
            else
            {
                webService.Credentials = CredentialCache.DefaultNetworkCredentials;
            }

            // An empty port setting means no proxy. A non-empty port has to be numeric text for
            // the int.Parse below.
            if (Settings.Default.ProxyPort.Length <= 0)
                return webService;

            var wp = new WebProxy(Settings.Default.ProxyName, int.Parse(Settings.Default.ProxyPort));
            if (credentials.UserName != null)
                wp.Credentials = credCache;
            else
                wp.Credentials = CredentialCache.DefaultNetworkCredentials;

            webService.Proxy = wp;

            return webService;
        }

        /// <summary>
        /// Parses the XML into a new DataSet, with DTD processing prohibited and no resolver. Any
        /// exception during the read yields null rather than a partial DataSet.
        /// </summary>
        public static DataSet ReturnDsFromString(string strXmlData)
        {
            var ds = new DataSet();
            using (var xmlSR = new StringReader(strXmlData))
            {
                try
                {
                    using (var xmlReader = XmlReader.Create(xmlSR, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                        ds.ReadXml(xmlReader);
                }
                catch (Exception)
                {
                    ds = null;
                }
            }
            return ds;
        }

        /// <summary>
        /// Builds a Request element that wraps one element named after the row's table. That
        /// element holds the row's Default-version columns followed by any extra fields, whose keys
        /// are encoded as XML local names, so "Cord Length" becomes "Cord_x0020_Length".
        /// </summary>
        public static string WriteDataRowXML(DataRow dr, List<string> dateOnlyFields = null, List<KeyValuePair<string, string>> metricFields = null, System.Collections.Specialized.NameValueCollection extraFields = null)
        {
            var sb = new StringBuilder();
            var settings = GetXmlWriterSettings();

            using (var writer = XmlWriter.Create(sb, settings))
            {
                writer.WriteStartElement("Request");
                var tableName = dr.Table.TableName;
                writer.WriteStartElement(tableName);

                WriteColumns(writer, dr, DataRowVersion.Default, metricFields, dateOnlyFields);

                if (extraFields != null)
                {
                    for (var i = 0; i < extraFields.Count; ++i)
                    {
                        writer.WriteStartElement(XmlConvert.EncodeLocalName(extraFields.GetKey(i)));
                        writer.WriteValue(extraFields.Get(i));
                        writer.WriteEndElement();
                    }
                }

                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            return sb.ToString();
        }

        /// <summary>
        /// A new settings object is returned on each call, so WriteDiffGram can change
        /// ConformanceLevel and the declaration setting without affecting other callers.
        /// </summary>
        private static XmlWriterSettings GetXmlWriterSettings() => new XmlWriterSettings
        {
            Indent = true,
            IndentChars = "  ",
            NewLineChars = "\r\n",
            NewLineHandling = NewLineHandling.Replace
        };

        /// <summary>
        /// Formats a value according to the column's declared type, not the runtime type of the
        /// value, so a double produced by metric conversion in a decimal or int column is converted
        /// back through Convert first. XmlConvert gives culture-independent text, so 1.5 always
        /// becomes "1.5" and never "1,5". DateTime is written with Unspecified mode, which adds no
        /// zone offset. Types not listed here fall back to ToString.
        /// </summary>
        private static string GetXMLColumnValue(object value, Type type)
        {
            if (type == typeof(bool))
                return XmlConvert.ToString(Convert.ToBoolean(value));
            if (type == typeof(char))
                return XmlConvert.ToString(Convert.ToChar(value));
            if (type == typeof(sbyte))
                return XmlConvert.ToString(Convert.ToSByte(value));
            if (type == typeof(byte))
                return XmlConvert.ToString(Convert.ToByte(value));
            if (type == typeof(short))
                return XmlConvert.ToString(Convert.ToInt16(value));
            if (type == typeof(ushort))
                return XmlConvert.ToString(Convert.ToUInt16(value));
            if (type == typeof(int))
                return XmlConvert.ToString(Convert.ToInt32(value));
            if (type == typeof(uint))
                return XmlConvert.ToString(Convert.ToUInt32(value));
            if (type == typeof(long))
                return XmlConvert.ToString(Convert.ToInt64(value));
            if (type == typeof(ulong))
                return XmlConvert.ToString(Convert.ToUInt64(value));
            if (type == typeof(float))
                return XmlConvert.ToString((float)Convert.ToSingle(value));
            if (type == typeof(double))
                return XmlConvert.ToString((double)Convert.ToDouble(value));
            if (type == typeof(decimal))
                return XmlConvert.ToString(Convert.ToDecimal(value));
            if (type == typeof(DateTime))
                return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Unspecified);
            if (type == typeof(Guid))
                return XmlConvert.ToString((Guid)value);
            if (type == typeof(DateTimeOffset))
                return XmlConvert.ToString((DateTimeOffset)value);

            return value.ToString();
        }

        public static string WriteDataTableXML(DataTable dt)
        {
            // The invariant-culture writer keeps the numbers and dates that WriteXml produces free
            // of the current UI culture.
            using (var sw = new StringWriter(CultureInfo.InvariantCulture))
            {
                dt.WriteXml(sw);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Writes a single-row DiffGram fragment. A Modified row produces its current values marked
        /// hasChanges="modified" followed by a diffgr:before block with the original values. A
        /// Detached row writes its Default version, and any other state writes Current. The row id
        /// is the table name plus "1", so a table named Shelf gives "Shelf1", and rowOrder is
        /// always 0.
        /// </summary>
        public static string WriteDiffGram(DataRow dr, List<string> dateOnlyFields = null, List<KeyValuePair<string, string>> metricFields = null, System.Collections.Specialized.NameValueCollection extraFields = null)
        {
            DataViewRowState editState;
            DataRowVersion rowVersion;
            switch (dr.RowState)
            {
                case DataRowState.Modified:
                    editState = DataViewRowState.ModifiedOriginal;
                    rowVersion = DataRowVersion.Current;
                    break;
                case DataRowState.Detached:
                    editState = DataViewRowState.Deleted;
                    rowVersion = DataRowVersion.Default;
                    break;
                default:
                    editState = DataViewRowState.None;
                    rowVersion = DataRowVersion.Current;
                    break;
            }

            var sb = new StringBuilder();
            var settings = GetXmlWriterSettings();
            // A fragment is used so that no XML declaration is emitted and the result can be
            // embedded in a larger request.
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.OmitXmlDeclaration = true;

            using (var writer = XmlWriter.Create(sb, settings))
            {
                writer.WriteStartElement("diffgr", "diffgram", "urn:schemas-microsoft-com:xml-diffgram-v1");
                writer.WriteAttributeString("xmlns", "msdata", null, "urn:schemas-microsoft-com:xml-msdata");
                writer.WriteAttributeString("xmlns", "diffgr", null, "urn:schemas-microsoft-com:xml-diffgram-v1");
                writer.WriteStartElement("Request"); // DataSet.DataSetName
                var tableName = dr.Table.TableName;
                writer.WriteStartElement(tableName);
                writer.WriteAttributeString("diffgr", "id", null, string.Format(CultureInfo.InvariantCulture, "{0}1", tableName));
                writer.WriteAttributeString("msdata", "rowOrder", null, "0");

                if (editState == DataViewRowState.ModifiedOriginal)
                {
                    writer.WriteAttributeString("diffgr", "hasChanges", null, "modified");
                    WriteColumns(writer, dr, rowVersion, metricFields, dateOnlyFields);
                    if (extraFields != null)
                    {
                        for (var i = 0; i < extraFields.Count; ++i)
                        {
                            writer.WriteStartElement(XmlConvert.EncodeLocalName(extraFields.GetKey(i)));
                            writer.WriteValue(extraFields.Get(i));
                            writer.WriteEndElement();
                        }
                    }
                    // These two ends close the row element and Request, so the before block opens
                    // as a sibling of Request directly under the diffgram element.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteStartElement("diffgr", "before", null);
                    writer.WriteStartElement(tableName);
                    writer.WriteAttributeString("diffgr", "id", null, string.Format(CultureInfo.InvariantCulture, "{0}1", tableName));
                    writer.WriteAttributeString("msdata", "rowOrder", null, "0");
                    WriteColumns(writer, dr, DataRowVersion.Original, metricFields, dateOnlyFields);
                }
                else
                {
                    WriteColumns(writer, dr, rowVersion, metricFields, dateOnlyFields);
                }

                // Modified rows already wrote their extra fields inside the current block, so
                // extra fields are written here only for the other states, which keeps them out of
                // the before block.
                if (extraFields != null && editState != DataViewRowState.ModifiedOriginal)
                {
                    for (var i = 0; i < extraFields.Count; ++i)
                    {
                        var fieldName = extraFields.GetKey(i);
                        var fieldValue = extraFields.Get(i);
                        writer.WriteStartElement(XmlConvert.EncodeLocalName(fieldName));
                        writer.WriteValue(fieldValue);
                        writer.WriteEndElement();
                    }
                }

                // These close the row and its parent. The outer diffgram element is still open
                // here and is closed when the writer is disposed.
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            return sb.ToString();

        }
        /// <summary>
        /// Writes one element per table column, in column order, using the requested row version.
        /// </summary>
        private static void WriteColumns(XmlWriter writer, DataRow dr, DataRowVersion rowVersion, List<KeyValuePair<string, string>> metricFields, ICollection<string> dateOnlyFields)
        {
            foreach (DataColumn column in dr.Table.Columns)
            {
                var name = column.ColumnName;
                var value = dr[name, rowVersion];
                var type = column.DataType;

                if (metricFields != null)
                {
                    // Metric keys are matched to the column name case-insensitively, and the
                    // lower-cased key is then used to read the source value from the row.
                    var fromMeas = metricFields.Select(a => new KeyValuePair<string, string>(a.Key.ToLower(), a.Value)).FirstOrDefault(met => met.Key == name.ToLower());
                    if (fromMeas.Key != null)
                    {
                        if (type == typeof(decimal))
                        {
                            // In a decimal column the converted result is cast back to decimal so
                            // that GetXMLColumnValue formats it as a decimal.
                            value = (decimal)UnitConversions.ConvertToMetric(dr[fromMeas.Key, rowVersion], fromMeas.Value);
                        }
                        else
                        {
                            value = UnitConversions.ConvertToMetric(dr[fromMeas.Key, rowVersion], fromMeas.Value);

                            if (name.ToUpper() == "CORD LENGTH")
                            {
                                // The converted value is rounded to a whole number with banker's
                                // rounding: 12.6 becomes 13, 12.5 becomes 12. Text that fails to
                                // parse leaves 0.
                                decimal.TryParse(value.ToString(), out var rounding_val);
                                value = (double)decimal.Round(rounding_val, 0);
                            }
                        }
                    }
                }

                writer.WriteStartElement(XmlConvert.EncodeLocalName(name));

                // A null in a non-string column is written as xsi:nil="true". A null string column
                // is written as an empty element with no attribute.
                if (type != typeof(string) && Equals(value, DBNull.Value))
                {
                    writer.WriteAttributeString("xsi", "nil", "http://www.w3.org/2001/XMLSchema-instance", "true");
                }
                else if (!Equals(value, DBNull.Value))
                {
                    if (type == typeof(DateTime))
                    {
                        var dtValue = (DateTime)value;

                        // For date-only fields only the calendar day is kept, set at noon, so a
                        // value of 23:40 becomes 12:00 on the same day.
                        value = dateOnlyFields != null && dateOnlyFields.Contains(name)
                                    ? ToNoonDate(dtValue)
                                    : dtValue;
                    }
                    var xmlValue = GetXMLColumnValue(value, type);

                    writer.WriteValue(xmlValue);
                }

                writer.WriteEndElement();
            }
        }



        /// <summary>
        /// Applies only three of XmlConvert's name escapes (space and both parentheses), so "Length
        /// (m)" becomes "Length_x0020__x0028_m_x0029_". Any other character is left as it is.
        /// </summary>
        public static string ApplyURLEncoding(string colName)
        {
            colName = colName.Replace(" ", "_x0020_");
            colName = colName.Replace("(", "_x0028_");
            colName = colName.Replace(")", "_x0029_");
            return colName;
        }

        /// <summary>
        /// Clears the column's ReadOnly flag for the duration of the write and then sets it back,
        /// so a computed or locked column can still be written. A null value is stored as DBNull.
        /// </summary>
        public static void WriteDatarowValue(DataRow dr, string columnName, object value)
        {
            if (dr.Table.Columns[columnName].ReadOnly)
            {
                dr.Table.Columns[columnName].ReadOnly = false;
                WriteDatarowColumnValue(dr, columnName, value);
                dr.Table.Columns[columnName].ReadOnly = true;
            }
            else
            {
                WriteDatarowColumnValue(dr, columnName, value);
            }
        }

        /// <summary>
        /// Centres on the working area of the monitor that holds the parent control, not on the
        /// parent itself. For example, a 1920x1040 working area at X=1920 and an 800x600 form give
        /// a middle point of (560,220) and a location of (2480,220).
        /// </summary>
        public static void CentreFormOnScreen(Form frm, Control parentControl)
        {
            // If we don't have a parent control, return
            if (parentControl == null) return;

            // Get the monitor this parent control is on
            var scr = Screen.FromControl(parentControl);

            // And set the start position to manual
            frm.StartPosition = FormStartPosition.Manual;

            var wa = scr.WorkingArea;
            // Calculate the middle point
            var middlePoint = new Point((wa.Width - frm.Width) / 2, (wa.Height - frm.Height) / 2);
            // The working area's offset is added so the position is correct on monitors that do
            // not start at the origin.
            var newLocation = new Point(middlePoint.X + wa.X, middlePoint.Y + wa.Y);


            // And place the frm there
            frm.Location = newLocation;
        }

        public static void WriteResponseTraceOutput(string response)
        {
            // Each LF is turned into CRLF, and a leading line break separates the response from
            // earlier trace output.
            System.Diagnostics.Trace.WriteLine($"\r\n{response.Replace("\n", "\r\n")}");
        }

        /// <summary>
        /// Saves the current clipboard data object and then sets CutCopyMode to 0, which ends
        /// Excel's pending cut or copy. Clipboard read failures are ignored and leave the saved
        /// object as null.
        /// </summary>
        public static void DisableClipboard(Application app, out IDataObject clipContents)
        {
            clipContents = null;

            try { clipContents = Clipboard.GetDataObject(); }
            catch (Exception) { }
            app.CutCopyMode = 0;
        }

        /// <summary>
        /// Puts back the object saved by DisableClipboard, if there is one, and restores the given
        /// cut/copy mode. Clipboard write errors are ignored.
        /// </summary>
        public static void EnableClipboard(Application app, IDataObject clipContents, XlCutCopyMode clipMode)
        {
            try
            {
                if (clipContents != null)
                    Clipboard.SetDataObject(clipContents);
            }
            catch (Exception) { }

            app.CutCopyMode = clipMode;
        }

        /// <summary>
        /// The XmlMap is named after the sheet name without spaces, and an existing map with that
        /// name makes the whole call a no-op. Each existing list column is mapped to
        /// /root/entity/EncodedColumnName, so its header text has to match the schema's column
        /// names once encoded.
        /// </summary>
        public static void BindSchemaToListObject(WorkbookBase workBook, DataTable source, string entityName, string sheetName, ListObject listObject)
        {
            //Make sure an XmlMap doesn't already exist with the same name
            if (workBook.XmlMaps.Cast<XmlMap>().Any(existingXmlMap => existingXmlMap.Name == sheetName.Replace(" ", string.Empty)))
                return;

            //Turn off error checking in Excel for number's as text and dates as text so that red flags don't
            //appear in the top left hand corner of cells having values that are formatted as text for example
            workBook.Application.ErrorCheckingOptions.NumberAsText = false;
            // DisplayAlerts stays off until the binding finishes. If a step in between throws, it
            // is not set back.
            workBook.Application.ErrorCheckingOptions.TextDate = false;
            //Stop Excel spewing errors about duplicate XmlMap names while refreshing
            workBook.Application.DisplayAlerts = false;

            string schema;
            using (var sw = new StringWriter(CultureInfo.InvariantCulture))
            {
                source.WriteXmlSchema(sw);
                schema = sw.ToString();
            }

            //This is the name of the root node of the Xml data source
            // and it MUST correspond with the name of the Schema in Excel
            var xmlMap = workBook.XmlMaps.Add(schema, Missing.Value);
            xmlMap.Name = sheetName.Replace(" ", string.Empty);

            var xPathPrefix = $"/{xmlMap.RootElementName}/{entityName}/";

            //Use existing header row!
            foreach (ListColumn item in listObject.ListColumns)
            {
                // EncodeName gives each header the same escaped form that the DataTable schema
                // uses, so "Cord Length" maps to ".../Cord_x0020_Length".
                item.XPath.SetValue(xmlMap, $"{xPathPrefix}{XmlConvert.EncodeName(item.Name)}", Missing.Value,
                                    Missing.Value);
            }

            listObject.SetDataBinding(source);
            workBook.Application.DisplayAlerts = true;
        }

        public static Form GetFrm(Type formType)
        {
            // Matches the exact runtime type, so a form derived from formType is not returned.
            // Returns null when no such form is open.
            return System.Windows.Forms.Application.OpenForms.OfType<Form>().FirstOrDefault(s => s.GetType() == formType);
        }

        private static void WriteDatarowColumnValue(DataRow dr, string columnName, object value)
        {
            dr[columnName] = value ?? DBNull.Value;
        }

        /// <summary>
        /// Null or empty input returns null rather than an empty SecureString.
        /// </summary>
        public static SecureString ConvertToSecureString(string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                return null;
            }

            var secure = new SecureString();
            foreach (var c in val.ToCharArray())
            {
                secure.AppendChar(c);
            }

            return secure;
        }

        public static string ConvertToString(SecureString secureStr)
        {
            if (secureStr == null)
            {
                return null;
            }
            var valuePtr = IntPtr.Zero;
            try
            {
                // The plain text is copied into an unmanaged buffer, and the finally block zeroes
                // and frees it even if the string copy fails. Null input returns null.
                valuePtr = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(secureStr);
                return System.Runtime.InteropServices.Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
        }

        public static string ImperialText => "Length is in \"in\" and weight is in \"lb\"";

        /// <summary>
        /// Matches by case-sensitive substring, so a sheet named "Assets~Cabinet (2)" also counts
        /// as a measurement sheet.
        /// </summary>
        public static bool IsMeasurementSheet(string sheetName)
        {
            return new List<string>
            {
                "Assets~Cabinet",
                "Assets~Shelf",
                "Material~UD",
                "Material~Supp",
                "Network Card Port Mapping",
                "Patch Port Mapping",
                "Cable Port Mapping",
                "Mixed Port Mapping",
                "Breaker to Asset",
                "Asset to Asset"
            }.Select(aa => aa)
             .Any(sheetName.Contains);
        }

        public static bool IsImperial(Service webService)
        {
            // The version info is parsed as a DataSet, and the first row's "Imperial" value must
            // equal the string "true" exactly, including its case.
            return ReturnDsFromString(webService.GetVersionInfo()).Tables[0].Rows[0]["Imperial"].Equals("true");
        }

        /// <summary>
        /// Returns (field name, metric measurement) pairs for one sheet's Field nodes, skipping
        /// nodes that lack a name or have an empty measurement. WriteColumns and
        /// ConvertXmlFilterToMetric both consume these pairs.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetMeasurementType(string workSheetName, XmlDocument xmlDocFieldStatus)
        {
            //Loop through each child element measurement field
            return xmlDocFieldStatus.SelectNodes($"/FieldStatus/Sheet[@SheetName='{workSheetName}']/Field").OfType<XmlNode>()
                .Where(s => s.Attributes["Name"] != null && s.Attributes["MetricMeasurement"] != null && !string.IsNullOrEmpty(s.Attributes["MetricMeasurement"].Value))
                .Select(s => new KeyValuePair<string, string>(s.Attributes["Name"].Value, s.Attributes["MetricMeasurement"].Value)).ToList();
        }

        public static List<string> GetDateOnlyFields(XmlDocument xmlDocFieldStatus, string xpath)
        {
            // Note: this depends on certain fields (such as "last audit status date")
            // appearing ONLY in certain sheets (such as "Assets
            // (System)") or not existing at all, so we can use the same xpath (below)
            // for all sheets

            // /FieldStatus/Sheet/Field[@IsOnlyDate='true']
            return xmlDocFieldStatus.SelectNodes(xpath).OfType<XmlNode>()
                                    .Where(s =>
                                           s.Attributes["Name"] != null
                                           && s.Attributes["IsOnlyDate"] != null
                                           && s.Attributes["IsOnlyDate"].Value.Equals("true",
                                                                                      StringComparison
                                                                                          .OrdinalIgnoreCase))
                                    .Select(s => s.Attributes["Name"].Value)
                                    .ToList();
        }

        /// <summary>
        /// Rewrites the value of each filter condition whose element name, once decoded, exactly
        /// matches a metric field key. Here the match is case-sensitive, unlike in WriteColumns,
        /// and SingleOrDefault throws if the list holds the same key twice.
        /// </summary>
        public static void ConvertXmlFilterToMetric(XmlDocument xpdoc, List<KeyValuePair<string, string>> metricFields)
        {
            if (xpdoc == null) return; // note that the caller doesn't check for this
            var nodes = xpdoc.SelectNodes("/Filter/*");
            if (nodes == null) return; // note that the caller doesn't check for this

            // now modify the filter XML to have the metric conversion
            foreach (XmlNode xNode in nodes)
            {
                // find and replace metric conversion fields
                var fromMeas = metricFields.SingleOrDefault(x => x.Key == XmlConvert.DecodeName(xNode.Name));
                if (fromMeas.Key != null)
                {
                    foreach (var child in xNode.ChildNodes.Cast<XmlNode>())
                    {
                        // Each child's text is name-decoded, converted, and formatted as a double,
                        // so the filter compares against metric values.
                        child.InnerText = GetXMLColumnValue(UnitConversions.ConvertToMetric(XmlConvert.DecodeName(child.InnerText), fromMeas.Value), typeof(double));
                    }
                }
            }
        }

        public static DateTime ToLocalTime(DateTime value)
        {
            return value.ToLocalTime();
        }

        public static DateTime ToOnlyDate(DateTime value)
        {
            return value.Date;
        }

        /// <summary>
        /// Noon keeps the date on the same calendar day under any time zone shift smaller than 12
        /// hours.
        /// </summary>
        public static DateTime ToNoonDate(DateTime value)
        {
            return value.Date.AddHours(12);
        }

        public static DateTime ToUniversalTime(DateTime value)
        {
            return value.ToUniversalTime();
        }

        /// <summary>
        /// Changes only the first table. DateTime columns are collected once, but only the
        /// date-only ones get a conversion function. Other DateTime columns are recorded with a
        /// null function and left untouched.
        /// </summary>
        public static void TransformDateTimeFieldsInDataSet(DataSet dsSource, List<string> dateOnlyFields)
        {
            if (dsSource == null || dsSource.Tables.Count == 0) return;
            var source = dsSource.Tables[0];
            var columns = source.Columns;
            var dateColumns = new List<DateColumnInfo>();
            for (var i = 0; i < columns.Count; ++i)
            {
                var column = columns[i];
                // let's check just the columns of type DateTime
                if (column.DataType != typeof(DateTime))
                    continue;

                Func<DateTime, DateTime> fun = null;
                if (dateOnlyFields != null && dateOnlyFields.Contains(column.ColumnName))
                    fun = ToOnlyDate;

                dateColumns.Add(new DateColumnInfo { ColumnNumber = i, ConversionFunction = fun });
            }

            if (!dateColumns.Any()) return; // no need to iterate any further

            foreach (DataRow row in source.Rows)
            {
                foreach (var dateColumnInfo in dateColumns)
                {
                    var i = dateColumnInfo.ColumnNumber;
                    if (dateColumnInfo.ConversionFunction != null && !(row[i] is DBNull))
                    {
                        // restriction to Date alone requested
                        var utcValue = DateTime.SpecifyKind((DateTime)row[i], DateTimeKind.Utc);
                        row[i] = dateColumnInfo.ConversionFunction.Invoke(utcValue);
                    }
                }
            }
        }

        public static string Replace(string input, string search, string replacement, bool ignoreCase = true)
        {
            // Replaces the text literally: the search text is regex-escaped, and "$" in the
            // replacement is doubled so it is not read as a group reference. The match ignores
            // case unless ignoreCase is false.
            return Regex.Replace(input, Regex.Escape(search), replacement.Replace("$", "$$"), ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }
    }
}
