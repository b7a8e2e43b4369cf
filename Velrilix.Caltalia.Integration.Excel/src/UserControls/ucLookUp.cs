 /*
  * Builds one labelled drop-down per lookup table of a sheet's tracked DataSet and keeps each
  * drop-down in step with the data row under Excel's active cell. Table 0 of the tracker item's
  * Source holds the sheet rows, and each table from index 1 on supplies the items for one combo
  * box. On Load, CreateLookUps builds the controls and BindData then binds them, so the group box
  * must exist before binding. When a combo value changes, cboLookUp_SelectedIndexChanged writes it
  * into the matching Source row through WriteDatarowValue. When the code sets combo text itself,
  * it detaches that handler first so the update is not written straight back.
  */
 #region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using Range = Microsoft.Office.Interop.Excel.Range;
using DataRow = System.Data.DataRow;
using SolidBrush = System.Drawing.SolidBrush;
using Point = System.Drawing.Point;
using Font = System.Drawing.Font;
using Label = System.Windows.Forms.Label;
using GroupBox = System.Windows.Forms.GroupBox;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

#endregion      

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    public class ucLookUp : UserControl, IRefreshable
    {
        private readonly string _sheetName;
        /// <summary>
        /// Tracker item for the sheet, supplying Source, EntityName, BindingWorksheet and
        /// BoundListObject; BindData fills it lazily by sheet name when the constructor got null.
        /// </summary>
        private SheetTrackerItem _sti;

        /// <summary>
        /// One tooltip shared by every combo, used to show item text too wide for the drop-down;
        /// created in CreateLookUps, so drawing and focus handlers depend on that having run.
        /// </summary>
        private ToolTip _toolTip;

        public delegate void LookupTextUpdating(object source, LookupEventArgs e);

        /// <summary>
        /// Raised for each combo just before SetLookUpText refreshes its text, with the parent
        /// combo's current value and its own.
        /// </summary>
        public event LookupTextUpdating OnLookupTextUpdating;

        public delegate void LookupTextUpdated(object source, LookupEventArgs e);

        /// <summary>
        /// Raised for each combo right after its text is refreshed, with the same pair of values as
        /// the updating event.
        /// </summary>
        public event LookupTextUpdated OnLookupTextUpdated;

        private LookupEventArgs lookupEventArgs;

        private IContainer components;

        public ucLookUp(string sheetName, SheetTrackerItem sti)
        {
            InitializeComponent();
            _sheetName = sheetName;
            _sti = sti;
        }

        private void ucLookUp_Load(object sender, EventArgs e)
        {
            CreateLookUps();
            BindData();
        }

        /// <summary>
        /// Writes the chosen combo value into the Source row that matches the worksheet's active
        /// row, creating that row if the active cell sits just below the existing data.
        /// </summary>
        internal void cboLookUp_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cbo = (CascadeComboBox)sender;
            // The panel subtype combo only shows a fixed value set in BindData, so it never writes
            // back.
            if (cbo.BoundColumn.Equals("Auto Connect To Network Asset Subtype")) return;
            var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            int rowIndex = ws.Application.ActiveCell.Row;
            // Allows rows up to one past the table range. For example, with the header on row 5
            // and a range of 11 rows (header plus 10 data rows on rows 6 to 15), the limit is 16,
            // so row 16 is the new-row position and anything lower on the sheet is ignored.
            if (rowIndex > ws.ListObjects[1].HeaderRowRange.Row + ws.ListObjects[1].Range.Rows.Count) return;
            DataSet ds = _sti.Source;
            DataRow dr;
            try
            {
                // Maps the sheet row to a position among current, non-deleted rows. Row 6 under a
                // header on row 5 gives index 0, the first data row.
                dr = ds.Tables[0].Select(null, null, DataViewRowState.CurrentRows)[rowIndex - ws.ListObjects[1].HeaderRowRange.Row - 1];
            }
            catch (IndexOutOfRangeException)
            {
                // A new list row has no Source row yet, so one is created and appended.
                dr = ds.Tables[0].NewRow();
                // add missing values, if any
                if (_sti.BoundListObject != null && ws.ListObjects[1].ListRows.Count - 1 == ds.Tables[0].Rows.Count)
                {
                    int i = 0;
                    foreach (Range r in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                    {
                        if (r.Value2 != null)
                            dr[i] = r.Value2;
                        i++;
                    }
                }
                ds.Tables[0].Rows.Add(dr);
            }

            if (cbo.Name.Equals("BusinessApplicationName"))
            {
                // Text takes the form name, space, then id in braces. For "Payroll {17}", " {" is
                // at 7, so the name is "Payroll" and the id starts at 9 with length 12-7-3=2,
                // giving "17". Both parts go to separate columns.
                var indexOfId = cbo.Text.LastIndexOf(" {");
                WriteDatarowValue(dr, cbo.BoundColumn, cbo.Text.Substring(0, indexOfId));
                WriteDatarowValue(dr, "Business Application ID", cbo.Text.Substring(indexOfId + 2, cbo.Text.Length - indexOfId - 3));
            }
            else WriteDatarowValue(dr, cbo.BoundColumn, cbo.Text);
        }

        /// <summary>
        /// Builds the group box with one label and one combo per lookup table; any failure is shown
        /// in a message box and no group box is added.
        /// </summary>
        private void CreateLookUps()
        {
            _toolTip = new ToolTip();

            try
            {
                var grboxLookUp = new GroupBox
                {
                    Location = new Point(0, 5),
                    Name = "grboxLookUp"
                };
                // Width follows the parent's width less a 10-pixel margin; height starts at 1 and
                // grows because AutoSize is on.
                grboxLookUp.Size = new Size(Parent.Width - grboxLookUp.Left - 10, 1);
                grboxLookUp.TabIndex = 0;
                grboxLookUp.TabStop = false;
                grboxLookUp.Text = "Lookup";
                grboxLookUp.AutoSize = true;

                grboxLookUp.SuspendLayout();

                // Each pass adds 45, so the first combo sits at 35 with its label at 15, the
                // second at 80 and 60, and so on. Table 0 holds the sheet data, so the loop starts
                // at 1.
                int top1 = -10, top2 = -30;
                for (int i = 1; i < _sti.Source.Tables.Count; i++)
                {
                    string tableName = _sti.Source.Tables[i].TableName;
                    string columnName = _sti.Source.Tables[i].Columns[0].ColumnName;

                    top1 += 45;
                    top2 += 45;

                    var lbl = new Label
                    {
                        Text = columnName,
                        AutoSize = true,
                        Location = new Point(8, top2),
                        Size = new Size(59, 13)
                    };
                    CascadeComboBox cbo;
                    // Name and host style columns get a CustomComboBox, typed Asset for asset,
                    // host or server names and Resource otherwise (cabinet names). Every other
                    // column gets a plain CascadeComboBox.
                    if (columnName.Contains("Asset Name") || columnName.Contains("Cabinet Name") || columnName.Contains("Host Name") ||
                        (columnName.Equals("Server Name") && _sheetName.Equals("Assets~Server Host")))
                    {
                        cbo = new CustomComboBox(Globals.ThisWorkbook.Credentials
                            , ApplicationId.DataMediator, columnName, _sti.EntityName,
                            columnName.Contains("Asset Name") || columnName.Contains("Host Name") || columnName.Equals("Server Name") ? CustomComboType.Asset : CustomComboType.Resource)
                        {
                            DropDownStyle = ComboBoxStyle.DropDownList,
                            FormattingEnabled = true,
                            Location = new Point(20, top1),
                            Name = columnName.Replace(" ", string.Empty),
                            DrawMode = DrawMode.OwnerDrawFixed
                            , SheetName = _sheetName
                        };
                        ((CustomComboBox)cbo).LocationChanged += cboLookUp_LocationChanged;
                    }
                    else
                    {
                        cbo = new CascadeComboBox
                        {
                            DropDownStyle = ComboBoxStyle.DropDownList,
                            FormattingEnabled = true,
                            Location = new Point(20, top1),
                            Name = columnName.Replace(" ", string.Empty),
                            DrawMode = DrawMode.OwnerDrawFixed
                        };
                    }

                    // The tag doubles as a fixed display text that BindData puts into the combo.
                    if (columnName == "Auto Connect To Network Asset Subtype")
                        cbo.Tag = "Panel";

                    // Marker colour values are drawn as colour swatches; every other combo gets
                    // the tooltip-aware drawing.
                    if (_sheetName == "Assets~Marker" && columnName == "Color")
                        cbo.DrawItem += cbo_DrawItem;
                    else
                        cbo.DrawItem += cboLookUp_DrawItem;

                    cbo.LostFocus += cboLookUp_LostFocus;

                    cbo.ListTable = tableName;
                    // On the cabinet assets map sheet, the cabinet combo writes into the "Asset
                    // Name" column instead of its own column name.
                    cbo.BoundColumn = _sheetName.Equals("Maps~SG-CabinetAssets") && columnName.Equals("Cabinet Name") ? "Asset Name" : columnName;
                    cbo.Size = new Size(grboxLookUp.Width - cbo.Left - 10, 21);
                    cbo.BringToFront();

                    grboxLookUp.Controls.Add(lbl);
                    grboxLookUp.Controls.Add(cbo);
                }
                grboxLookUp.ResumeLayout(false);
                grboxLookUp.PerformLayout();
                Controls.Add(grboxLookUp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error retrieving data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Focus();
            }
        }

        /// <summary>
        /// Copies a changed location filter to every other CustomComboBox in the group box. Each
        /// target's handler is removed while setting it so the copy does not fire this handler
        /// again and loop between combos.
        /// </summary>
        private void cboLookUp_LocationChanged(object sender, EventArgs e)
        {
            var grp = ((GroupBox)Controls.Find("grboxLookUp", true)[0]).Controls.OfType<CustomComboBox>();
            foreach (var ccbo in grp.Where(ccbo => ccbo != sender))
            {
                ccbo.LocationChanged -= cboLookUp_LocationChanged;
                ccbo.LocationFilter = ((CustomComboBox)sender).LocationFilter;
                ccbo.LocationChanged += cboLookUp_LocationChanged;
            }
        }
        private void cboLookUp_LostFocus(object sender, EventArgs e)
        {
            _toolTip.Hide((ComboBox)sender);
        }
        /// <summary>
        /// Draws an item's text and, when the item is wider than the visible combo width (less the
        /// scrollbar width if the list scrolls), shows it as a tooltip under the selected item.
        /// </summary>
        private void cboLookUp_DrawItem(object sender, DrawItemEventArgs e)
        {
            var cbo = (ComboBox)sender;
            float itemWidth;
            string itemText = string.Empty;
            // Index -1 is the edit portion with nothing selected, so its width counts as fitting
            // and no text is drawn.
            if (e.Index == -1) { itemWidth = cbo.Width; }
            else { using (var g = cbo.CreateGraphics()) { itemWidth = g.MeasureString(cbo.GetItemText(cbo.Items[e.Index]), cbo.Font).Width; } itemText = cbo.GetItemText(cbo.Items[e.Index]); }

            e.DrawBackground();
            using (var brush = new SolidBrush(e.ForeColor)) { e.Graphics.DrawString(itemText, e.Font, brush, e.Bounds); }

            var vertScrollBarWidth = (cbo.Items.Count > cbo.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
            if (cbo.Width - vertScrollBarWidth < itemWidth)
            {
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    if (e.Bounds.Bottom > 0)
                    {
                        // The tooltip is shown only while the item's bottom edge lies inside the
                        // drop-down's height; otherwise it is hidden.
                        if (cbo.DropDownHeight - e.Bounds.Bottom > 0)
                        {
                            _toolTip.Show(itemText, cbo, e.Bounds.Left, e.Bounds.Bottom);
                            // Skips the Hide call below so the tooltip just shown stays visible.
                            goto exitPoint;
                        }
                    }
                }
                _toolTip.Hide(cbo);
            }
            else
            {
                _toolTip.Hide(cbo);
            }
        exitPoint:
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Binds every combo to its lookup table, then sets each combo's text from the active row.
        /// Without a tracker item or Source, all combos are disabled instead.
        /// </summary>
        public void BindData()
        {
            if (_sti == null)
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (_sti == null || _sti.Source == null)
            {
                DisableLookup();
                return;
            }

            if (Controls.Find("grboxLookUp", true).Length == 0) return;
            var groupBox = ((GroupBox)Controls.Find("grboxLookUp", true)[0]);
            foreach (var cbo in groupBox.Controls.OfType<CascadeComboBox>())
            {
                // The change handler is detached during binding because assigning DataSource
                // changes the selection, which would otherwise write into the current row.
                if (cbo is CustomComboBox)
                    cbo.TextChanged -= cboLookUp_SelectedIndexChanged;
                else cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                // ListTable was set to the table name in CreateLookUps; the first column serves as
                // both display and value.
                DataTable dt = _sti.Source.Tables[cbo.ListTable];
                var memberName = _sti.Source.Tables[cbo.ListTable].Columns[0].ColumnName;

                SortDataSource(dt, memberName);

                cbo.DataSource = dt;
                cbo.DisplayMember = memberName;
                cbo.ValueMember = memberName;
                cbo.Enabled = true;
                if (cbo is CustomComboBox)
                    cbo.TextChanged += cboLookUp_SelectedIndexChanged;
                else cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
                // Only tagged combos (the panel subtype) get a fixed text here.
                if (cbo.Tag != null)
                    cbo.Text = cbo.Tag.ToString();
                cbo.DropDownHeight = 200;
            }
            SetLookUpText(_sti);
        }

        /// <summary>
        /// Sorts only text columns. The combo binds through the table's DefaultView, so the sort
        /// shows in the list.
        /// </summary>
        private static void SortDataSource(DataTable dt, string columnName)
        {
            if (dt.Columns[columnName].DataType == typeof(string))
            {
                dt.DefaultView.Sort = columnName;
            }
        }

        /// <summary>
        /// Refreshes every combo's text from the active row, raising the updating and updated
        /// events around each refresh. Handlers are detached meanwhile so these text changes are
        /// not written back.
        /// </summary>
        public void SetLookUpText(SheetTrackerItem sti)
        {
            if (sti == null || sti.Source == null) return;


            var cbos = (Controls["grboxLookUp"].Controls.OfType<CascadeComboBox>()).ToList();
            foreach (CascadeComboBox cbo in cbos)
            {
                if (cbo is CustomComboBox)
                    cbo.TextChanged -= cboLookUp_SelectedIndexChanged;
                else cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                if (OnLookupTextUpdating != null)
                    OnLookupTextUpdating(cbo, new LookupEventArgs(cbo.ParentComboBox != null ? GetCurrentValue((CascadeComboBox)cbo.ParentComboBox) : "", GetCurrentValue(cbo)));
                UpdateCascadedComboBoxText(cbo);
                if (OnLookupTextUpdated != null)
                    OnLookupTextUpdated(cbo, new LookupEventArgs(cbo.ParentComboBox != null ? GetCurrentValue((CascadeComboBox)cbo.ParentComboBox) : "", GetCurrentValue(cbo)));
                if (cbo is CustomComboBox)
                    cbo.TextChanged += cboLookUp_SelectedIndexChanged;
                else cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// For the Resource column of the UserAccount table, splits a value of the form display
        /// text followed by a parenthesised id. For "Doe Jane (7)", '(' is at 9, so the id is "7"
        /// and the kept text is "Doe Jane", without the space. Empty parentheses store DBNull in
        /// the child id column.
        /// </summary>
        static object UpdateLinkedParenthesisColumnValue(DataRow dr,string columnName,
            object value, string tableName, string parenthesisColumnMaster, string parenthesisColumnChild)
        {
            if (dr.Table.TableName != tableName || columnName != parenthesisColumnMaster)
                return value;// (if the column is not linked in the first place)
            
            // remove the scriptId and keep the displayText
            int index = value.ToString().LastIndexOf('(');
            string strEntityId = value.ToString().Substring(index + 1, value.ToString().LastIndexOf(')') - index - 1);
            int entityId;
            int.TryParse(strEntityId, out entityId);
            value = value.ToString().Substring(0, index - 1);

            if (strEntityId.Length == 0)
                    dr[parenthesisColumnChild] = DBNull.Value;
                else dr[parenthesisColumnChild] = entityId;

            return value;
        }

        /// <summary>
        /// Writes a value into a row column, storing an empty string as DBNull. Read-only columns
        /// are unlocked only for the write and then locked again.
        /// </summary>
        public static void WriteDatarowValue(DataRow dr, string ColumnName, object Value)
        {
            if (ColumnName.Equals("Auto Connect To Network Asset Subtype"))
                return;
            if (dr.Table.Columns[ColumnName].ReadOnly)
            {
                dr.Table.Columns[ColumnName].ReadOnly = false;
                if (Value.ToString().Length == 0)
                    dr[ColumnName] = DBNull.Value;
                else dr[ColumnName] = Value;
                // reset readonly column
                dr.Table.Columns[ColumnName].ReadOnly = true;
            }
            else
            {
                Value = UpdateLinkedParenthesisColumnValue(dr, ColumnName,
                            Value, "UserAccount",
                            "Resource (Surname Forename)", "ResourceID");
                if (Value.ToString().Length == 0)
                    dr[ColumnName] = DBNull.Value;
                else dr[ColumnName] = Value;
            }

            // scriptId is usually the first column, assign zero if null
            if (string.IsNullOrEmpty(dr[0].ToString()))
                dr[0] = 0;
        }

        /// <summary>
        /// Returns the bound column value of the row under the active cell, as a 1-based position
        /// below the header among current rows, or null when the cell lies outside those rows.
        /// </summary>
        private string GetCurrentValue(CascadeComboBox cbo)
        {
            int ptr =
                    ((Worksheet)Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell.Row -
                    _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;

            var drs = _sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
            if (ptr > 0 && drs.Length > ptr - 1)
                return drs[ptr - 1][cbo.BoundColumn].ToString();
            return null;
        }
        /// <summary>
        /// Sets a combo's text from the active row. A data row shows its formatted value with the
        /// combo enabled. The row just after the last data row clears the combo but leaves it
        /// enabled for a new entry. Any other row clears it and disables it.
        /// </summary>
        private void UpdateCascadedComboBoxText(CascadeComboBox cbo)
        {
            if (cbo.Name.Equals("AutoConnectToNetworkAssetSubtype"))
                return;
            var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            if (ws.Application.ActiveCell == null)
                return;
            int ptr = ws.Application.ActiveCell.Row - _sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row;

            var drs = _sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
            if (ptr > 0 && ptr <= drs.Length)
            {
                string value;
                switch (cbo.Name)
                {
                    // Reassembles the same combined formats the combos display: "name (id)" for
                    // resources, "name {id}" for business applications, and "(asset type) name"
                    // for asset custom fields.
                    case "Resource(SurnameForename)":
                        value = string.Format("{0} ({1})", drs[ptr - 1][cbo.BoundColumn], drs[ptr - 1]["ResourceID"]);
                        break;
                    case "BusinessApplicationName":
                        value = string.Format("{0} {{{1}}}", drs[ptr - 1][cbo.BoundColumn], drs[ptr - 1]["Business Application ID"]);
                        break;
                    case "CustomFieldName":
                        if (_sti.EntityName == "CustomFieldAsset")
                            value = string.Format("({0}) {1}", drs[ptr - 1]["Asset Type"], drs[ptr - 1][cbo.BoundColumn]);
                        else
                            value = drs[ptr - 1][cbo.BoundColumn].ToString();
                        break;
                    default:
                        value = drs[ptr - 1][cbo.BoundColumn].ToString();
                        break;
                }
                cbo.Text = value;
                cbo.Enabled = true;
            }
            else if (ptr > 0 && ptr <= drs.Length + 1)
            {
                if (cbo is CustomComboBox)
                    cbo.Text = string.Empty;
                else cbo.SelectedIndex = -1;
                cbo.Enabled = true;
            }
            else
            {
                if (cbo is CustomComboBox)
                    cbo.Text = string.Empty;
                else cbo.SelectedIndex = -1;
                cbo.Enabled = false;
            }
        }

        /// <summary>
        /// Enables top-level combos, and child combos only when their parent combo already has
        /// text.
        /// </summary>
        public void EnableLookUp()
        {
            if (Controls["grboxLookup"] == null) return;
            var ctrls = (Controls["grboxLookup"].Controls.OfType<CascadeComboBox>()).ToList();
            foreach (var cbo in ctrls)
            {
                if (cbo.ParentComboBox != null)
                {
                    if (cbo.ParentComboBox.Text != string.Empty)
                        cbo.Enabled = true;
                }
                else cbo.Enabled = true;
            }
        }

        public void DisableLookup()
        {
            if (Controls["grboxLookup"] == null) return;
            var ctrls = (Controls["grboxLookup"].Controls.OfType<CascadeComboBox>()).ToList();
            foreach (var cbo in ctrls)
            {
                cbo.Enabled = false;
            }
        }

        /// <summary>
        /// For marker colours, text of "0x" followed by six hex digits fills the item background
        /// with that red, green and blue colour before drawing the text. Other text is drawn on the
        /// normal background.
        /// </summary>
        private static void cbo_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;

            var cbo = (ComboBox)sender;

            var item = cbo.Items[e.Index] as DataRowView;

            var value = item[cbo.DisplayMember];
            if (value == null) return;

            e.DrawBackground();

            var text = value.ToString();
            if (text.StartsWith("0x") && text.Length == 8)
            {
                Color bgColor = Color.FromArgb(255, int.Parse(text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber), int.Parse(text.Substring(4, 2), System.Globalization.NumberStyles.HexNumber), int.Parse(text.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));
                using (var br = new SolidBrush(bgColor))
                    e.Graphics.FillRectangle(br, e.Bounds);
            }
            using (var brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(text, cbo.Font, brush, e.Bounds.X, e.Bounds.Y);
        }

        public void PlaceControl(int left, int top, int width)
        {
            Left = left;
            Top = top;
            Width = width;
        }

        /// <summary>
        /// Re-activates the active cell and marks it dirty so Excel recalculates it.
        /// </summary>
        public void RefreshApplication()
        {
            var ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;
            Range activeCell = ws.Application.ActiveCell;
            activeCell.Activate();
            activeCell.Dirty();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes the control and hooks Load, so building and binding happen only once the control
        /// is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "ucLookUp";
            Size = new Size(250, 17);
            Load += ucLookUp_Load;
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the parent combo's current row value and the combo's own current value; either may
    /// be null or empty when no row applies.
    /// </summary>
    public class LookupEventArgs : EventArgs
    {
        public string ParentLookupFilterValue;
        public string ComboBoxValue;
        public LookupEventArgs(string parentFilterLookupValue, string comboBoxValue)
        {
            this.ParentLookupFilterValue = parentFilterLookupValue;
            this.ComboBoxValue = comboBoxValue;
        }
    }
}
