// Stand-in replacement for the asset-management web service: the in-memory store it works on.
//
// Data file format. Each entity (= sheet name = DataSet table name) is one file Data/<Entity>.csv; the file name
// without ".csv" is the entity name (dots allowed, e.g. "Discovery.Aliases.csv"). Adding an entity is adding a file.
// - Line 1 holds the column headers as "Name:type"; type is int, long, decimal, double, bool, string, datetime,
//   date (a DateTime whose filter field is date-only) or location (a string naming a location group; the row
//   belongs there, and the Location parameter of the queries filters on it). Without ":type" it is string.
// - A header may end with ">Entity": the column takes its values from that entity (a lookup). GetData returns
//   that entity's values as a lookup table, GetLookupData serves it and InsertData/UpdateData refuse other values.
// - Column 0 is the row id (int); new rows get the highest id + 1.
// - The other lines are rows: comma-separated cells, "quoted" when they hold commas or quotes ("" = a quote);
//   an empty cell is null. Dates are written yyyy-MM-dd or yyyy-MM-ddTHH:mm:ss. Lines starting with # are skipped.
// LocationGroups.csv is the location tree (root "World"); Users.csv and Sheets.csv beside Data/ use the same format.
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace CaltaliaService
{
    public sealed class Store
    {
        public const string NullKeyword = "[NULL]";
        public const string NotNullKeyword = "[NOT_NULL]";

        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            ["int"] = typeof(int), ["long"] = typeof(long), ["decimal"] = typeof(decimal), ["double"] = typeof(double),
            ["bool"] = typeof(bool), ["string"] = typeof(string), ["datetime"] = typeof(DateTime), ["date"] = typeof(DateTime),
            ["location"] = typeof(string)
        };

        private readonly Dictionary<string, DataTable> _tables = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

        public object Sync { get; } = new object();

        public static Store Load(string folder)
        {
            var store = new Store();
            foreach (var file in Directory.GetFiles(folder, "*.csv").OrderBy(f => f, StringComparer.Ordinal))
            {
                var table = ReadCsv(file);
                store._tables[table.TableName] = table;
            }
            return store;
        }

        public DataTable Table(string entity)
        {
            DataTable table;
            if (entity == null || !_tables.TryGetValue(entity, out table))
                throw new ArgumentException($"The sheet '{entity}' does not exist.");
            return table;
        }

        public bool Has(string entity) => entity != null && _tables.ContainsKey(entity);

        public static DataTable ReadCsv(string file)
        {
            var lines = File.ReadAllLines(file).Where(l => l.Length > 0 && !l.StartsWith("#")).ToList();
            var table = new DataTable(Path.GetFileNameWithoutExtension(file));
            foreach (var header in SplitCsv(lines[0]))
            {
                var name = header;
                string lookup = null, type = "string";
                var arrow = name.LastIndexOf('>');
                if (arrow > 0) { lookup = name.Substring(arrow + 1).Trim(); name = name.Substring(0, arrow); }
                var colon = name.LastIndexOf(':');
                if (colon > 0) { type = name.Substring(colon + 1).Trim(); name = name.Substring(0, colon); }
                var column = table.Columns.Add(name.Trim(), Types[type]);
                if (type.Equals("date", StringComparison.OrdinalIgnoreCase)) column.ExtendedProperties["Date"] = true;
                if (type.Equals("location", StringComparison.OrdinalIgnoreCase)) column.ExtendedProperties["Location"] = true;
                if (lookup != null) column.ExtendedProperties["Lookup"] = lookup;
            }
            foreach (var line in lines.Skip(1))
            {
                var cells = SplitCsv(line);
                var row = table.NewRow();
                for (int i = 0; i < table.Columns.Count && i < cells.Count; i++)
                    row[i] = Parse(cells[i], table.Columns[i].DataType);
                table.Rows.Add(row);
            }
            table.AcceptChanges();
            return table;
        }

        private static List<string> SplitCsv(string line)
        {
            var cells = new List<string>();
            var cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') { cell.Append('"'); i++; }
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted) { cells.Add(cell.ToString()); cell.Clear(); }
                else cell.Append(c);
            }
            cells.Add(cell.ToString());
            return cells;
        }

        /// <summary>Text to a typed cell value; empty is null. Throws FormatException on a bad value.</summary>
        public static object Parse(string text, Type type)
        {
            if (string.IsNullOrEmpty(text)) return DBNull.Value;
            if (type == typeof(string)) return text;
            if (type == typeof(bool)) return XmlConvert.ToBoolean(text.ToLowerInvariant());
            if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        public static string IdColumn(DataTable table) => table.Columns[0].ColumnName;

        /// <summary>The id a new row of the table gets: the highest id + 1.</summary>
        public static int NextId(DataTable table) => table.Rows.Count == 0 ? 1 : table.Rows.Cast<DataRow>().Max(r => Convert.ToInt32(r[0])) + 1;

        /// <summary>A column by name, by name without spaces (AssetName = Asset Name), or the cabinet of the picker filters.</summary>
        public static DataColumn Column(DataTable table, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (table.Columns.Contains(name)) return table.Columns[name];
            var squeezed = name.Replace(" ", string.Empty);
            var column = table.Columns.Cast<DataColumn>().FirstOrDefault(c => c.ColumnName.Replace(" ", string.Empty).Equals(squeezed, StringComparison.OrdinalIgnoreCase));
            if (column == null && name == "CabinetUniqueAssetName")
                column = Column(table, "Cabinet Name") ?? Column(table, "Cabinet");
            return column;
        }

        // ---------------------------------------------------------------- queries

        /// <summary>
        /// The rows of a table that lie in the location's subtree and match the filter, then paged
        /// (rowCount null or 0 = all) and restricted to the selected columns. Filter elements that name no column
        /// apply to fallbackColumn (the picker's name search) when given, else they are ignored.
        /// </summary>
        public DataTable Query(DataTable source, string location, string xmlFilter, string xmlSelect, int? rowCount, int skipCount,
            Func<DataRow, bool> where = null, string fallbackColumn = null)
        {
            var filter = ParseFilter(xmlFilter);
            var inLocation = LocationTest(source, location);
            var rows = source.Rows.Cast<DataRow>()
                .Where(r => inLocation(r) && (where == null || where(r)) && filter.All(f => Matches(source, r, f.Key, f.Value, fallbackColumn)))
                .Skip(Math.Max(skipCount, 0));
            if (rowCount.GetValueOrDefault() > 0) rows = rows.Take(rowCount.Value);
            var result = source.Clone();
            foreach (var row in rows) result.ImportRow(row);
            result.AcceptChanges();
            return Select(result, xmlSelect);
        }

        private static List<KeyValuePair<string, List<string>>> ParseFilter(string xmlFilter)
        {
            if (string.IsNullOrWhiteSpace(xmlFilter)) return new List<KeyValuePair<string, List<string>>>();
            return XDocument.Parse(xmlFilter).Root.Elements()
                .GroupBy(e => XmlConvert.DecodeName(e.Name.LocalName))
                .Select(g => new KeyValuePair<string, List<string>>(g.Key, g.Select(e => e.Value).ToList()))
                .ToList();
        }

        /// <summary>Repeated elements of one column are alternatives; [NULL]/[NOT_NULL] test for a value; text matches by "contains".</summary>
        private static bool Matches(DataTable table, DataRow row, string name, List<string> values, string fallbackColumn)
        {
            var column = Column(table, name) ?? Column(table, fallbackColumn);
            if (column == null) return true;
            var cell = row[column];
            bool empty = cell == DBNull.Value || (cell is string s && s.Length == 0);
            return values.Any(value =>
            {
                if (value.Equals(NullKeyword, StringComparison.OrdinalIgnoreCase)) return empty;
                if (value.Equals(NotNullKeyword, StringComparison.OrdinalIgnoreCase)) return !empty;
                if (empty) return false;
                if (column.DataType == typeof(string)) return ((string)cell).IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
                try
                {
                    var typed = Parse(value, column.DataType);
                    if (column.ExtendedProperties.ContainsKey("Date")) return ((DateTime)cell).Date == ((DateTime)typed).Date;
                    return cell.Equals(typed);
                }
                catch (FormatException) { return false; }
            });
        }

        public static DataTable Select(DataTable table, string xmlSelect)
        {
            if (string.IsNullOrWhiteSpace(xmlSelect)) return table;
            var names = XDocument.Parse(xmlSelect).Root.Elements().Select(e => e.Value.Trim()).ToList();
            var keep = names.Select(n => Column(table, n)).Where(c => c != null).Distinct().ToList();
            var view = new DataView(table);
            return view.ToTable(table.TableName, false, keep.Select(c => c.ColumnName).ToArray());
        }

        /// <summary>Rows whose location column names the location or a group below it (root "World" = everything).</summary>
        private Func<DataRow, bool> LocationTest(DataTable table, string location)
        {
            var column = table.Columns.Cast<DataColumn>().FirstOrDefault(c => c.ExtendedProperties.ContainsKey("Location"));
            if (column == null || string.IsNullOrEmpty(location)) return r => true;
            var names = Subtree(location);
            return r => r[column] is string s && names.Contains(s);
        }

        public HashSet<string> Subtree(string location)
        {
            var groups = Table("LocationGroups").Rows.Cast<DataRow>().ToList();
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var ids = new Queue<object>(groups
                .Where(g => location.Equals(g["UniqueLocationGroupName"] as string, StringComparison.OrdinalIgnoreCase)
                         || location.Equals(g["LocationGroupName"] as string, StringComparison.OrdinalIgnoreCase))
                .Select(g => g["LocationGroupId"]));
            while (ids.Count > 0)
            {
                var id = ids.Dequeue();
                foreach (var g in groups.Where(g => g["LocationGroupId"].Equals(id)))
                {
                    names.Add(g["UniqueLocationGroupName"].ToString());
                    names.Add(g["LocationGroupName"].ToString());
                }
                foreach (var child in groups.Where(g => g["ParentLocationGroupId"].Equals(id))) ids.Enqueue(child["LocationGroupId"]);
            }
            return names;
        }

        /// <summary>The table a lookup column takes its values from and the column holding them (the same name, else column 1).</summary>
        public (DataTable Table, DataColumn Display) LookupOf(DataColumn column)
        {
            var entity = column.ExtendedProperties["Lookup"] as string;
            if (entity == null) return (column.Table, column);
            var target = Table(entity);
            return (target, Column(target, column.ColumnName) ?? target.Columns[1]);
        }

        // ---------------------------------------------------------------- changes

        /// <summary>
        /// Applies a Request (plain or DiffGram) and answers RowDetails(ColumnName, ID) per row, then ErrorItem(RowIndex,
        /// Column, Description) for what was refused. With concurrency, the DiffGram's before values (or, for a delete,
        /// the sent values) must still be the stored ones.
        /// </summary>
        public DataSet Change(string xmlDoc, string operation, bool concurrency)
        {
            XNamespace diffgram = "urn:schemas-microsoft-com:xml-diffgram-v1";
            var root = XDocument.Parse(xmlDoc).Root;
            var request = root.Name.LocalName == "Request" ? root : root.Element("Request");
            var before = root.Element(diffgram + "before");
            var details = new DataTable("RowDetails");
            details.Columns.Add("ColumnName", typeof(string));
            details.Columns.Add("ID", typeof(int));
            var errors = new DataTable("ErrorItem");
            errors.Columns.Add("RowIndex", typeof(int));
            errors.Columns.Add("Column", typeof(string));
            errors.Columns.Add("Description", typeof(string));

            int index = 0;
            foreach (var element in request.Elements())
            {
                var table = Table(XmlConvert.DecodeName(element.Name.LocalName));
                var idColumn = table.Columns[0];
                var values = Values(table, element, errors, index);
                var original = before?.Elements().FirstOrDefault(e => (string)e.Attribute(diffgram + "id") == (string)element.Attribute(diffgram + "id"));
                int id = 0;
                if (errors.Select("RowIndex = " + index).Length == 0)
                {
                    if (operation == "Insert")
                    {
                        id = NextId(table);
                        values[idColumn] = id;
                        // a new asset's number is its id, as the client shows it
                        if (table.TableName.EndsWith("Asset") && table.Columns.Contains("Asset Number")) values[table.Columns["Asset Number"]] = id;
                        var row = table.NewRow();
                        foreach (var pair in values) row[pair.Key] = pair.Value;
                        NameAssets(table, row);
                        if (CheckLookups(table, row, errors, index)) table.Rows.Add(row);
                        else id = 0;
                    }
                    else
                    {
                        var key = values.TryGetValue(idColumn, out var k) ? k : DBNull.Value;
                        var row = table.Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(key));
                        if (row == null)
                            errors.Rows.Add(index, idColumn.ColumnName, $"The row {key} does not exist (any more).");
                        else if (concurrency && !Unchanged(table, row, operation == "Delete" ? element : original, errors, index)) { }
                        else if (operation == "Delete") { id = Convert.ToInt32(key); table.Rows.Remove(row); }
                        else
                        {
                            var copy = table.NewRow();
                            copy.ItemArray = row.ItemArray;
                            foreach (var pair in values) copy[pair.Key] = pair.Value;
                            NameAssets(table, copy);
                            if (CheckLookups(table, copy, errors, index)) { row.ItemArray = copy.ItemArray; id = Convert.ToInt32(key); }
                        }
                    }
                    table.AcceptChanges();
                }
                details.Rows.Add(idColumn.ColumnName, id);
                index++;
            }
            var result = new DataSet("NewDataSet");
            result.Tables.Add(details);
            if (errors.Rows.Count > 0) result.Tables.Add(errors);
            return result;
        }

        private static Dictionary<DataColumn, object> Values(DataTable table, XElement row, DataTable errors, int index)
        {
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            var values = new Dictionary<DataColumn, object>();
            foreach (var field in row.Elements())
            {
                var column = table.Columns[XmlConvert.DecodeName(field.Name.LocalName)];
                if (column == null) continue;
                try
                {
                    values[column] = (string)field.Attribute(xsi + "nil") == "true" ? DBNull.Value : Parse(field.Value, column.DataType);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                    errors.Rows.Add(index, column.ColumnName, $"'{field.Value}' is not a valid {column.DataType.Name} value.");
                }
            }
            return values;
        }

        /// <summary>A row naming an asset ("… Asset Name" tied to Asset) gets its number ("… Asset Number") and its status where the service keeps it (an untied "… Operational Status").</summary>
        private void NameAssets(DataTable table, DataRow row)
        {
            foreach (var name in table.Columns.Cast<DataColumn>().Where(c => "Asset".Equals(c.ExtendedProperties["Lookup"]) && c.ColumnName.EndsWith("Asset Name")))
            {
                var prefix = name.ColumnName.Substring(0, name.ColumnName.Length - "Asset Name".Length);
                var asset = Table("Asset").Rows.Cast<DataRow>().FirstOrDefault(a => a["Asset Name"].Equals(row[name]));
                if (asset == null) continue;
                if (table.Columns.Contains(prefix + "Asset Number")) row[prefix + "Asset Number"] = asset["AssetID"];
                if (table.Columns[prefix + "Operational Status"] is DataColumn status && !status.ExtendedProperties.ContainsKey("Lookup")) row[status] = asset["Asset Operational Status"];
            }
        }

        private bool CheckLookups(DataTable table, DataRow row, DataTable errors, int index)
        {
            bool ok = true;
            foreach (DataColumn column in table.Columns)
            {
                if (!column.ExtendedProperties.ContainsKey("Lookup") || row[column] == DBNull.Value) continue;
                var lookup = LookupOf(column);
                if (lookup.Table.Rows.Cast<DataRow>().Any(r => r[lookup.Display].ToString().Equals(row[column].ToString(), StringComparison.OrdinalIgnoreCase))) continue;
                errors.Rows.Add(index, column.ColumnName, $"'{row[column]}' is not a value of {lookup.Table.TableName}.");
                ok = false;
            }
            return ok;
        }

        private static bool Unchanged(DataTable table, DataRow row, XElement original, DataTable errors, int index)
        {
            if (original == null) return true;
            foreach (var pair in Values(table, original, errors, index))
            {
                // a before value sent as nil (the client nulls some on purpose) is not compared
                if (pair.Key.Ordinal == 0 || pair.Value == DBNull.Value || row[pair.Key].Equals(pair.Value)) continue;
                // measurements shown in imperial come back from the client rounded to a few thousandths of a millimetre
                if (row[pair.Key] is decimal or double && pair.Value is decimal or double && Math.Abs(Convert.ToDouble(row[pair.Key]) - Convert.ToDouble(pair.Value)) < 0.01) continue;
                // date-only fields travel as the date at 12:00
                if (pair.Key.ExtendedProperties.ContainsKey("Date") && row[pair.Key] is DateTime stored && pair.Value is DateTime sent && stored.Date == sent.Date) continue;
                errors.Rows.Add(index, pair.Key.ColumnName, "The row was changed by another user since it was read; reload it.");
                return false;
            }
            return true;
        }
    }
}
