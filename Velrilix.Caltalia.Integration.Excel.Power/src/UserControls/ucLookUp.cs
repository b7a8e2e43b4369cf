/*
 * Builds and drives the cascading lookup panel for one power worksheet. CreateLookUps reads the
 * embedded FieldStatus XML and adds a label and combo box for each of the sheet's fields that has
 * a LookupName, wiring children to their CascadeParent; BindData binds top-level combos to the
 * tracker item's LookUpDataSource and SetLookUpText shows the active row's values. Opening a
 * child's list calls GetLookupValues, which invokes a data manager method named in the XML by
 * reflection. Selections are written into the sheet's source DataRow, and handlers are detached
 * around programmatic changes so those are not written back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using System.Xml.XPath;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace Velrilix.Caltalia.Integration.Excel.Power.UserControls
{
    public class ucLookUp : UserControl, IRefreshable
    {
        /// <summary>
        /// Name of the embedded XML resource read by both CreateLookUps and GetLookupValues; its
        /// Field nodes give each lookup's Name, LookupName, CascadeParent, Renderer and WebMethod.
        /// </summary>
        internal const string _xmlResourceName = "Velrilix.Caltalia.Integration.Excel.Power.Config.FieldStatus.xml";
        private readonly string _sheetName;
        /// <summary>
        /// Tracker item for the bound sheet; it can be null after construction and is resolved
        /// again by sheet name in BindData.
        /// </summary>
        private SheetTrackerItem _sti;
        private System.ComponentModel.IContainer components;

        public ucLookUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks the tracker item up by sheet name, so it is null when the tracker has no entry for
        /// that sheet yet.
        /// </summary>
        public ucLookUp(string SheetName)
        {
            InitializeComponent();
            _sheetName = SheetName;
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
        }

        public ucLookUp(SheetTrackerItem sti)
        {
            InitializeComponent();
            _sti = sti;
            _sheetName = sti?.SheetName;
        }

        /// <summary>
        /// Order matters: CreateLookUps must add the group box first, because BindData returns
        /// without binding when no grboxLookUp exists.
        /// </summary>
        private void ucLookUp_Load(object sender, EventArgs e)
        {
            CreateLookUps();
            BindData();
        }

        /// <summary>
        /// Writes a combo's new value into the DataRow behind the active worksheet row, then resets
        /// its cascaded child. The row index counts data rows under the table header: with the
        /// header on row 5 and the active row 7, rowIndex is 7 - 5 - 1 = 1, the second current row.
        /// </summary>
        private void cboLookUp_SelectedIndexChanged(object sender, EventArgs e)
        {
            var sheet = (Worksheet) Globals.ThisWorkbook.ActiveSheet;

            // Rows far below the table are ignored: with a 4-row table range the handler returns
            // once ActiveRow - 1 exceeds 5.
            if (Globals.ThisWorkbook.DataManagerController.ActiveRow - 1 > sheet.ListObjects[1].Range.Rows.Count + 1)
            {
                return;
            }
            var ds = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(sheet.Name).Source;
            DataRow dr;

            try
            {
                // Select with CurrentRows skips deleted rows, so the index lines up with the rows
                // still shown on the sheet.
                DataRow[] returnedRows = ds.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                var rowIndex = Globals.ThisWorkbook.DataManagerController.ActiveRow - sheet.ListObjects[1].HeaderRowRange.Row - 1;
                dr = returnedRows[rowIndex];
            }
            catch (IndexOutOfRangeException)
            {
                // An out-of-range index means the active row has no DataRow yet, so a new one is
                // created and added; when the list object has exactly one more row than the table,
                // its last row's cell values are copied in by column position first, leaving empty
                // cells as the column default.
                dr = ds.Tables[0].NewRow();
                if (_sti.BoundListObject != null && sheet.ListObjects[1].ListRows.Count - 1 == ds.Tables[0].Rows.Count)
                {
                    var i = 0;

                    foreach (Range cell in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                    {
                        if (cell.Value2 != null)
                        {
                            dr[i] = cell.Value2;
                        }
                        i++;
                    }
                }
                ds.Tables[0].Rows.Add(dr);
            }

            var comboBox = (CascadeComboBox) sender;
            var tempBoundValue = string.Empty;
            // This column is never written from the lookup, matching the same guard in
            // WriteDatarowValue.
            if (comboBox.BoundColumn.Equals("Auto Connect To Network Asset Subtype"))
            {
                return;
            }

            // The previous value is kept so the child combo is only reset when the text really
            // changed.
            if (dr[comboBox.BoundColumn] != null && dr[comboBox.BoundColumn] != DBNull.Value)
            {
                tempBoundValue = dr[comboBox.BoundColumn].ToString();
            }

            WriteDatarowValue(dr, comboBox.BoundColumn, comboBox.Text);

            // On the Breaker to Asset sheet, choosing a consumer also copies its number and
            // operational status from the selected DataRowView into the row, so the three columns
            // stay consistent.
            if (sheet.Name == "Breaker to Asset" && comboBox.BoundColumn == "Consumer Asset Name")
            {
                if (comboBox.SelectedItem is DataRowView info)
                {
                    WriteDatarowValue(dr, "Consumer Asset Number", info["Consumer Asset Number"]);
                    WriteDatarowValue(dr, "Consumer Operational Status", info["Consumer Operational Status"]);
                }
            }
            

            // Nothing to cascade when there is no child combo or the value is unchanged.
            if (comboBox.CascadedComboBox == null || tempBoundValue == comboBox.Text)
            {
                return;
            }

            // The child's DropDown handler is detached while its list is cleared; custom combos
            // are skipped because they are fed through DropDownOpened instead.
            if (!(comboBox is CustomComboBox))
            {
                comboBox.CascadedComboBox.DropDown -= cbo_DropDown;
            }

            // Clearing the child's data source and its bound column forces the child to fetch a
            // fresh list for the new parent value on the next drop-down.
            comboBox.CascadedComboBox.DataSource = null;
            WriteDatarowValue(dr, ((CascadeComboBox) comboBox.CascadedComboBox).BoundColumn, string.Empty);
            if (comboBox.CascadedComboBox is CustomComboBox)
            {
                comboBox.CascadedComboBox.Text = string.Empty;
            }

            // The child can only be used once the parent holds non-blank text.
            comboBox.CascadedComboBox.Enabled = !string.IsNullOrEmpty(comboBox.Text.Trim());

            var grboxLookUp = (GroupBox) Controls.Find("grboxLookUp", true)[0];
            // On Breaker to Asset the supplier breaker panel and position combos follow the
            // SupplierAssetType combo: they are enabled only while it has non-blank text.
            if (sheet.Name == "Breaker to Asset")
            {
                foreach (var supplierAssetType in grboxLookUp.Controls.OfType<CascadeComboBox>())
                {
                    if (supplierAssetType.Name != "SupplierAssetType") continue;
                    foreach (var control in grboxLookUp.Controls.OfType<CascadeComboBox>())
                    {
                        if (control.Name == "SupplierBreakerPosition" || control.Name == "SupplierBreakerPanel")
                        {
                            control.Enabled = !string.IsNullOrEmpty(supplierAssetType.Text.Trim());
                        }
                    }
                }
            }

            if (!(comboBox is CustomComboBox))
            {
                comboBox.CascadedComboBox.DropDown += cbo_DropDown;
            }
        }

        /// <summary>
        /// Fills a cascaded combo's list just before it opens, using GetLookupValues with the
        /// parent's current value. The selection handler is detached for the whole refill so
        /// binding and reselecting do not write into the row, and the finally block always
        /// reattaches it.
        /// </summary>
        private void cbo_DropDown(object sender, EventArgs e)
        {
            var sheet = (Worksheet) Globals.ThisWorkbook.ActiveSheet;

            var sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(sheet.Name);
            CascadeComboBox cbo = sender as CustomComboBox ?? (CascadeComboBox) sender;
            cbo.SuspendLayout();
            var currentText = cbo.Text;

            // Top-level combos are bound once in BindData, so only combos with a parent are
            // refilled here.
            if (cbo.ParentComboBox == null)
            {
                cbo.ResumeLayout();
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                if (sender is CustomComboBox)
                    cbo.TextChanged -= cboLookUp_SelectedIndexChanged;
                else
                    cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                DataTable dt = GetLookupValues(sti, cbo);
                if (dt == null)
                {
                    cbo.DataSource = null;
                    cbo.Items.Clear();
                }
                else
                {
                    // For ordinary combos a blank row is inserted at index 0 and the current text
                    // is kept selectable. Example: three returned rows plus the blank make four;
                    // if the current text "A" is not among them, selectedrowIndex becomes 4 and a
                    // row holding "A" in both columns is appended at index 4; if "A" is found at
                    // index 2, that index is selected and nothing is appended; blank text selects
                    // the blank row 0.
                    var selectedrowIndex = -1;
                    if (!(sender is CustomComboBox))
                    {
                        dt.Rows.InsertAt(dt.NewRow(), 0);
                        var dr = dt.NewRow();
                        dr[0] = currentText;
                        dr[1] = currentText;
                        var append = true;
                        selectedrowIndex = string.IsNullOrWhiteSpace(currentText) ? 0 : dt.Rows.Count;
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            if (!string.IsNullOrWhiteSpace(currentText) && Equals(dt.Rows[i][1], currentText))
                            {
                                append = false;
                                selectedrowIndex = i;
                                break;
                            }
                        }

                        if (append && !string.IsNullOrWhiteSpace(currentText))
                            dt.Rows.Add(dr);
                    }

                    // Column 1 is shown and column 0 is the value, the same layout GetLookupValues
                    // expects when it looks up a parent id.
                    cbo.DisplayMember = dt.Columns[1].ColumnName;
                    cbo.ValueMember = dt.Columns[0].ColumnName;
                    cbo.DataSource = dt;
                    cbo.Enabled = true;
					
                    if (!(sender is CustomComboBox))
                        cbo.SelectedIndex = selectedrowIndex;
                    else
                        cbo.Text = currentText;
                }
            }
            catch (IndexOutOfRangeException)
            {
                cbo.DataSource = null;
                cbo.Items.Clear();
                MessageBox.Show("IndexOutOfRangeException", "No data to retrieve", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Focus();
            }
            catch (Exception ex)
            {
                cbo.DataSource = null;
                cbo.Items.Clear();
                MessageBox.Show(ex.Message, "Error retrieving data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Focus();
            }
            finally
            {
                Cursor = Cursors.Default;
                cbo.ResumeLayout();
                // ResetBindings is called here so the combo redraws from whatever data source is
                // now set, including after an error.
                cbo.ResetBindings();

                if (sender is CustomComboBox)
                    cbo.TextChanged += cboLookUp_SelectedIndexChanged;
                else
                    cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Creates the group box and its combos from the XML section named after the sheet with
        /// spaces removed, e.g. "Breaker to Asset" reads /FieldStatus/BreakertoAsset/Field. Fields
        /// are stacked 45 pixels apart, so the first label sits at y 15 with its combo at y 35, the
        /// next at 60 and 80.
        /// </summary>
        private void CreateLookUps()
        {
            // Get the Entity from the sheet and then filter for Fields based on the Entity name
            var entity = Globals.ThisWorkbook.DataManagerController.GetEntityFromSheet(_sheetName);

            try
            {
                Stream xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(_xmlResourceName);
                var xpathDoc = new XPathDocument(xmlStream);
                xmlStream.Close();
                var xpathNav = xpathDoc.CreateNavigator();
                var resolver = new XmlNamespaceManager(xpathNav.NameTable);
                var nodesIteratorFields =
                    xpathNav.Select(string.Format("/FieldStatus/{0}/Field", _sheetName.Replace(" ", string.Empty)));

                // A sheet with no Field nodes gets no group box, and BindData then has nothing to
                // bind.
                if (nodesIteratorFields.Count <= 0) return;
                var grbox = new GroupBox
                {
                    Location = new System.Drawing.Point(3, 20),
                    Name = "grboxLookUp",
                    TabIndex = 0,
                    TabStop = false,
                    Text = "Lookup",
                    AutoSize = true
                };
                // The width comes from Parent, so the control must already be placed in a parent
                // when Load fires; the height of 1 grows through AutoSize as combos are added.
                grbox.Size = new System.Drawing.Size(Parent.Width - grbox.Left - 10, 1);

                grbox.SuspendLayout();

                var top = -10;
                var labelTop = -30;
                while (nodesIteratorFields.MoveNext())
                {
                    // Fields without a LookupName are not lookups and get no control.
                    if (!string.IsNullOrEmpty(nodesIteratorFields.Current.GetAttribute("LookupName", resolver.DefaultNamespace)))
                    {
                        top += 45;
                        labelTop += 45;
                        var controlName = nodesIteratorFields.Current.GetAttribute("Name", resolver.DefaultNamespace);

                        var lbl = new Label
                        {
                            Text = controlName,
                            AutoSize = true,
                            Location = new System.Drawing.Point(8, labelTop),
                            Size = new System.Drawing.Size(59, 13)
                        };

                        CascadeComboBox cbo;
                        // Asset and cabinet name fields use CustomComboBox, whose drop-down
                        // carries a location filter; the switch sets its CustomComboType, and
                        // names not listed keep the enum's default value.
                        if (controlName.Contains("Asset Name") || controlName.Contains("Cabinet Name"))
                        {
                            var CustomType = new CustomComboType();

                            switch (controlName)
                            {
                                case "Asset Name":
                                case "Supplier Asset Name":
                                    CustomType = CustomComboType.PowerProvider;
                                    break;

                                case "Consumer Asset Name":
                                    CustomType = CustomComboType.Power;
                                    break;

                                case "PDU Asset Name":
                                    CustomType = CustomComboType.PowerConsumer;
                                    break;
                            }

                            cbo = new CustomComboBox(Globals.ThisWorkbook.Credentials, ApplicationId.Power, controlName, entity, CustomType)
                            {
                                DropDownStyle = ComboBoxStyle.DropDownList,
                                FormattingEnabled = true,
                                Location =
                                    new System.Drawing.Point(20, top),
                                Name = controlName.Replace(" ", string.Empty),
                                DrawMode = DrawMode.OwnerDrawFixed,
                                SheetName = _sheetName
                            };
                            ((CustomComboBox) cbo).DropDownOpened += ucLookUp_DropDownOpened;
                            ((CustomComboBox) cbo).LocationChanged += cboLookUp_LocationChanged;
                            
                        }
                        else
                        {
                            cbo = new CascadeComboBox
                            {
                                DropDownStyle = ComboBoxStyle.DropDownList,
                                FormattingEnabled = true,
                                Location =
                                    new System.Drawing.Point(20, top),
                                Name = controlName.Replace(" ", string.Empty)
                            };
                        }

                        // Colour lookups are owner drawn by cbo_DrawItem so each item shows its
                        // colour swatch.
                        if (nodesIteratorFields.Current.GetAttribute("Renderer", resolver.DefaultNamespace) == "Colour")
                        {
                            cbo.DrawMode = DrawMode.OwnerDrawFixed;
                            cbo.DrawItem += cbo_DrawItem;
                        }

                        cbo.ListTable = nodesIteratorFields.Current.GetAttribute("LookupName", resolver.DefaultNamespace);
                        cbo.BoundColumn = nodesIteratorFields.Current.GetAttribute("Name", resolver.DefaultNamespace);
                        cbo.Size = new System.Drawing.Size(grbox.Width - cbo.Left - 10, 21);
                        cbo.BringToFront();

                        // CascadeParent names a combo by field name; because Find only searches
                        // controls already added, the parent field must come earlier in the XML,
                        // otherwise indexing the empty result throws and the catch below reports
                        // it.
                        var cascadeParent = nodesIteratorFields.Current.GetAttribute("CascadeParent", resolver.DefaultNamespace)
                            .Replace(" ", string.Empty);
                        if (cascadeParent.Length > 0)
                        {
                            ((CascadeComboBox) grbox.Controls.Find(cascadeParent, true)[0])
                                .SetCascadedComboBox(cbo);
                        }

                        grbox.Controls.Add(lbl);
                        grbox.Controls.Add(cbo);
                    }
                }

                grbox.ResumeLayout(false);
                grbox.PerformLayout();
                Controls.Add(grbox);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error retrieving data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Focus();
            }
        }

        /// <summary>
        /// Custom combos signal opening through DropDownOpened, which is routed to the same refill
        /// logic as ordinary combos.
        /// </summary>
        private void ucLookUp_DropDownOpened(object sender, EventArgs e)
        {
            cbo_DropDown(sender, e);
        }

        /// <summary>
        /// Copies the changed combo's location filter to every other custom combo in the panel.
        /// Each target's LocationChanged handler is detached while its filter is set, so the change
        /// does not bounce back and trigger this handler again.
        /// </summary>
        private void cboLookUp_LocationChanged(object sender, EventArgs e)
        {
            var grboxLookUp = (GroupBox)Controls.Find("grboxLookUp", true)[0];
            foreach (var lookup in grboxLookUp.Controls.OfType<CustomComboBox>())
            {
                if (lookup != sender)
                {
                    lookup.LocationChanged -= cboLookUp_LocationChanged;
                    lookup.LocationFilter = ((CustomComboBox)sender).LocationFilter;
                    lookup.LocationChanged += cboLookUp_LocationChanged;
                }
            }
        }

        /// <summary>
        /// Binds every top-level combo that has no data source to the tracker item's lookup table
        /// named by its ListTable, and rebinds combos that already have one. Cascaded children are
        /// left unbound here because cbo_DropDown fills them from the parent's value.
        /// </summary>
        public void BindData()
        {
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }

            // Without a tracker item or source DataSet there is no row to edit, so all lookups are
            // disabled.
            if (_sti == null || _sti.Source == null)
            {
                DisableLookup();
                return;
            }

            GroupBox grbox;
            if (Controls.Find("grboxLookUp", true).Length > 0)
            {
                grbox = (GroupBox) Controls.Find("grboxLookUp", true)[0];
            }
            else
            {
                return;
            }

            foreach (Control ctrl in grbox.Controls)
            {
                if (ctrl.GetType() == typeof(CascadeComboBox) || ctrl.GetType() == typeof(CustomComboBox))
                {
                    var cbo = (CascadeComboBox) ctrl;
                    cbo.DropDownHeight = 200;
                    if (cbo.DataSource == null && cbo.ParentComboBox == null)
                    {
                        if (_sti.LookUpDataSource != null && _sti.LookUpDataSource.Tables.Contains(cbo.ListTable))
                        {
                            // A separate BindingContext keeps combos that share the same lookup
                            // table from sharing one current position, so choosing in one does not
                            // move the others.
                            cbo.BindingContext = new BindingContext();
                            if (ctrl is CustomComboBox)
                                cbo.TextChanged -= cboLookUp_SelectedIndexChanged;
                            else
                                cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                            var dt = _sti.LookUpDataSource.Tables[cbo.ListTable];
                            // The second column is displayed when the table has one, otherwise the
                            // single column serves as both display and value.
                            string displayMemberName = _sti.LookUpDataSource.Tables[cbo.ListTable].Columns.Count > 1
                                ? _sti.LookUpDataSource.Tables[cbo.ListTable].Columns[1].ColumnName
                                : _sti.LookUpDataSource.Tables[cbo.ListTable].Columns[0].ColumnName;
                            SortDataSource(dt, displayMemberName);
                            cbo.DataSource = dt;
                            cbo.DisplayMember = displayMemberName;
                            cbo.ValueMember = _sti.LookUpDataSource.Tables[cbo.ListTable].Columns[0].ColumnName;

                            cbo.Enabled = true;
                            if (ctrl is CustomComboBox)
                                cbo.TextChanged += cboLookUp_SelectedIndexChanged;
                            else
                                cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
                        }
                    }
                    else if (cbo.DataSource != null)
                    {
                        if (ctrl is CustomComboBox)
                            cbo.TextChanged -= cboLookUp_SelectedIndexChanged;
                        else
                            cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                        // A missing table name gives null, in which case sorting is skipped and
                        // the data source is cleared.
                        var dt = _sti.LookUpDataSource.Tables[cbo.ListTable];
                        if (dt != null)
                        {
                            SortDataSource(dt, cbo.DisplayMember);
                        }

                        cbo.DataSource = dt;
                        if (ctrl is CustomComboBox)
                            cbo.TextChanged += cboLookUp_SelectedIndexChanged;
                        else
                            cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
                    }

                    // A child whose parent is empty stays disabled until the parent gets a value.
                    if (cbo.ParentComboBox != null &&
                        cbo.ParentComboBox.Text.Length == 0)
                    {
                        cbo.Enabled = false;
                    }

                }

                // This runs once for each control in the group box, so texts are re-synced from
                // the active row after every one is processed.
                SetLookUpText(_sti);
            }
        }

        /// <summary>
        /// Paints items of colour lookups. Text in the form 0x followed by six hex digits gets a
        /// swatch behind it: "0xFF8000" fills with red 255, green 128, blue 0 at full opacity; any
        /// other text is drawn over the plain background.
        /// </summary>
        private static void cbo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // If the index is -1, exit because there is nothing to do.
            if (e.Index == -1) return;

            ComboBox cboFill = (ComboBox) sender;

            object itemText = (cboFill.Items[e.Index] as DataRowView)[cboFill.DisplayMember];

            if (itemText == null)
            {
                return;
            }

            e.DrawBackground();

            string text = itemText.ToString();
            if (text.StartsWith("0x") && text.Length == 8)
            {
                // testing for 0x at start of Colour String followed by 6 hex characters
                Color col =
                    Color.FromArgb(255, int.Parse(text.Substring(2, 2), NumberStyles.HexNumber),
                        int.Parse(text.Substring(4, 2), NumberStyles.HexNumber),
                        int.Parse(text.Substring(6, 2), NumberStyles.HexNumber));
                using (SolidBrush fillBrush = new SolidBrush(col))
                {
                    e.Graphics.FillRectangle(fillBrush, e.Bounds);
                }
            }

            using (SolidBrush textBrush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(text, cboFill.Font, textBrush, e.Bounds.X, e.Bounds.Y);
            }
        }

        /// <summary>
        /// Only string columns are sorted; the sort is set on DefaultView, which is what a combo
        /// bound to the DataTable displays, so the table's own row order is unchanged.
        /// </summary>
        private static void SortDataSource(DataTable dt, string columnName)
        {
            if (dt.Columns[columnName].DataType == typeof(string))
            {
                dt.DefaultView.Sort = columnName;
            }
        }

        /// <summary>
        /// Shows the active row's values in every combo, detaching each selection handler around
        /// the update so displaying a value does not write it back into the row.
        /// </summary>
        public void SetLookUpText(SheetTrackerItem sti)
        {
            if (sti == null)
            {
                return;
            }

            if (sti.Source == null)
            {
                return;
            }

            foreach (CascadeComboBox cbo in Controls["grboxLookUp"].Controls.Cast<Control>().Where(cbo => cbo.GetType() == typeof(CascadeComboBox) ||
                            cbo.GetType() == typeof(CustomComboBox)))
            {
                if (cbo is CustomComboBox)
                    cbo.TextChanged -= cboLookUp_SelectedIndexChanged;
                else
                    cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;

                UpdateCascadedComboBoxText(sti, cbo);

                if (cbo is CustomComboBox)
                    cbo.TextChanged += cboLookUp_SelectedIndexChanged;
                else
                    cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Blank values are stored as DBNull rather than empty strings, and read-only columns are
        /// unlocked for the write and locked again afterwards so the column keeps its read-only
        /// flag; Value must not be null because ToString is called on it.
        /// </summary>
        private static void WriteDatarowValue(DataRow dr, string ColumnName, object Value)
        {
            if (ColumnName.Equals("Auto Connect To Network Asset Subtype"))
            {
                return;
            }

            if (dr.Table.Columns[ColumnName].ReadOnly)
            {
                dr.Table.Columns[ColumnName].ReadOnly = false;
                if (Value.ToString().Length == 0)
                {
                    dr[ColumnName] = DBNull.Value;
                }
                else
                {
                    dr[ColumnName] = Value;
                }

                dr.Table.Columns[ColumnName].ReadOnly = true;
            }
            else
            {
                if (Value.ToString().Length == 0)
                {
                    dr[ColumnName] = DBNull.Value;
                }
                else
                {
                    dr[ColumnName] = Value;
                }
            }
        }

        /// <summary>
        /// Chooses between three cases by the offset of the active row below the header. With the
        /// header on row 5 and three source rows, rows 6 to 8 show stored values, row 9 is the
        /// insert row when the table is active, and any other row clears and disables the combo.
        /// </summary>
        private void UpdateCascadedComboBoxText(SheetTrackerItem sti, CascadeComboBox cbo)
        {
            if (cbo.Name.Equals("AutoConnectToNetworkAssetSubtype"))
            {
                return;
            }
            // Only update combobox if ActiveRow - HeaderRow is less than or equal Source Rows Count and not Insert Row
            if (Globals.ThisWorkbook.DataManagerController.ActiveRow -
                sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row <= 
                sti.Source.Tables[0].Rows.Count &&
                Globals.ThisWorkbook.DataManagerController.ActiveRow -
                sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row > 0)
            {
                var rowIndex = Globals.ThisWorkbook.DataManagerController.ActiveRow -
                               sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row - 1;

                // Top-level combos take the stored text directly; an index past the current rows
                // leaves them empty.
                if (cbo.ParentComboBox == null)
                {
                    try
                    {
                        DataRow[] returnedRows =
                            sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);

                        cbo.Text = returnedRows[rowIndex][cbo.BoundColumn].ToString().Trim();
                        cbo.Enabled = true;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        if (cbo is CustomComboBox)
                            cbo.Text = string.Empty;
                        else
                            cbo.SelectedIndex = -1;
                    }
                }
                else
                {
                    // A child gets a single item holding its stored value so the text can be shown
                    // without querying the data manager; the full list is loaded when it is
                    // opened. The length check is needed because deleted rows make the CurrentRows
                    // array shorter than Rows.Count.
                    if (!(cbo is CustomComboBox))
                        cbo.DropDown -= cbo_DropDown;
                    cbo.DataSource = null;
                    cbo.Items.Clear();
                    DataRow[] currentRows = sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                    object item = rowIndex < currentRows.Length ? currentRows[rowIndex][cbo.BoundColumn] : string.Empty;
                    cbo.Items.Add(item.ToString().Trim());
                    cbo.Text = item.ToString().Trim();
                    cbo.Enabled = !string.IsNullOrEmpty(cbo.ParentComboBox.Text.Trim());
                    if (!(cbo is CustomComboBox))
                        cbo.DropDown += cbo_DropDown;
                }
            }
            else if (Globals.ThisWorkbook.DataManagerController.ActiveRow -
                sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row == sti.Source.Tables[0].Rows.Count + 1 && sti.BindingWorksheet.ListObjects[1].Active)
            {
                // On the insert row, children start empty and disabled while top-level combos are
                // cleared but usable, so a new row is filled from the top of the cascade.
                if (cbo.ParentComboBox != null)
                {
                    if (cbo is CustomComboBox)
                        cbo.Text = string.Empty;
                    else
                        cbo.SelectedIndex = -1;
                    cbo.Items.Clear();
                    cbo.Enabled = false;
                }
                else
                {
                    if (cbo is CustomComboBox)
                        cbo.Text = string.Empty;
                    else
                        cbo.SelectedIndex = -1;
                    cbo.Enabled = true;
                }
            }
            else
            {
                if (cbo.ParentComboBox != null)
                {
                    if (cbo is CustomComboBox)
                        cbo.Text = string.Empty;
                    else
                        cbo.SelectedIndex = -1;
                    cbo.DataSource = null;
                    cbo.Items.Clear();
                }
                else
                {
                    if (cbo is CustomComboBox)
                        cbo.Text = string.Empty;
                    else
                        cbo.SelectedIndex = -1;
                }
                cbo.Enabled = false;
            }
        }

        /// <summary>
        /// Turns lookups back on: a child only when its parent has text, a top-level combo always,
        /// except on the breaker sheet for the row just below a table without an insert row.
        /// Example: header on row 5 and a 4-row range (header plus three) give 5 + 4 = 9, so row 9
        /// stays disabled.
        /// </summary>
        public void EnableLookUp()
        {
            if (Controls["grboxLookup"] == null) return;
            // Enable of Update Row only
            foreach (Control cbo in Controls["grboxLookup"].Controls)
            {
                if (cbo.GetType() != typeof(CascadeComboBox) && cbo.GetType() != typeof(CustomComboBox)) continue;
                var cmbo = (CascadeComboBox) cbo;
                if (cmbo.ParentComboBox != null)
                {
                    if (!string.IsNullOrEmpty(cmbo.ParentComboBox.Text))
                        cbo.Enabled = true;
                }
                else
                {
                    // This is to stop CBO being enabled when row is address space is added
                    var ws = (Worksheet) Globals.ThisWorkbook.ActiveSheet;
                    if (ws.Name == Globals.PDUBreaker.Name)
                    {
                        var lo = Globals.PDUBreaker.ListObjects[1];
                        if (lo.InsertRowRange == null)
                        {
                            if (lo.HeaderRowRange.Row + lo.Range.Rows.Count ==
                                Globals.ThisWorkbook.DataManagerController.ActiveRow)
                            {
                                // Insert row so do nothing
                                continue;
                            }
                        }
                    }
                    cbo.Enabled = true;
                }
            }

            // The Breaker to Asset supplier rule is applied again after the general enabling so it
            // overrides it.
            var grboxLookUp = (GroupBox) Controls.Find("grboxLookUp", true)[0];
            if (((Worksheet) Globals.ThisWorkbook.ActiveSheet).Name == "Breaker to Asset")
            {
                foreach (var supplierAssetType in grboxLookUp.Controls.OfType<CascadeComboBox>())
                {
                    if (supplierAssetType.Name != "SupplierAssetType") continue;
                    foreach (var control in grboxLookUp.Controls.OfType<CascadeComboBox>())
                    {
                        if (control.Name == "SupplierBreakerPosition" || control.Name == "SupplierBreakerPanel")
                        {
                            control.Enabled = !string.IsNullOrEmpty(supplierAssetType.Text.Trim());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disables every lookup combo; labels and the group box itself stay as they are.
        /// </summary>
        public void DisableLookup()
        {
            var grboxLookUp = Controls["grboxLookup"];
            if (grboxLookUp == null) return;
            foreach (Control cbo in grboxLookUp.Controls.Cast<Control>().Where(c =>
                c.GetType() == typeof(CascadeComboBox) || c.GetType() == typeof(CustomComboBox)))
            {
                cbo.Enabled = false;
            }
        }

        public void PlaceControl(int left, int top, int width)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
        }

        /// <summary>
        /// Finds the data manager method for a cascaded combo and calls it by reflection with
        /// arguments built from the parent and sibling combos. The WebMethod comes from the Field
        /// whose space-stripped Name equals the combo name; if several match, the last one wins.
        /// </summary>
        private static DataTable GetLookupValues(SheetTrackerItem sti, CascadeComboBox cbo)
        {
            string webMethod = string.Empty;
            Stream xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(_xmlResourceName);
            var xpathDoc = new XPathDocument(xmlStream);
            xmlStream.Close();
            var xpathNav = xpathDoc.CreateNavigator();
            var resolver = new XmlNamespaceManager(xpathNav.NameTable);
            // Get the Webmethod from the xml Resource 
            var xpath = string.Format("/FieldStatus/{0}/Field", sti.SheetName.Replace(" ", string.Empty));
            var nodesIteratorFields = xpathNav.Select(xpath);

            if (nodesIteratorFields.Count > 0)
            {
                while (nodesIteratorFields.MoveNext())
                {
                    var name = nodesIteratorFields.Current.GetAttribute("Name", resolver.DefaultNamespace);
                    if (!string.IsNullOrEmpty(name) && name.Replace(" ", string.Empty) == cbo.Name)
                    {
                        webMethod = nodesIteratorFields.Current.GetAttribute("WebMethod", resolver.DefaultNamespace);
                    }
                }
            }

            // Check WebMethod to find first parameter type to call correct method
            ParameterInfo[] methodParameters = Globals.ThisWorkbook.DataManagerController.GetType()
                .GetMethod(webMethod)
                .GetParameters();

            object[] args;

            // When the method's first parameter is an int, the parent's selected id is passed;
            // otherwise the parent's text is passed.
            if (methodParameters[0].Position == 0 && methodParameters[0].ParameterType.UnderlyingSystemType == typeof(int))
            {
                // First parameter is the id of the parent lookup's selected item
                var id = 0;
                var idValue = cbo.ParentComboBox.SelectedValue;
                
                // If the parent has no usable SelectedValue, the id is found by matching the
                // parent's text against column 1 of the parent's list and parsing column 0. A
                // top-level parent uses its own data source; a cascaded parent rebuilds its list
                // through a recursive call, walking up the chain. With no match the id stays 0.
                if (idValue == null || idValue == DBNull.Value || string.IsNullOrWhiteSpace(idValue.ToString()))
                {
                    var parentCbo = (CascadeComboBox) cbo.ParentComboBox;
                    DataTable lookupValues = parentCbo.ParentComboBox == null
                        ? parentCbo.DataSource as DataTable
                        : GetLookupValues(sti, parentCbo);
                    if (lookupValues != null)
                    {
                        for (int i = 0; i < lookupValues.Rows.Count; i++)
                        {
                            if (lookupValues.Rows[i][1].ToString() == cbo.ParentComboBox.Text)
                            {
                                id = int.Parse(lookupValues.Rows[i][0].ToString());
                            }
                        }
                    }
                }
                else
                {
                    id = int.Parse(idValue.ToString());
                }

                args = new object[] { id };           
            }
            else
            {
                // First parameter is the text of the parent lookup
                args = new object[] { cbo.ParentComboBox.Text };
            }

            // Argument 1 is always the tracker item's FilterLocation; each later parameter is
            // filled from the sibling combo whose field has a LookupName equal to that parameter
            // name, compared case-insensitively by control name, and stays null when none is
            // found.
            if (methodParameters.Length > 1)
            {
                var newargs = new object[methodParameters.Length];
                newargs[0] = args[0];
                newargs[1] = sti.FilterLocation;

                for (int i = 2; i < methodParameters.Length; i++)
                {
                    string tempName;
                    var xp = string.Format("{0}[@LookupName='{1}']", xpath, methodParameters[i].Name);
                    var node = xpathNav.SelectSingleNode(xp);
                    if (node != null)
                    {
                        tempName = node.GetAttribute("Name", resolver.DefaultNamespace);
                        var ctrl = cbo.Parent.Controls.Cast<Control>().FirstOrDefault(x =>
                            !string.IsNullOrEmpty(tempName) &&
                                string.Compare(x.Name, tempName.Replace(" ", string.Empty), true) == 0);
                        if (ctrl != null)
                        {
                            newargs[i] = ctrl is ComboBox ? ctrl.Text : string.Empty;
                        }
                    }
                }
                args = newargs;
            }

            // Paging parameters are overridden by name: rowcount asks for one more row than
            // UserSettings.DefaultLookUpSize and skipcount always starts at 0.
            for (int i = 0; i < methodParameters.Count(); i++)
            {
                if (methodParameters[i].Name.ToLower().Equals("rowcount"))
                {
                    args[i] = UserSettings.DefaultLookUpSize + 1;
                }
                else if (methodParameters[i].Name.ToLower().Equals("skipcount"))
                {
                    args[i] = 0;
                }
            }

            // Custom combos replace the location argument with their own filter, defaulting to
            // "World", and pass the id and third argument to their drop-down control according to
            // its CustomComboType; the cast of args[0] to int relies on the first parameter being
            // the int id.
            if (cbo is CustomComboBox)
            {
                var cuDropDown = (ucLocationFilterDropDown)((CustomComboBox) cbo).DropDownControl;
                args[1] = ((CustomComboBox) cbo).LocationFilter ?? "World";
                if (cuDropDown.CustomType == CustomComboType.PowerProvider)
                {
                    cuDropDown.SetPowerProviderParameters((int) args[0], args[2] != null ? args[2].ToString() : null);
                }
                else if (cuDropDown.CustomType == CustomComboType.Power || cuDropDown.CustomType == CustomComboType.PowerConsumer)
                {
                    cuDropDown.SetPowerConsumerParameters((int) args[0], args[2] != null ? args[2].ToString() : null);
                }

                if (cbo.ParentComboBox != null)
                {
                    cuDropDown.ClearFilters();
                }
            }

            // Call the Method
            return Globals.ThisWorkbook.DataManagerController.GetType()
                .InvokeMember(webMethod, BindingFlags.InvokeMethod, null,
                    Globals.ThisWorkbook.DataManagerController, args) as DataTable
                ;
        }

        /// <summary>
        /// Re-activates the active cell and marks it dirty so Excel recalculates it.
        /// </summary>
        public void RefreshApplication()
        {
            var ac = ((Worksheet) Globals.ThisWorkbook.ActiveSheet).Application.ActiveCell;
            ac.Activate();
            ac.Dirty();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wiring Load here is what starts CreateLookUps and BindData once the control is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucLookUp";
            this.Size = new System.Drawing.Size(250, 17);
            this.Load += new EventHandler(this.ucLookUp_Load);
            this.ResumeLayout(false);
        }
    }
}
