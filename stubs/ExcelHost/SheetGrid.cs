// Stand-in for Excel's view of one worksheet: a grid over the sheet's cells. Selecting moves the sheet's selection
// and active cell (SelectionChange); typing writes the cell (into a bound table: its data, and below it: a new row);
// Delete on whole selected rows deletes the table rows, on cells clears them.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    public class SheetGrid : DataGridView
    {
        // Excel's default colour palette, by ColorIndex 1-56.
        private static readonly int[] Palette =
        {
            0x000000, 0xFFFFFF, 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFF00, 0xFF00FF, 0x00FFFF, 0x800000, 0x008000, 0x000080,
            0x808000, 0x800080, 0x008080, 0xC0C0C0, 0x808080, 0x9999FF, 0x993366, 0xFFFFCC, 0xCCFFFF, 0x660066, 0xFF8080,
            0x0066CC, 0xCCCCFF, 0x000080, 0xFF00FF, 0xFFFF00, 0x00FFFF, 0x800080, 0x800000, 0x008080, 0x0000FF, 0x00CCFF,
            0xCCFFFF, 0xCCFFCC, 0xFFFF99, 0x99CCFF, 0xFF99CC, 0xCC99FF, 0xFFCC99, 0x3366FF, 0x33CCCC, 0x99CC00, 0xFFCC00,
            0xFF9900, 0xFF6600, 0x666699, 0x969696, 0x003366, 0x339966, 0x003300, 0x333300, 0x993300, 0x993366, 0x333399,
            0x333333,
        };

        private readonly Worksheet _sheet;
        private bool _refreshPending, _syncing;
        private int _scrollRow = 1;

        public SheetGrid(Worksheet sheet)
        {
            _sheet = sheet;
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            RowHeadersWidth = 60;
            ShowCellToolTips = true;
            BackgroundColor = Color.White;
            sheet.ContentChanged += (s, e) => RequestRefresh();
            RefreshFromSheet();
        }

        public Worksheet Sheet => _sheet;

        private Range Cell(int rowIndex, int columnIndex) => _sheet.Cells[rowIndex + 1, columnIndex + 1];

        private void RequestRefresh()
        {
            if (_refreshPending || !IsHandleCreated)
                return;
            _refreshPending = true;
            BeginInvoke((Action)RefreshFromSheet);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            _syncing = true;
            base.OnHandleCreated(e);
            RefreshFromSheet();
        }

        // The grid puts its current cell back on the first cell here; the sheet's active cell stays.
        protected override void OnBindingContextChanged(EventArgs e)
        {
            _syncing = true;
            base.OnBindingContextChanged(e);
            RefreshFromSheet();
        }

        // Sizes the grid to the used part of the sheet and follows the sheet's selection.
        public void RefreshFromSheet()
        {
            _refreshPending = false;
            _syncing = true;
            var used = _sheet.UsedRange;
            int columns = Math.Max(26, used.Column + used.Columns.Count + 2);
            int rows = Math.Max(100, used.Row + used.Rows.Count + 20);
            if (ColumnCount != columns)
            {
                ColumnCount = columns;
                for (int c = 0; c < columns; c++)
                {
                    Columns[c].HeaderText = _sheet.Cells[1, c + 1].get_Address(false, false).TrimEnd('1');
                    Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            if (RowCount != rows)
                RowCount = rows;
            for (int c = 0; c < columns; c++)
                Columns[c].Visible = !(bool)_sheet.Cells[1, c + 1].EntireColumn.Hidden;
            var active = _sheet.ActiveCell;
            if (Visible && Height > 300 && active.Row <= rows && active.Column <= columns && Columns[active.Column - 1].Visible
                && (CurrentCell == null || CurrentCell.RowIndex != active.Row - 1 || CurrentCell.ColumnIndex != active.Column - 1))
                CurrentCell = this[active.Column - 1, active.Row - 1];
            var window = _sheet.Application.ActiveWindow;
            if (window.ScrollRow != _scrollRow && _sheet.Application.ActiveCell?.Worksheet == _sheet && window.ScrollRow <= rows)
                FirstDisplayedScrollingRowIndex = (_scrollRow = window.ScrollRow) - 1;
            Invalidate();
            _syncing = false;
        }

        // The active cell is shown once the grid has its size (moving it into a small grid would scroll it away).
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (IsHandleCreated)
                RefreshFromSheet();
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            e.Value = Cell(e.RowIndex, e.ColumnIndex).Text;
            base.OnCellValueNeeded(e);
        }

        // What the user typed, the way Excel reads an entry: a number, TRUE/FALSE, text, or nothing.
        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            var text = Convert.ToString(e.Value, CultureInfo.CurrentCulture);
            object value = text;
            if (string.IsNullOrEmpty(text))
                value = null;
            else if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
                value = number;
            else if (bool.TryParse(text, out var flag))
                value = flag;
            Cell(e.RowIndex, e.ColumnIndex).Value2 = value;
            base.OnCellValuePushed(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var cell = Cell(e.RowIndex, e.ColumnIndex);
            if (cell.Interior.ColorIndex is int fill && fill >= 1 && fill <= 56)
                e.CellStyle.BackColor = Color.FromArgb(Palette[fill - 1] | unchecked((int)0xFF000000));
            if (cell.Font.ColorIndex is int ink && ink >= 1 && ink <= 56)
                e.CellStyle.ForeColor = Color.FromArgb(Palette[ink - 1] | unchecked((int)0xFF000000));
            if (true.Equals(cell.Font.Bold))
                e.CellStyle.Font = new System.Drawing.Font(Font, FontStyle.Bold);
            if (cell.HorizontalAlignment != null)
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            base.OnCellFormatting(e);
        }

        protected override void OnCellToolTipTextNeeded(DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                e.ToolTipText = Cell(e.RowIndex, e.ColumnIndex).Comment?.Text();
            base.OnCellToolTipTextNeeded(e);
        }

        // Row numbers, and a red corner on cells with a comment.
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.PaintBackground(e.ClipBounds, false);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(CultureInfo.InvariantCulture), Font, e.CellBounds, ForeColor);
                e.Handled = true;
                return;
            }
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Cell(e.RowIndex, e.ColumnIndex).Comment != null)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                var r = e.CellBounds;
                e.Graphics.FillPolygon(Brushes.Red, new[] { new Point(r.Right - 7, r.Top), new Point(r.Right - 1, r.Top), new Point(r.Right - 1, r.Top + 6) });
                e.Handled = true;
            }
            base.OnCellPainting(e);
        }

        // The grid's selection becomes the sheet's: the rectangle around the selected cells (whole rows when rows are
        // selected), the current cell active. Reselecting the same cells changes nothing.
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (_syncing || !Visible || _sheet.Application.ActiveCell?.Worksheet != _sheet || CurrentCell == null || SelectedCells.Count == 0)
                return;
            var cells = SelectedCells.Cast<DataGridViewCell>().ToList();
            int top = cells.Min(c => c.RowIndex) + 1, bottom = cells.Max(c => c.RowIndex) + 1;
            bool wholeRows = SelectedRows.Count > 0;
            var first = _sheet.Cells[top, wholeRows ? 1 : cells.Min(c => c.ColumnIndex) + 1];
            var last = _sheet.Cells[bottom, wholeRows ? Worksheet.MaxColumns : cells.Max(c => c.ColumnIndex) + 1];
            var range = _sheet.get_Range(first, last);
            var current = Cell(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
            bool inside = current.Row >= top && current.Row <= bottom && current.Column >= first.Column && current.Column <= last.Column;
            var active = _sheet.ActiveCell;
            if (range.get_Address() == _sheet.Selection.get_Address() && (!inside || current.get_Address() == active.get_Address()))
                return;
            _syncing = true;
            range.Select();
            if (inside && range.Count > 1)
                current.Activate();
            _syncing = false;
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && !IsCurrentCellInEditMode)
            {
                DeleteSelection();
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }

        // Whole rows: the table rows among them are deleted (bottom up); other cells are cleared.
        public void DeleteSelection()
        {
            var rows = SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index + 1).OrderByDescending(r => r).ToList();
            foreach (int row in rows)
            {
                foreach (ListObject list in _sheet.ListObjects)
                {
                    int index = row - list.HeaderRowRange.Row;
                    if (index >= 1 && index <= list.ListRows.Count)
                        list.ListRows[index].Delete();
                }
            }
            if (rows.Count == 0)
                foreach (DataGridViewCell cell in SelectedCells)
                    Cell(cell.RowIndex, cell.ColumnIndex).Value2 = null;
        }
    }
}
