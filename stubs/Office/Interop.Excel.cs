// Stand-in for Excel's COM object model (Microsoft.Office.Interop.Excel): a workbook of worksheets whose cells
// hold values, comments and formatting state; ranges (of one or more areas); tables (ListObjects); the active
// sheet and cell; the events the workbooks subscribe. Only what the workbooks call, plus what stubs/ExcelHost
// needs to show and edit a sheet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCutCopyMode { xlCopy = 1, xlCut = 2 }
    public enum XlReferenceStyle { xlA1 = 1 }
    public enum XlHAlign { xlHAlignCenter = -4108 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlBorderWeight { xlMedium = -4138 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }
    public enum XlSheetVisibility { xlSheetHidden = 0, xlSheetVisible = -1 }

    public delegate void WorkbookEvents_BeforeCloseEventHandler(ref bool Cancel);
    public delegate void WorkbookEvents_BeforeSaveEventHandler(bool SaveAsUI, ref bool Cancel);
    public delegate void WorkbookEvents_SheetActivateEventHandler(object Sh);
    public delegate void DocEvents_SelectionChangeEventHandler(Range Target);
    public delegate void DocEvents_ChangeEventHandler(Range Target);

    public class ErrorCheckingOptions
    {
        public bool NumberAsText { get; set; } = true;
        public bool TextDate { get; set; } = true;
    }

    public class Window
    {
        public bool FreezePanes { get; set; }
        public int ScrollRow { get; set; } = 1;
    }

    public class Application
    {
        internal readonly Workbook Workbook;

        internal Application(Workbook workbook)
        {
            Workbook = workbook;
        }

        public bool ScreenUpdating { get; set; } = true;
        public bool DisplayAlerts { get; set; } = true;
        public XlCutCopyMode CutCopyMode { get; set; }
        public ErrorCheckingOptions ErrorCheckingOptions { get; } = new ErrorCheckingOptions();
        public Window ActiveWindow { get; } = new Window();
        public Core.CommandBars CommandBars { get; } = new Core.CommandBars();

        // The active cell of the active sheet; null when no worksheet is active.
        public Range ActiveCell => (Workbook.ActiveSheet as Worksheet)?.ActiveCell;
    }

    // The native workbook: its sheets in tab order, the active sheet and the workbook events.
    public class Workbook
    {
        public Workbook()
        {
            Application = new Application(this);
        }

        public Application Application { get; }
        public Sheets Worksheets { get; } = new Sheets();
        public XmlMaps XmlMaps { get; } = new XmlMaps();
        public object ActiveSheet { get; private set; }
        public bool Saved { get; set; } = true;

        public event WorkbookEvents_SheetActivateEventHandler SheetActivate;
        public event WorkbookEvents_BeforeCloseEventHandler BeforeClose;
        public event WorkbookEvents_BeforeSaveEventHandler BeforeSave;

        public Worksheet AddWorksheet(string name)
        {
            var sheet = new Worksheet(this, name);
            Worksheets.Items.Add(sheet);
            if (ActiveSheet == null)
                ActiveSheet = sheet;
            return sheet;
        }

        internal void Activate(Worksheet sheet)
        {
            if (ActiveSheet == sheet)
                return;
            ActiveSheet = sheet;
            SheetActivate?.Invoke(sheet);
        }

        // Raises BeforeClose; true when nobody cancelled.
        public bool Close()
        {
            bool cancel = false;
            BeforeClose?.Invoke(ref cancel);
            return !cancel;
        }

        // Raises BeforeSave; true (and Saved) when nobody cancelled. There is no file to write.
        public bool Save()
        {
            bool cancel = false;
            BeforeSave?.Invoke(false, ref cancel);
            if (!cancel)
                Saved = true;
            return !cancel;
        }
    }

    public class Sheets : IEnumerable
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        public int Count => Items.Count;

        // 1-based position or tab name.
        public Worksheet this[object Index] =>
            Index is string name ? Items.FirstOrDefault(s => s.Name == name) : Items[Convert.ToInt32(Index) - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public interface _Worksheet
    {
        ListObjects ListObjects { get; }
    }

    // What one cell holds.
    internal class Cell
    {
        internal object Value;
        internal Comment Comment;
        internal object InteriorColorIndex;
        internal object FontColorIndex;
        internal object Bold;
        internal object BordersColorIndex;
        internal object HorizontalAlignment;

        internal bool IsEmpty => Value == null && Comment == null && InteriorColorIndex == null && FontColorIndex == null
                                 && Bold == null && BordersColorIndex == null && HorizontalAlignment == null;
    }

    public class Worksheet : _Worksheet
    {
        public const int MaxRows = 1048576;
        public const int MaxColumns = 16384;

        internal readonly Workbook Workbook;
        internal readonly Dictionary<(int Row, int Column), Cell> CellStore = new Dictionary<(int, int), Cell>();
        internal readonly HashSet<int> HiddenColumns = new HashSet<int>();
        internal readonly List<Range> MergedAreas = new List<Range>();
        internal readonly List<(Range Area, XlBorderWeight Weight)> Outlines = new List<(Range, XlBorderWeight)>();
        internal object HostItem;
        private Range _selection;
        private int _activeRow = 1, _activeColumn = 1;

        internal Worksheet(Workbook workbook, string name)
        {
            Workbook = workbook;
            Name = name;
            ListObjects = new ListObjects();
            _selection = new Range(this, 1, 1, 1, 1);
        }

        public string Name { get; set; }
        public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;
        public ListObjects ListObjects { get; }
        public Application Application => Workbook.Application;
        public CustomProperties CustomProperties { get; } = new CustomProperties();
        public Range Cells => new Range(this, 1, 1, MaxRows, MaxColumns);
        public Range Rows => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Rows);
        public Range Columns => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Columns);
        public Range Selection => _selection;
        public Range ActiveCell => new Range(this, _activeRow, _activeColumn, _activeRow, _activeColumn);

        // The smallest range holding every cell with a value or a format (A1 on an empty sheet).
        public Range UsedRange
        {
            get
            {
                Sync();
                var used = CellStore.Where(c => !c.Value.IsEmpty).Select(c => c.Key).ToList();
                if (used.Count == 0)
                    return new Range(this, 1, 1, 1, 1);
                return new Range(this, used.Min(k => k.Row), used.Min(k => k.Column), used.Max(k => k.Row), used.Max(k => k.Column));
            }
        }

        public event DocEvents_SelectionChangeEventHandler SelectionChange;
        public event DocEvents_ChangeEventHandler Change;

        // Raised after anything on the sheet changed, so a view can repaint (the host's grid listens).
        public event EventHandler ContentChanged;

        public void Activate() => Workbook.Activate(this);

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            if ((Cell2 == null || Cell2 == Type.Missing) && Cell1 is string list && list.Contains(","))
            {
                var areas = list.Split(',').Select(ToRange).ToArray();
                areas[0].AreaList = areas;
                return areas[0];
            }
            var first = ToRange(Cell1);
            if (Cell2 == null || Cell2 == Type.Missing)
                return first;
            var second = ToRange(Cell2);
            return new Range(this, Math.Min(first.Row1, second.Row1), Math.Min(first.Column1, second.Column1),
                             Math.Max(first.Row2, second.Row2), Math.Max(first.Column2, second.Column2));
        }

        private Range ToRange(object cell)
        {
            if (cell is Range range)
                return range;
            var parts = Convert.ToString(cell, CultureInfo.InvariantCulture).Replace("$", "").Split(':');
            var a = ParseReference(parts[0]);
            var b = parts.Length > 1 ? ParseReference(parts[1]) : a;
            return new Range(this, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.Row, b.Row), Math.Max(a.Column, b.Column));
        }

        /// <summary>
        /// Each part must be column letters followed by a row number. Whole-column or whole-row
        /// references such as "A:A" or "1:1", and defined names, which Excel accepts, fail here.
        /// int.Parse throws on the empty rest of "A", and "1" leaves column 0.
        /// </summary>
        private static (int Row, int Column) ParseReference(string reference)
        {
            int i = 0, column = 0;
            reference = reference.Trim().ToUpperInvariant();
            while (i < reference.Length && char.IsLetter(reference[i]))
                column = column * 26 + (reference[i++] - 'A' + 1);
            int row = int.Parse(reference.Substring(i), CultureInfo.InvariantCulture);
            if (column < 1 || column > MaxColumns || row < 1 || row > MaxRows)
                throw new ArgumentException("Not a cell reference: " + reference);
            return (row, column);
        }

        internal static string ColumnName(int column)
        {
            var name = "";
            for (; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }

        // Brings the cells of data-bound tables up to date with their data before anyone reads the sheet.
        internal void Sync()
        {
            foreach (ListObject list in ListObjects)
                list.Binding?.Render();
        }

        internal Cell GetCell(int row, int column, bool create)
        {
            if (!CellStore.TryGetValue((row, column), out var cell) && create)
                CellStore[(row, column)] = cell = new Cell();
            return cell;
        }

        internal void Store(int row, int column, object value)
        {
            var cell = GetCell(row, column, value != null);
            if (cell != null)
                cell.Value = value;
        }

        // A cell write from code or from the user: inside a bound table it goes to the data.
        internal void Write(int row, int column, object value)
        {
            Sync();
            var list = ListObjects.Items.FirstOrDefault(l => l.Binding != null && l.Binding.Accepts(row, column));
            if (list != null)
                list.Binding.Write(row, column, value);
            else
                Store(row, column, CellValue(value));
        }

        // What a cell holds for a value: numbers as double, text, bool and dates as they are, nothing as null.
        internal static object CellValue(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return null;
                case string _:
                case bool _:
                case DateTime _:
                    return value;
                case IConvertible number when number.GetTypeCode() >= TypeCode.SByte && number.GetTypeCode() <= TypeCode.Decimal:
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        internal void Select(Range range, int activeRow, int activeColumn)
        {
            var previous = ActiveCell;
            _selection = range;
            _activeRow = activeRow;
            _activeColumn = activeColumn;
            SelectionChange?.Invoke(range);
            foreach (ListObject list in ListObjects.Items.ToList())
                list.Binding?.SelectionMoved(previous, range);
            OnContentChanged();
        }

        internal void MoveActiveCell(int row, int column)
        {
            _activeRow = row;
            _activeColumn = column;
            OnContentChanged();
        }

        internal void OnChange(Range target)
        {
            Change?.Invoke(target);
            OnContentChanged();
        }

        internal void OnContentChanged()
        {
            Workbook.Saved = false;
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    internal enum RangeKind { Cells, Rows, Columns }

    // A rectangle of cells on one sheet (rows and columns 1-based). Enumerates cells, or rows / columns when it
    // came from .Rows / .Columns.
    public class Range : IEnumerable
    {
        internal readonly Worksheet Sheet;
        internal readonly int Row1, Column1, Row2, Column2;
        internal readonly RangeKind Kind;
        // All areas of a multi-area range ("B3,B5"), this one first; null for one area. Rows, Value2 and the other
        // members work on the first area, as Excel's Rows does; Select hands all areas on.
        internal Range[] AreaList;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2, RangeKind kind = RangeKind.Cells)
        {
            if (row1 < 1 || column1 < 1 || row2 > Worksheet.MaxRows || column2 > Worksheet.MaxColumns)
                throw new ArgumentException("The range lies outside the sheet.");
            Sheet = sheet;
            Row1 = row1;
            Column1 = column1;
            Row2 = row2;
            Column2 = column2;
            Kind = kind;
        }

        public Worksheet Worksheet => Sheet;
        public Application Application => Sheet.Application;
        public int Row => Row1;
        public int Column => Column1;
        public Range Cells => new Range(Sheet, Row1, Column1, Row2, Column2);
        public Range Rows => new Range(Sheet, Row1, Column1, Row2, Column2, RangeKind.Rows);
        public Range Columns => new Range(Sheet, Row1, Column1, Row2, Column2, RangeKind.Columns);
        public Range EntireColumn => new Range(Sheet, 1, Column1, Worksheet.MaxRows, Column2, RangeKind.Columns);
        public Areas Areas => new Areas(this);

        public int Count =>
            Kind == RangeKind.Rows ? Row2 - Row1 + 1 :
            Kind == RangeKind.Columns ? Column2 - Column1 + 1 :
            (Row2 - Row1 + 1) * (Column2 - Column1 + 1);

        // Relative to this range's top-left cell: [1,1] is that cell, [0,1] the one above it.
        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row1 + Convert.ToInt32(RowIndex) - 1, column = Column1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Sheet, row, column, row, column);
            }
        }

        internal IEnumerable<(int Row, int Column)> Positions()
        {
            for (int r = Row1; r <= Row2; r++)
                for (int c = Column1; c <= Column2; c++)
                    yield return (r, c);
        }

        // Cells holding something, for the whole-row/column ranges that would be too large to walk.
        private IEnumerable<(int Row, int Column)> StoredPositions()
        {
            Sheet.Sync();
            return Sheet.CellStore.Keys.Where(k => k.Row >= Row1 && k.Row <= Row2 && k.Column >= Column1 && k.Column <= Column2).ToList();
        }

        // Numbers are double, text string, empty null; a multi-cell range gives a 1-based object[,].
        public object Value2
        {
            get
            {
                Sheet.Sync();
                if (Row1 == Row2 && Column1 == Column2)
                    return Sheet.GetCell(Row1, Column1, false)?.Value;
                var values = Array.CreateInstance(typeof(object), new[] { Row2 - Row1 + 1, Column2 - Column1 + 1 }, new[] { 1, 1 });
                foreach (var (r, c) in Positions())
                    values.SetValue(Sheet.GetCell(r, c, false)?.Value, r - Row1 + 1, c - Column1 + 1);
                return values;
            }
            set
            {
                // Every cell receives the same value, and in a bound table it goes to the data
                // through Write. An object[,] is not spread over the cells as Excel spreads it.
                // CellValue stores it as its type name text instead.
                foreach (var (r, c) in Positions())
                    Sheet.Write(r, c, value);
                Sheet.OnChange(this);
            }
        }

        // The shown text of the top-left cell.
        public object Text => Convert.ToString(Value2 is Array ? this[1, 1].Value2 : Value2, CultureInfo.CurrentCulture);

        public object Hidden
        {
            get => Enumerable.Range(Column1, Column2 - Column1 + 1).All(Sheet.HiddenColumns.Contains);
            set
            {
                if (Row1 != 1 || Row2 != Worksheet.MaxRows)
                    throw new InvalidOperationException("Unable to set the Hidden property: not whole columns.");
                for (int c = Column1; c <= Column2; c++)
                {
                    if (Convert.ToBoolean(value))
                        Sheet.HiddenColumns.Add(c);
                    else
                        Sheet.HiddenColumns.Remove(c);
                }
                Sheet.OnContentChanged();
            }
        }

        // A formatting value: the same on every cell, or null when the cells differ.
        internal object GetFormat(Func<Cell, object> read)
        {
            // Only the first 100000 cells are compared. On a larger range, a differing cell
            // further on is missed and the shared value of the first cells is returned, where
            // Excel would report the range as mixed.
            var values = Positions().Take(100000).Select(p => Sheet.GetCell(p.Row, p.Column, false)).Select(c => c == null ? null : read(c)).Distinct().ToList();
            return values.Count == 1 ? values[0] : null;
        }

        internal void SetFormat(Action<Cell> write)
        {
            foreach (var (r, c) in Positions())
                write(Sheet.GetCell(r, c, true));
            Sheet.OnContentChanged();
        }

        public Interior Interior => new Interior(this);
        public CellFont Font => new CellFont(this);
        public Borders Borders => new Borders(this);

        public object HorizontalAlignment
        {
            get => GetFormat(c => c.HorizontalAlignment);
            set => SetFormat(c => c.HorizontalAlignment = value);
        }

        // Joins the cells into one; only the top-left value stays.
        public void Merge(object Across = null)
        {
            // Across is ignored. With Across true, Excel merges each row of the range separately,
            // while here the whole rectangle always becomes one merged area.
            foreach (var (r, c) in Positions().Skip(1))
                Sheet.Store(r, c, null);
            Sheet.MergedAreas.RemoveAll(a => a.Row1 <= Row2 && a.Row2 >= Row1 && a.Column1 <= Column2 && a.Column2 >= Column1);
            Sheet.MergedAreas.Add(this);
            Sheet.OnContentChanged();
        }

        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex = XlColorIndex.xlColorIndexAutomatic, object Color = null)
        {
            // Only the weight is recorded. LineStyle, ColorIndex and Color are ignored here, while
            // Excel draws the border with that style and colour.
            Sheet.Outlines.Add((this, Weight));
            Sheet.OnContentChanged();
            return true;
        }

        public Comment Comment => Sheet.GetCell(Row1, Column1, false)?.Comment;

        public Comment AddComment(object Text = null)
        {
            var cell = Sheet.GetCell(Row1, Column1, true);
            if (cell.Comment != null)
                throw new InvalidOperationException("The cell already has a comment.");
            cell.Comment = new Comment(this, Convert.ToString(Text, CultureInfo.CurrentCulture));
            Sheet.OnContentChanged();
            return cell.Comment;
        }

        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1,
                                  object External = null, object RelativeTo = null)
        {
            // ReferenceStyle, External and RelativeTo are ignored. The result is always an A1
            // address without workbook or sheet name, whereas Excel prefixes both when External is
            // true.
            bool rowAbsolute = RowAbsolute == null || RowAbsolute == Type.Missing || Convert.ToBoolean(RowAbsolute);
            bool columnAbsolute = ColumnAbsolute == null || ColumnAbsolute == Type.Missing || Convert.ToBoolean(ColumnAbsolute);
            string Cell(int r, int c) => (columnAbsolute ? "$" : "") + Worksheet.ColumnName(c) + (rowAbsolute ? "$" : "") + r;
            var address = Cell(Row1, Column1);
            return Row1 == Row2 && Column1 == Column2 ? address : address + ":" + Cell(Row2, Column2);
        }

        public string get_AddressLocal(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1,
                                       object External = null, object RelativeTo = null)
            => get_Address(RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo);

        // Selects the range; its top-left cell becomes the active cell.
        public object Select()
        {
            Sheet.Select(this, Row1, Column1);
            return true;
        }

        // A cell inside the selection becomes the active cell (the selection stays); otherwise the range is selected.
        public object Activate()
        {
            var selection = Sheet.Selection;
            bool inside = Row1 == Row2 && Column1 == Column2 && Row1 >= selection.Row1 && Row1 <= selection.Row2
                          && Column1 >= selection.Column1 && Column1 <= selection.Column2 && selection.Count > 1;
            if (inside)
                Sheet.MoveActiveCell(Row1, Column1);
            else
                Sheet.Select(this, Row1, Column1);
            return true;
        }

        // Marks the range for recalculation: there are no formulas, so the view is just repainted.
        public void Dirty() => Sheet.OnContentChanged();

        public object ClearContents()
        {
            foreach (var (r, c) in StoredPositions())
                Sheet.Write(r, c, null);
            Sheet.OnChange(this);
            return true;
        }

        public object ClearFormats()
        {
            foreach (var (r, c) in StoredPositions())
            {
                var cell = Sheet.GetCell(r, c, false);
                cell.InteriorColorIndex = cell.FontColorIndex = cell.Bold = cell.BordersColorIndex = cell.HorizontalAlignment = null;
            }
            Sheet.MergedAreas.RemoveAll(a => a.Row1 >= Row1 && a.Row2 <= Row2 && a.Column1 >= Column1 && a.Column2 <= Column2);
            Sheet.Outlines.RemoveAll(o => o.Area.Row1 >= Row1 && o.Area.Row2 <= Row2 && o.Area.Column1 >= Column1 && o.Area.Column2 <= Column2);
            Sheet.OnContentChanged();
            return true;
        }

        // Column widths belong to the view: the host's grid sizes its columns to their contents.
        public object AutoFit()
        {
            Sheet.OnContentChanged();
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            if (Kind == RangeKind.Rows)
                return Enumerable.Range(Row1, Row2 - Row1 + 1).Select(r => new Range(Sheet, r, Column1, r, Column2)).GetEnumerator();
            if (Kind == RangeKind.Columns)
                return Enumerable.Range(Column1, Column2 - Column1 + 1).Select(c => new Range(Sheet, Row1, c, Row2, c)).GetEnumerator();
            return Positions().Select(p => new Range(Sheet, p.Row, p.Column, p.Row, p.Column)).GetEnumerator();
        }
    }

    // One area, unless the range came from a list of references ("B3,B5"); the host's grid selects one rectangle.
    public class Areas : IEnumerable
    {
        private readonly Range[] _areas;

        internal Areas(Range range)
        {
            _areas = range.AreaList ?? new[] { range };
        }

        public int Count => _areas.Length;
        public Range this[int Index] => Index >= 1 && Index <= _areas.Length ? _areas[Index - 1] : throw new ArgumentOutOfRangeException(nameof(Index));
        public IEnumerator GetEnumerator() => _areas.GetEnumerator();
    }

    public class Interior
    {
        private readonly Range _range;

        internal Interior(Range range)
        {
            _range = range;
        }

        // 0 (or xlColorIndexNone) removes the fill.
        public object ColorIndex
        {
            // For cells with different fills, GetFormat gives null, so this getter returns
            // xlColorIndexNone where Excel returns null. Font.ColorIndex does the same, falling
            // back to automatic, and Font.Bold falls back to false.
            get => _range.GetFormat(c => c.InteriorColorIndex) ?? (int)XlColorIndex.xlColorIndexNone;
            set
            {
                bool none = value == null || Convert.ToInt32(value) == 0 || Convert.ToInt32(value) == (int)XlColorIndex.xlColorIndexNone;
                _range.SetFormat(c => c.InteriorColorIndex = none ? null : (object)Convert.ToInt32(value));
            }
        }
    }

    // Excel calls this type Font; it is named otherwise so it does not clash with System.Drawing.Font.
    public class CellFont
    {
        private readonly Range _range;

        internal CellFont(Range range)
        {
            _range = range;
        }

        public object ColorIndex
        {
            get => _range.GetFormat(c => c.FontColorIndex) ?? (int)XlColorIndex.xlColorIndexAutomatic;
            set => _range.SetFormat(c => c.FontColorIndex = Convert.ToInt32(value));
        }

        public object Bold
        {
            get => _range.GetFormat(c => c.Bold) ?? false;
            set => _range.SetFormat(c => c.Bold = Convert.ToBoolean(value));
        }
    }

    public class Borders
    {
        private readonly Range _range;

        internal Borders(Range range)
        {
            _range = range;
        }

        public object ColorIndex
        {
            get => _range.GetFormat(c => c.BordersColorIndex) ?? (int)XlColorIndex.xlColorIndexAutomatic;
            set => _range.SetFormat(c => c.BordersColorIndex = Convert.ToInt32(value));
        }
    }

    public class Shape
    {
        public Core.MsoAutoShapeType AutoShapeType { get; set; } = Core.MsoAutoShapeType.msoShapeRectangle;
    }

    public class Comment
    {
        private readonly Range _cell;
        private readonly string _text;

        internal Comment(Range cell, string text)
        {
            _cell = cell;
            _text = text;
        }

        public Shape Shape { get; } = new Shape();

        /// <summary>
        /// Only reads. Excel's Comment.Text also takes optional Text, Start and Overwrite arguments
        /// that change the comment's text, which this stub cannot do.
        /// </summary>
        public string Text() => _text;

        public void Delete()
        {
            var cell = _cell.Sheet.GetCell(_cell.Row1, _cell.Column1, false);
            if (cell?.Comment == this)
                cell.Comment = null;
            _cell.Sheet.OnContentChanged();
        }
    }

    public class ListObjects : IEnumerable
    {
        internal readonly List<ListObject> Items = new List<ListObject>();

        public int Count => Items.Count;

        // 1-based position or table name.
        public ListObject this[object Index] =>
            Index is string name ? Items.First(l => l.Name == name) : Items[Convert.ToInt32(Index) - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    // A table: a header row at (Top, Left) with its data rows below. Its cells and size come from the data it is
    // bound to (Binding, the VSTO ListObject control).
    public class ListObject
    {
        internal readonly Worksheet Sheet;
        internal readonly int Top, Left;
        internal Tools.Excel.ListObject Binding;

        internal ListObject(Worksheet sheet, int top, int left, string name)
        {
            Sheet = sheet;
            Top = top;
            Left = left;
            Name = name;
        }

        public string Name { get; set; }

        internal int ColumnCount => Math.Max(1, Binding?.ColumnNames.Count ?? 0);
        internal int RowCount => Binding?.RowCount ?? 0;

        public Range HeaderRowRange => new Range(Sheet, Top, Left, Top, Left + ColumnCount - 1);

        // The header and data rows, and the empty insert row of a table without rows.
        public Range Range => new Range(Sheet, Top, Left, Top + Math.Max(1, RowCount), Left + ColumnCount - 1);

        public Range InsertRowRange => RowCount == 0 ? new Range(Sheet, Top + 1, Left, Top + 1, Left + ColumnCount - 1) : null;

        public ListRows ListRows => new ListRows(this);
        public ListColumns ListColumns => new ListColumns(this);

        // The active cell lies in the table.
        public bool Active
        {
            get
            {
                var range = Range;
                var cell = Sheet.ActiveCell;
                return Sheet.Workbook.ActiveSheet == Sheet && cell.Row >= range.Row1 && cell.Row <= range.Row2
                       && cell.Column >= range.Column1 && cell.Column <= range.Column2;
            }
        }

        internal void Delete()
        {
            Sheet.Sync();
            foreach (var (r, c) in new Range(Sheet, Top, Left, Top + RowCount + 1, Left + ColumnCount - 1).Positions())
                Sheet.Store(r, c, null);
            Sheet.ListObjects.Items.Remove(this);
            Sheet.OnContentChanged();
        }
    }

    public class ListRows : IEnumerable
    {
        private readonly ListObject _list;

        internal ListRows(ListObject list)
        {
            _list = list;
        }

        public int Count => _list.RowCount;
        public ListRow this[int Index] => Index >= 1 && Index <= Count ? new ListRow(_list, Index) : throw new ArgumentOutOfRangeException(nameof(Index));
        public IEnumerator GetEnumerator() => Enumerable.Range(1, Count).Select(i => new ListRow(_list, i)).GetEnumerator();
    }

    public class ListRow
    {
        private readonly ListObject _list;

        internal ListRow(ListObject list, int index)
        {
            _list = list;
            Index = index;
        }

        public int Index { get; }
        public Range Range => new Range(_list.Sheet, _list.Top + Index, _list.Left, _list.Top + Index, _list.Left + _list.ColumnCount - 1);

        // Deletes the row from the table (and from the data it is bound to, where the data allows).
        public void Delete() => _list.Binding.DeleteRow(Index);
    }

    public class ListColumns : IEnumerable
    {
        private readonly ListObject _list;

        internal ListColumns(ListObject list)
        {
            _list = list;
        }

        private List<ListColumn> Items
        {
            get
            {
                var names = _list.Binding?.ColumnNames ?? new List<string>();
                return names.Select((n, i) => new ListColumn(_list, i + 1, n)).ToList();
            }
        }

        public int Count => Items.Count;

        // 1-based position or column name.
        public ListColumn this[object Index] =>
            Index is string name ? Items.First(c => c.Name == name) : Items[Convert.ToInt32(Index) - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class ListColumn
    {
        private readonly ListObject _list;

        internal ListColumn(ListObject list, int index, string name)
        {
            _list = list;
            Index = index;
            Name = name;
            XPath = list.Binding.ColumnXPath(name);
        }

        public int Index { get; }
        public string Name { get; set; }
        public XPath XPath { get; }

        // The column's header and data cells.
        public Range Range
        {
            get
            {
                int column = _list.Left + Index - 1;
                return new Range(_list.Sheet, _list.Top, column, _list.Top + Math.Max(1, _list.RowCount), column);
            }
        }
    }

    public class XmlMap
    {
        public string Name { get; set; }
        public string RootElementName { get; internal set; }
    }

    public class XmlMaps : IEnumerable
    {
        private readonly List<XmlMap> _maps = new List<XmlMap>();

        public XmlMap Add(string Schema, object RootElementName)
        {
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(Schema);
            var root = RootElementName as string;
            if (root == null)
            {
                var element = doc.DocumentElement?.SelectSingleNode("*[local-name()='element']") as System.Xml.XmlElement;
                root = element?.GetAttribute("name");
            }
            var map = new XmlMap { Name = root, RootElementName = root };
            _maps.Add(map);
            return map;
        }

        public IEnumerator GetEnumerator() => _maps.GetEnumerator();
    }

    public class XPath
    {
        public XmlMap Map { get; private set; }
        public string Value { get; private set; }

        public void SetValue(XmlMap Map, string XPath, object SelectionNamespace, object Repeating)
        {
            // SelectionNamespace and Repeating are ignored; only the map and the path string are
            // kept, while Excel uses them to resolve prefixes and to decide whether the column
            // repeats.
            this.Map = Map;
            Value = XPath;
        }
    }

    /// <summary>
    /// Empty here. Excel's CustomProperties also offers Add, Item and Count for name-value pairs
    /// stored with the sheet.
    /// </summary>
    public class CustomProperties
    {
    }
}
