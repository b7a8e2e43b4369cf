// Stand-in for the VSTO host items and controls (Microsoft.Office.Tools.Excel and its Extensions): the workbook and
// worksheet host items with their start sequence, the Factory, the sheet's control collection and the data-bound
// ListObject control. Only what the workbooks call, plus what stubs/ExcelHost needs to start a workbook.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using XL = Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Tools.Excel
{
    // The code names these members differently in each workbook; members that mean the same share a value.
    public enum ChangeType
    {
        RowDeleted = 1, RowsChanged = 1, DataSetRowDeleted = 1,     // a deleted row was put back
        RowInserted = 2, RowsInserted = 2, DataSetRowRestored = 2,  // an added row was taken away
    }

    public enum ChangeReason
    {
        UserAction = 1, ByUser = 1, Delete = 1, RowEdit = 1,        // the user did it
        Undo = 2, RowSourceChange = 2, FilterChanged = 2,
    }

    public class OriginalDataRestoredEventArgs : EventArgs
    {
        public OriginalDataRestoredEventArgs(ChangeType changeType, ChangeReason changeReason)
        {
            ChangeType = changeType;
            ChangeReason = changeReason;
        }

        public ChangeType ChangeType { get; }
        public ChangeReason ChangeReason { get; }
    }

    public delegate void OriginalDataRestoredEventHandler(object sender, OriginalDataRestoredEventArgs e);

    public class BeforeAddDataBoundRowEventArgs : CancelEventArgs
    {
        public BeforeAddDataBoundRowEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    public delegate void BeforeAddDataBoundRowEventHandler(object sender, BeforeAddDataBoundRowEventArgs e);

    // Made by the host for one workbook; creates the workbook's Actions pane.
    public class Factory
    {
        private Ribbon.RibbonFactory _ribbonFactory;

        public Tools.ActionsPane ActionsPane { get; private set; }

        public Ribbon.RibbonFactory GetRibbonFactory() => _ribbonFactory ?? (_ribbonFactory = new Ribbon.RibbonFactory());

        public Tools.ActionsPane CreateActionsPane(object serviceProvider, object hostContext, string primaryCookie, string identifier, object containerComponent)
        {
            ActionsPane = new Tools.ActionsPane { Name = identifier };
            return ActionsPane;
        }
    }

    // Base of ThisWorkbook. The host's service provider hands it the native Workbook (and, through GetHostItem,
    // the Application).
    public class WorkbookBase : IEntryPoint
    {
        private readonly IServiceProvider _services;

        protected WorkbookBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            _services = serviceProvider;
            InnerObject = (Workbook)serviceProvider.GetService(typeof(Workbook));
        }

        public Workbook InnerObject { get; }
        public object ActiveSheet => InnerObject.ActiveSheet;
        public XL.Application Application => InnerObject.Application;
        public Sheets Worksheets => InnerObject.Worksheets;
        public XmlMaps XmlMaps => InnerObject.XmlMaps;
        public ICachedDataProvider DataHost => null;

        public bool Saved
        {
            get => InnerObject.Saved;
            set => InnerObject.Saved = value;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public event WorkbookEvents_SheetActivateEventHandler SheetActivate
        {
            add => InnerObject.SheetActivate += value;
            remove => InnerObject.SheetActivate -= value;
        }

        public event WorkbookEvents_BeforeCloseEventHandler BeforeClose
        {
            add => InnerObject.BeforeClose += value;
            remove => InnerObject.BeforeClose -= value;
        }

        public event WorkbookEvents_BeforeSaveEventHandler BeforeSave
        {
            add => InnerObject.BeforeSave += value;
            remove => InnerObject.BeforeSave -= value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected T GetHostItem<T>(Type primaryType, string primaryCookie) => (T)_services.GetService(primaryType);

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);

        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        void IEntryPoint.Initialize() => Initialize();
        void IEntryPoint.InitializeDataBindings() => InitializeDataBindings();
        void IEntryPoint.FinishInitialization() => FinishInitialization();
        void IEntryPoint.OnShutdown() => OnShutdown();
    }

    // The host item of one native worksheet: the same cells, tables and events, plus its controls.
    public class Worksheet
    {
        private XL.Worksheet _inner;

        internal Worksheet()
        {
            Controls = new ControlCollection(this);
        }

        internal Worksheet(XL.Worksheet inner) : this()
        {
            InnerObject = inner;
        }

        public XL.Worksheet InnerObject
        {
            get => _inner;
            internal set
            {
                _inner = value;
                value.HostItem = this;
            }
        }

        public ControlCollection Controls { get; }
        public Worksheet_RangeType Range => new Worksheet_RangeType(_inner);
        public ListObjects ListObjects => _inner.ListObjects;
        public XL.Application Application => _inner.Application;
        public XL.Range Cells => _inner.Cells;
        public XL.Range Rows => _inner.Rows;
        public XL.Range Columns => _inner.Columns;
        public XL.Range UsedRange => _inner.UsedRange;
        public CustomProperties CustomProperties => _inner.CustomProperties;
        public bool AutoFilterMode { get; set; }

        public string Name
        {
            get => _inner.Name;
            set
            {
                _inner.Name = value;
                _inner.OnContentChanged();
            }
        }

        public XlSheetVisibility Visible
        {
            get => _inner.Visible;
            set => _inner.Visible = value;
        }

        public event DocEvents_SelectionChangeEventHandler SelectionChange
        {
            add => _inner.SelectionChange += value;
            remove => _inner.SelectionChange -= value;
        }

        public event DocEvents_ChangeEventHandler Change
        {
            add => _inner.Change += value;
            remove => _inner.Change -= value;
        }

        public void Activate() => _inner.Activate();

        public XL.Range get_Range(object Cell1, object Cell2 = null) => _inner.get_Range(Cell1, Cell2);
    }

    // Base of the sheet host items (Sheet1, PDU, ...). The host's service provider hands it its native worksheet.
    public class WorksheetBase : Worksheet, IEntryPoint
    {
        private readonly IServiceProvider _services;

        protected WorksheetBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            _services = serviceProvider;
            InnerObject = (XL.Worksheet)serviceProvider.GetService(typeof(XL.Worksheet));
        }

        public ICachedDataProvider DataHost => null;

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected T GetHostItem<T>(Type primaryType, string primaryCookie) => (T)_services.GetService(primaryType);

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);

        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        void IEntryPoint.Initialize() => Initialize();
        void IEntryPoint.InitializeDataBindings() => InitializeDataBindings();
        void IEntryPoint.FinishInitialization() => FinishInitialization();
        void IEntryPoint.OnShutdown() => OnShutdown();
    }

    // Worksheet.Range: ["A1"], ["$B$7"], ["B3:B3","B3:B3"], ["B10", "M10"], or two ranges; gives the smallest range
    // covering both.
    public class Worksheet_RangeType
    {
        private readonly XL.Worksheet _sheet;

        internal Worksheet_RangeType(XL.Worksheet sheet)
        {
            _sheet = sheet;
        }

        public XL.Range this[object Cell1, object Cell2 = null] => _sheet.get_Range(Cell1, Cell2);
    }

    // The controls on one sheet, by name.
    public class ControlCollection
    {
        private readonly Worksheet _sheet;
        private readonly Dictionary<string, object> _controls = new Dictionary<string, object>();

        internal ControlCollection(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public int Count => _controls.Count;

        public object this[string name] => _controls[name];

        public bool Contains(string name) => _controls.ContainsKey(name);

        // Removing a table control deletes the table from the sheet.
        public void Remove(string name)
        {
            if (_controls[name] is ListObject list)
                list.Inner.Delete();
            _controls.Remove(name);
        }

        // A new table whose header row starts at the range's top-left cell.
        public ListObject AddListObject(XL.Range range, string name)
        {
            var inner = new XL.ListObject(_sheet.InnerObject, range.Row, range.Column, name);
            var list = new ListObject(inner);
            _controls.Add(name, list);
            _sheet.InnerObject.ListObjects.Items.Add(inner);
            _sheet.InnerObject.OnContentChanged();
            return list;
        }
    }

    // The VSTO table control, bound two ways to a DataTable or DataView: the table shows the header and the view's
    // rows; cell writes set the DataRow fields; a write in the row below the table adds a row; deleting a table row
    // deletes the DataRow. An add or delete the view does not allow is undone and OriginalDataRestored is raised.
    public class ListObject
    {
        internal readonly XL.ListObject Inner;
        private readonly Dictionary<string, XPath> _xpaths = new Dictionary<string, XPath>();
        private object _dataSource;
        private DataView _view;
        private bool _dirty = true;
        private int _shownRows, _shownColumns;

        internal ListObject(XL.ListObject inner)
        {
            Inner = inner;
            inner.Binding = this;
        }

        public string Name => Inner.Name;
        public ListRows ListRows => Inner.ListRows;
        public ListColumns ListColumns => Inner.ListColumns;
        public XL.Range HeaderRowRange => Inner.HeaderRowRange;
        public XL.Range Range => Inner.Range;
        public bool AutoSetDataBoundColumnHeaders { get; set; }

        public event OriginalDataRestoredEventHandler OriginalDataRestored;
        public event BeforeAddDataBoundRowEventHandler BeforeAddDataBoundRow;
        public event DocEvents_SelectionChangeEventHandler Selected;
        public event DocEvents_SelectionChangeEventHandler Deselected;

        // A DataTable (its DefaultView), a DataView, or another IListSource giving a DataView.
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_view != null)
                    _view.ListChanged -= ViewChanged;
                _dataSource = value;
                _view = value as DataView ?? (value as IListSource)?.GetList() as DataView;
                if (_view != null)
                    _view.ListChanged += ViewChanged;
                ViewChanged(null, null);
            }
        }

        public void SetDataBinding(object dataSource) => DataSource = dataSource;

        public void RefreshDataRows() => ViewChanged(null, null);

        private void ViewChanged(object sender, ListChangedEventArgs e)
        {
            _dirty = true;
            Inner.Sheet.OnContentChanged();
        }

        internal List<string> ColumnNames =>
            _view?.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList() ?? new List<string> { "Column1" };

        internal int RowCount => _view?.Count ?? 0;

        internal XPath ColumnXPath(string name) => _xpaths.TryGetValue(name, out var xpath) ? xpath : _xpaths[name] = new XPath();

        // Writes the header and the view's rows into the sheet's cells (after the data changed).
        internal void Render()
        {
            if (!_dirty)
                return;
            _dirty = false;
            var sheet = Inner.Sheet;
            for (int r = Inner.Top; r <= Inner.Top + _shownRows + 1; r++)
                for (int c = Inner.Left; c < Inner.Left + _shownColumns; c++)
                    sheet.Store(r, c, null);
            var names = ColumnNames;
            for (int k = 0; k < names.Count; k++)
                sheet.Store(Inner.Top, Inner.Left + k, names[k]);
            for (int i = 0; i < RowCount; i++)
                for (int k = 0; k < names.Count; k++)
                    sheet.Store(Inner.Top + 1 + i, Inner.Left + k, XL.Worksheet.CellValue(_view[i][k]));
            _shownRows = RowCount;
            _shownColumns = names.Count;
        }

        private static object FromCell(object value, DataColumn column)
        {
            if (value == null || (value is string text && text.Length == 0 && column.DataType != typeof(string)))
                return DBNull.Value;
            if (value is double serial && column.DataType == typeof(DateTime))
                return DateTime.FromOADate(serial);
            return value;
        }

        // A data cell or a cell of the row just below the table.
        internal bool Accepts(int row, int column) =>
            _view != null && column >= Inner.Left && column < Inner.Left + ColumnNames.Count && row > Inner.Top && row <= Inner.Top + RowCount + 1;

        internal void Write(int row, int column, object value)
        {
            int i = row - Inner.Top - 1, k = column - Inner.Left;
            var dataColumn = _view.Table.Columns[k];
            _dirty = true;
            if (i < RowCount)
            {
                try { _view[i].Row[k] = FromCell(value, dataColumn); }
                catch (Exception) { }  // refused by the data (read-only column, wrong type): the cell shows the data again
                return;
            }
            if (!_view.AllowNew)
            {
                Restore(ChangeType.RowInserted);
                return;
            }
            var item = _view.AddNew();
            var e = new BeforeAddDataBoundRowEventArgs(item);
            BeforeAddDataBoundRow?.Invoke(this, e);
            if (e.Cancel)
            {
                item.CancelEdit();
                Restore(ChangeType.RowInserted);
                return;
            }
            try
            {
                item[k] = FromCell(value, dataColumn);
                item.EndEdit();
            }
            catch (Exception)
            {
                item.CancelEdit();
            }
        }

        // Deletes the index-th (1-based) shown row.
        internal void DeleteRow(int index)
        {
            if (_view == null)
                return;
            if (!_view.AllowDelete)
            {
                Restore(ChangeType.RowDeleted);
                return;
            }
            _view[index - 1].Delete();
        }

        private void Restore(ChangeType changeType)
        {
            _dirty = true;
            Render();
            Inner.Sheet.OnContentChanged();
            OriginalDataRestored?.Invoke(this, new OriginalDataRestoredEventArgs(changeType, ChangeReason.UserAction));
        }

        // Selected when the new selection touches the table, Deselected when the selection leaves it.
        internal void SelectionMoved(XL.Range previousCell, XL.Range selection)
        {
            var area = Inner.Range;
            bool Touches(XL.Range r) => r.Row1 <= area.Row2 && r.Row2 >= area.Row1 && r.Column1 <= area.Column2 && r.Column2 >= area.Column1;
            if (Touches(selection))
                Selected?.Invoke(selection);
            else if (Touches(previousCell))
                Deselected?.Invoke(selection);
        }
    }
}

namespace Microsoft.Office.Tools.Excel.Extensions
{
    public static class WorksheetExtensions
    {
        // The host item of the native sheet: its sheet class when it has one, else a plain host item.
        public static Worksheet GetVstoObject(this Microsoft.Office.Interop.Excel.Worksheet worksheet, Factory factory) =>
            worksheet.HostItem as Worksheet ?? new Worksheet(worksheet);
    }
}
