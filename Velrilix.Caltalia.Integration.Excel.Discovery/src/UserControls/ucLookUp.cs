/*
 * Builds and drives lookup combo boxes for a sheet. Embedded FieldStatus XML lists the sheet's
 * fields, and each field with a LookupName becomes a labelled CascadeComboBox inside a
 * "grboxLookUp" group. Top-level boxes bind to tables in the tracker item's LookUpDataSource.
 * Child boxes fill on drop-down by calling, through reflection, the data-manager method named in
 * the field's WebMethod attribute, with the parent's id or text. Picking a value writes it into
 * the data row for the worksheet's active row, clears the child's column and enables the child.
 * Load runs CreateLookUps before BindData, since binding needs the group; SetLookUpText then shows
 * the active row's values.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;
using Velrilix.Caltalia.Integration.Excel.Discovery;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;

// ReSharper disable once CheckNamespace
namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    public partial class ucLookUp : UserControl
    {
        #region fields
        /// <summary>
        /// Sheet name used to find the tracker item and, with spaces removed, as the element under
        /// /FieldStatus; null when the other constructors are used.
        /// </summary>
        private readonly string _sheetName;
        /// <summary>
        /// Tracker item whose Source holds the sheet rows and whose LookUpDataSource holds the
        /// lookup tables; BindData resolves it again if it is still null.
        /// </summary>
        private SheetTrackerItem _sti;
        /// <summary>
        /// Manifest resource name of the field configuration; CreateLookUps uses the same name
        /// written out as a literal.
        /// </summary>
        internal const string _xmlResourceName = "Velrilix.Caltalia.Integration.Excel.Discovery.Config.FieldStatus.xml";
        #endregion

        #region ctor
        public ucLookUp()
        {
            InitializeComponent();
        }

        public ucLookUp(string SheetName)
        {
            InitializeComponent();
            _sheetName = SheetName;
            // May be null if the sheet has not been loaded yet; BindData retries the lookup.
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(SheetName);
        }

        public ucLookUp(SheetTrackerItem sti)
        {
            InitializeComponent();
            _sti = sti;
        }
        #endregion

        #region private methods
        #region event handlers
        private void ucLookUp_Load(object sender, EventArgs e)
        {
            // The group must exist before BindData, which returns early when it cannot find
            // "grboxLookUp".
            CreateLookUps();
            BindData();
        }

        private void cboLookUp_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Works against whichever sheet is active, not against _sheetName.
            Worksheet ws = (Worksheet)Globals.ThisWorkbook.ActiveSheet;

            // Exits unless the sheet's first table is active and ActiveRow is at most one past the
            // table range's row count.
            if (!ws.ListObjects[1].Active || Globals.ThisWorkbook.DataManagerController.ActiveRow > ws.ListObjects[1].Range.Rows.Count + 1) return;

            DataSet ds = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(ws.Name).Source;

            DataRow dr;
            try
            {
                // Selecting CurrentRows skips deleted rows, so the index lines up with the rows
                // visible on the worksheet rather than with the raw Rows collection.
                DataRow[] rows = ds.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                // Zero-based data index: with the header at row 2 and ActiveRow 5, the index is 5
                // - 2 - 1 = 2, the third data row.
                var row = Globals.ThisWorkbook.DataManagerController.ActiveRow - ws.ListObjects[1].HeaderRowRange.Row-1;
                dr = rows[row];
            }
            catch (IndexOutOfRangeException)
            {
                // An active row past the last data row throws above, so a new row is appended here
                // to take the value.
                dr = ds.Tables[0].NewRow();
                ds.Tables[0].Rows.Add(dr);
            }

            CascadeComboBox cbo = (CascadeComboBox)sender;
            // Writes the display text, not the value member, into the field's bound column.
            WriteDatarowValue(dr, cbo.BoundColumn, cbo.Text);

            if (cbo.CascadedComboBox == null) return;
            // The child is detached from its drop-down handler while it is reset and reattached
            // below, so it ends with exactly one subscription.
            cbo.CascadedComboBox.DropDown -= cbo_DropDown;
            cbo.CascadedComboBox.DataSource = null;

            // The child's column is cleared (stored as DBNull) because its old value belonged to
            // the previous parent selection.
            WriteDatarowValue(dr, ((CascadeComboBox)cbo.CascadedComboBox).BoundColumn, string.Empty);

            // The child stays disabled until the parent has non-blank text.
            cbo.CascadedComboBox.Enabled = cbo.Text.Trim() != string.Empty;
            cbo.CascadedComboBox.DropDown += cbo_DropDown;
        }

        private void cbo_DropDown(object sender, EventArgs e)
        {
            Worksheet wks = (Worksheet)Globals.ThisWorkbook.ActiveSheet;

            // Tracker item of the active sheet; it supplies FilterLocation when the web method
            // takes more than one parameter.
            SheetTrackerItem sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(wks.Name);

            CascadeComboBox cbo = (CascadeComboBox)sender;
            cbo.SuspendLayout();
            var text= cbo.Text;

            // Top-level boxes are bound in BindData, so only cascaded children reload their lists
            // on drop-down.
            if (cbo.ParentComboBox == null)
            {
                cbo.ResumeLayout();
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Detached so that rebinding the list does not write to the row; the finally block
                // reattaches it on every exit, including the returns below.
                cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;

                //passing sti is needed only in case of a call to GetLookupValues from cbo_dropdown whereby the xml the call parameter has a filterlocation clause

                DataTable dt = GetLookupValues(sti, cbo);
                if (dt == null)
                {
                    cbo.DataSource = null;
                    cbo.Items.Clear();
                    return;
                }

                // A blank first row gives an empty choice at the top of the list.
                dt.Rows.InsertAt(dt.NewRow(), 0);

                // The current text goes in as a last row with an empty value, so it is still in
                // the list and can be reselected after rebinding.
                var dr = dt.NewRow();
                dr[0] = string.Empty;
                dr[1] = text;
                dt.Rows.Add(dr);

                cbo.DataSource = dt;
                // Column 1 is displayed and column 0 is the value; GetLookupValues relies on the
                // same id/text layout when it resolves a parent id.
                cbo.DisplayMember = dt.Columns[1].ColumnName;
                cbo.ValueMember = dt.Columns[0].ColumnName;
                cbo.Enabled = true;
                cbo.SelectedText = text;

                return;
            }
            catch (IndexOutOfRangeException)
            {
                cbo.DataSource = null;
                cbo.Items.Clear();

                MessageBox.Show("IndexOutOfRangeException", "No data to retrieve", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Focus();
                return;
            }
            catch (Exception ex)
            {
                cbo.DataSource = null;
                cbo.Items.Clear();

                MessageBox.Show(ex.Message, "Error retrieving data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Focus();
                return;
            }
            finally
            {
                Cursor = Cursors.Default;

                cbo.ResumeLayout();

                cbo.ResetBindings();
                cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
            }
        }
        #endregion

        private void CreateLookUps()
        {
            try
            {
                // Any exception in this method, such as a missing resource or an unknown cascade
                // parent, is shown in a message box and leaves the control without a lookup group.
                Stream xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Velrilix.Caltalia.Integration.Excel.Discovery.Config.FieldStatus.xml");
                XPathDocument xmlDoc = new XPathDocument(xmlStream);
                xmlStream.Close();

                XPathNavigator navigator = xmlDoc.CreateNavigator();
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(navigator.NameTable);

                // The element is the sheet name without spaces; for example, "Associated Assets"
                // selects /FieldStatus/AssociatedAssets/Field.
                XPathNodeIterator xPathNodeIterator = navigator.Select(string.Format("/FieldStatus/{0}/Field", _sheetName.Replace(" ", string.Empty)));
                // With no configured fields no group is added, so BindData later returns without
                // binding.
                if (xPathNodeIterator.Count <= 0) return;

                GroupBox groupBox = new GroupBox
                {
                    Location = new Point(0, 0),
                    Name = "grboxLookUp",
                };
                // Fills the parent's width less 10 pixels; the height of 1 grows through AutoSize
                // as combos are added. This needs Parent to be set, which holds once the control
                // has been added to a pane.
                groupBox.Size = new Size(Parent.Width - groupBox.Left - 10, 1);
                groupBox.TabIndex = 0;
                groupBox.TabStop = false;
                groupBox.Text = "Lookup";
                groupBox.AutoSize = true;
                groupBox.SuspendLayout();

                // Starting negative means the first +45 step puts the first label at 15 and its
                // combo at 35; each later field sits 45 pixels lower.
                int comboboxYPos = -10;
                int labelYPos = -30;

                while (xPathNodeIterator.MoveNext())
                {
                    // Fields without a LookupName get no combo and take no vertical space.
                    if (!string.IsNullOrEmpty(xPathNodeIterator.Current.GetAttribute("LookupName", nsmgr.DefaultNamespace)))
                    {
                        comboboxYPos = comboboxYPos + 45;
                        labelYPos = labelYPos + 45;

                        Label lbl = new Label
                        {
                            Text = xPathNodeIterator.Current.GetAttribute("Name", nsmgr.DefaultNamespace),
                            AutoSize = true,
                            Location = new Point(8, labelYPos),
                            Size = new Size(59, 13)
                        };

                        CascadeComboBox cboLookup = new CascadeComboBox
                        {
                            DropDownStyle = ComboBoxStyle.DropDownList,
                            FormattingEnabled = true,
                            Location = new Point(20, comboboxYPos),
                            Name = xPathNodeIterator.Current.GetAttribute("Name", nsmgr.DefaultNamespace).Replace(" ", string.Empty),
                            ListTable = xPathNodeIterator.Current.GetAttribute("LookupName", nsmgr.DefaultNamespace),
                            BoundColumn = xPathNodeIterator.Current.GetAttribute("Name", nsmgr.DefaultNamespace)
                        };
                        cboLookup.Size = new Size(groupBox.Width - cboLookup.Left - 10, 21);
                        cboLookup.BringToFront();

                        // A cascade parent must come earlier in the XML, since Find only sees
                        // combos already added to the group.
                        var cascadeParent = xPathNodeIterator.Current.GetAttribute("CascadeParent", nsmgr.DefaultNamespace).Replace(" ", string.Empty);
                        if (cascadeParent.Length > 0)
                        {
                            ((CascadeComboBox)groupBox.Controls.Find(cascadeParent, true)[0]).SetCascadedComboBox(cboLookup);
                        }

                        groupBox.Controls.Add(lbl);
                        groupBox.Controls.Add(cboLookup);
                    }
                }

                groupBox.ResumeLayout(false);
                groupBox.PerformLayout();
                Controls.Add(groupBox);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error retrieving data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Focus();
            }
        }

        public void BindData()
        {
            // Public so panes can rebind after reloading data, as ucExclusions does after a
            // reload.
            if (_sti == null) _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            // Without source data every combo is disabled.
            if (_sti == null || _sti.Source == null)
            {
                DisableLookup();
                return;
            }

            GroupBox lookUpGroup;

            if (Controls.Find("grboxLookUp", true).Length > 0)
            {
                lookUpGroup = (GroupBox)Controls.Find("grboxLookUp", true)[0];
            }
            else
            {
                // No group was created, so there is nothing to bind.
                return;
            }

            foreach (Control ctrl in lookUpGroup.Controls)
            {
                if (ctrl.GetType() != typeof(CascadeComboBox)) continue;

                var cbo = (CascadeComboBox)ctrl;

                // Caps the drop-down list at 200 pixels.
                cbo.DropDownHeight = 200;
                // First-time binding covers only unbound top-level combos whose ListTable exists
                // in LookUpDataSource; cascaded children are filled on drop-down.
                if (cbo.DataSource == null && cbo.ParentComboBox == null && _sti.LookUpDataSource != null && _sti.LookUpDataSource.Tables.Contains(cbo.ListTable))
                {
                    // A separate BindingContext for each combo stops combos bound to the same
                    // table from sharing a current position and changing together.
                    cbo.BindingContext = new BindingContext();
                    cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;

                    DataTable dt = _sti.LookUpDataSource.Tables[cbo.ListTable];
                    // Shows column 1 when the table has more than one column, otherwise column 0;
                    // column 0 is always the value. A two-column id/name table therefore shows the
                    // names.
                    var displayMember = _sti.LookUpDataSource.Tables[cbo.ListTable].Columns.Count > 1 ? _sti.LookUpDataSource.Tables[cbo.ListTable].Columns[1].ColumnName : _sti.LookUpDataSource.Tables[cbo.ListTable].Columns[0].ColumnName;

                    // Sorts through DefaultView, which is the view a combo binds to when it is
                    // given a DataTable.
                    SortDataSource(dt, displayMember);

                    cbo.DataSource = dt;
                    cbo.DisplayMember = displayMember;
                    cbo.ValueMember = _sti.LookUpDataSource.Tables[cbo.ListTable].Columns[0].ColumnName;
                    cbo.Enabled = true;
                    cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
                }
                else if (cbo.DataSource != null)
                {
                    cbo.SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;
                    // An already bound combo is rebound to the table now held under its ListTable
                    // and re-sorted by its existing display member.
                    DataTable dt = _sti.LookUpDataSource.Tables[cbo.ListTable];

                    SortDataSource(dt, cbo.DisplayMember);

                    cbo.DataSource = dt;
                    cbo.SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
                }
                // A child whose parent shows no text is disabled whichever branch ran above.
                if (((CascadeComboBox)ctrl).ParentComboBox != null && ((CascadeComboBox)ctrl).ParentComboBox.Text.Length == 0)
                {
                    ctrl.Enabled = false;
                }
            }

            // Shows the active row's values once the lists are bound.
            SetLookUpText(_sti);
        }

        private static void SortDataSource(DataTable dt, string columnName)
        {
            // Only string columns are sorted; other types keep the table's order.
            if (dt.Columns[columnName].DataType == typeof(string))
                dt.DefaultView.Sort = columnName;
        }

        public void SetLookUpText(SheetTrackerItem sti)
        {
            // Returns without change when there is no tracker item or no source data.
            if (sti == null) return;

            if (sti.Source == null) return;

            foreach (Control ctrl in Controls["grboxLookUp"].Controls.Cast<Control>().Where(cbo => cbo.GetType() == typeof(CascadeComboBox) || cbo.GetType() == typeof(CustomComboBox)))
            {
                // The handlers are removed around the update, so text loaded from the sheet does
                // not write back into the row.
                if (ctrl is CustomComboBox)
                    ((CustomComboBox)ctrl).TextChanged -= cboLookUp_SelectedIndexChanged;
                else
                    ((CascadeComboBox)ctrl).SelectedIndexChanged -= cboLookUp_SelectedIndexChanged;

                UpdateCascadedComboBoxText(sti, (CascadeComboBox)ctrl);

                if (ctrl is CustomComboBox)
                    ((CustomComboBox)ctrl).TextChanged += cboLookUp_SelectedIndexChanged;
                else
                    ((CascadeComboBox)ctrl).SelectedIndexChanged += cboLookUp_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Empty values are stored as DBNull. A read-only column is unlocked for the write and
        /// locked again, so lookups can set columns marked read-only. Value must be non-null
        /// because ToString is called on it.
        /// </summary>
        private static void WriteDatarowValue(DataRow dr, String ColumnName, Object Value)
        {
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
                return;
            }

            if (Value.ToString().Length == 0)
            {
                dr[ColumnName] = DBNull.Value;
            }
            else
            {
                dr[ColumnName] = Value;
            }
        }

        private void UpdateCascadedComboBoxText(SheetTrackerItem sti, CascadeComboBox cbo)
        {
            // The offset of ActiveRow from the header row selects the case. From 1 to the row
            // count it is a data row; row count + 1 is the row just below the data while the table
            // is active; anything else is outside the table. For example, with the header at row 3
            // and 5 rows, rows 4 to 8 are data and row 9 is the next row.
            if (Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row <= sti.Source.Tables[0].Rows.Count && Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row > 0)
            {
                // For example, with the header at row 3 and ActiveRow 6, the index is 6 - 3 - 1 =
                // 2.
                var activeRow = Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row - 1;

                if (cbo.ParentComboBox == null)
                {

                    try
                    {
                        // Uses current rows only, the same indexing cboLookUp_SelectedIndexChanged
                        // uses.
                        DataRow[] rows = sti.Source.Tables[0].Select(null, null, DataViewRowState.CurrentRows);
                        cbo.Text = rows[activeRow][cbo.BoundColumn].ToString().Trim();
                        cbo.Enabled = true;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // If the row is not there, the combo is blanked instead.
                        if (cbo is CustomComboBox)
                            cbo.Text = string.Empty;
                        else
                            cbo.SelectedIndex = -1;
                    }
                }
                else
                {
                    // A child gets one item holding the row's stored value, so it shows that text
                    // without loading its list; the full list loads on drop-down.
                    cbo.DropDown -= cbo_DropDown;
                    cbo.DataSource = null;
                    cbo.Items.Clear();

                    cbo.Items.Add(sti.Source.Tables[0].Rows[activeRow][cbo.BoundColumn].ToString().Trim());
                    cbo.Text = sti.Source.Tables[0].Rows[activeRow][cbo.BoundColumn].ToString().Trim();
                    cbo.Enabled = cbo.ParentComboBox.Text.Trim() != string.Empty;
                    cbo.DropDown += cbo_DropDown;
                }
            }
            else if (Globals.ThisWorkbook.DataManagerController.ActiveRow - sti.BindingWorksheet.ListObjects[1].HeaderRowRange.Row == sti.Source.Tables[0].Rows.Count + 1 && sti.BindingWorksheet.ListObjects[1].Active)
            {
                // On the row just below the table, children are emptied and disabled, while
                // top-level combos are cleared but stay enabled so a new row can start from them.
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
                // Outside the table every combo is cleared and disabled.
                if (cbo.ParentComboBox != null)
                {
                    if (cbo is CustomComboBox)
                        cbo.Text = string.Empty;
                    else
                        cbo.SelectedIndex = -1;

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
        #endregion

        #region public methods
        /// <summary>
        /// Enables top-level combos, and children only when their parent has text.
        /// </summary>
        public void EnableLookUp()
        {
            if (Controls["grboxLookup"] == null) return;
            foreach (Control ctrl in Controls["grboxLookup"].Controls.Cast<Control>().Where(c => c.GetType() == typeof(CascadeComboBox) || c.GetType() == typeof(CustomComboBox)))
            {
                if (((CascadeComboBox)ctrl).ParentComboBox != null)
                {
                    if (((CascadeComboBox)ctrl).ParentComboBox.Text != string.Empty)
                    {
                        ctrl.Enabled = true;
                    }
                }
                else
                {
                    ctrl.Enabled = true;
                }
            }
        }

        public void DisableLookup()
        {
            if (Controls["grboxLookup"] == null) return;

            foreach (Control ctrl in Controls["grboxLookup"].Controls.Cast<Control>().Where(c => c.GetType() == typeof(CascadeComboBox) || c.GetType() == typeof(CustomComboBox)))
            {
                ctrl.Enabled = false;
            }
        }

        /// <summary>
        /// Sets position and width only; the height keeps its designer value.
        /// </summary>
        public void PlaceControl(Int32 left, Int32 top, Int32 width)
        {
            Left = left;
            Top = top;
            Width = width;
        }
        #endregion

        /// <summary>
        /// Reads the WebMethod of the field whose name without spaces equals the combo's name. It
        /// then invokes that public data-manager method by reflection and returns the result as a
        /// DataTable, or null when the result is not one.
        /// </summary>
        private static DataTable GetLookupValues(SheetTrackerItem sti, CascadeComboBox cbo)
        {
            string webMethod = string.Empty;

            Stream xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(_xmlResourceName);
            XPathDocument xmlDoc = new XPathDocument(xmlStream);
            xmlStream.Close();

            XPathNavigator navigator = xmlDoc.CreateNavigator();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(navigator.NameTable);

            string xpath = string.Format("/FieldStatus/{0}/Field", sti.SheetName.Replace(" ", string.Empty));
            var xPathNodeIterator = navigator.Select(xpath);
            if (xPathNodeIterator.Count > 0)
            {
                while (xPathNodeIterator.MoveNext())
                {
                    string name = xPathNodeIterator.Current.GetAttribute("Name", nsmgr.DefaultNamespace);
                    if (!string.IsNullOrEmpty(name) && name.Replace(" ", string.Empty) == cbo.Name)
                    {
                        // When more than one field matches, the last match's WebMethod is used.
                        webMethod = xPathNodeIterator.Current.GetAttribute("WebMethod", nsmgr.DefaultNamespace);
                    }
                }
            }

            //check how many parameters in webmethod are expected
            //if not, pass single parameter with selected value
            ParameterInfo[] methodParameters = Globals.ThisWorkbook.DataManagerController.GetType().GetMethod(webMethod).GetParameters();
            Object[] parameterValues;
            // If the first parameter is Int32 the parent's id is passed; otherwise the parent's
            // text is passed.
            if (methodParameters[0].Position == 0 && methodParameters[0].ParameterType.UnderlyingSystemType == typeof(Int32))
            {
                var parentId = 0;
                // The parent has no selected value when it holds only text loaded from the sheet.
                // Its own list is then fetched recursively, and the id is taken from a row whose
                // column 1 equals the parent's text. The last such row wins, and 0 stays if none
                // matches.
                if (cbo.ParentComboBox.SelectedValue == null)
                {
                    var dt = GetLookupValues(sti, (CascadeComboBox)cbo.ParentComboBox);
                    //find the id in the dt
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i][1].ToString() == cbo.ParentComboBox.Text)
                        {
                            parentId = int.Parse(dt.Rows[i][0].ToString());
                        }
                    }
                }
                else
                {
                    // SelectedValue is column 0 of the parent's bound table, parsed as an int.
                    parentId = int.Parse(cbo.ParentComboBox.SelectedValue.ToString());
                }
                parameterValues = new Object[] { parentId };
            }
            else
            {
                parameterValues = new Object[] { cbo.ParentComboBox.Text };
            }

            // Methods with more parameters receive the parent argument, then FilterLocation. Each
            // further parameter gets the text of the sibling combo whose field's LookupName equals
            // the parameter's name.
            if (methodParameters.Length > 1)
            {
                //check each parameter requested by the webmethod

                var values = new object[methodParameters.Length];
                values[0] = parameterValues[0];
                values[1] = sti.FilterLocation;

                for (var i = 2; i < methodParameters.Length; i++)
                {
                    // For example, a parameter named region selects the Field with
                    // LookupName='region'. That field's Name without spaces is matched
                    // case-insensitively against the names of sibling controls.
                    string xpathRule = string.Format("{0}[@LookupName='{1}']", xpath, methodParameters[i].Name);
                    XPathNavigator xpNavigatorFilter = navigator.SelectSingleNode(xpathRule);
                    string filterColumnName=string.Empty;

                    if (xpNavigatorFilter != null)
                    {
                        filterColumnName = xpNavigatorFilter.GetAttribute("Name", nsmgr.DefaultNamespace);

                        // A parameter with no matching field or control stays null in the argument
                        // array.
                        foreach (Control ctrl in cbo.Parent.Controls.Cast<Control>().Where(ctrl => !string.IsNullOrEmpty(filterColumnName) && string.Compare(ctrl.Name, filterColumnName.Replace(" ", string.Empty), true) == 0))
                        {
                            values[i] = ctrl is ComboBox ? (ctrl).Text : string.Empty;
                            break;
                        }                        
                    }
                }

                parameterValues = values;
            }

            // InvokeMember with InvokeMethod chooses the overload that fits the argument array.
            // The as cast yields null for other result types, which cbo_DropDown turns into an
            // empty list.
            return Globals.ThisWorkbook.DataManagerController.GetType().InvokeMember(webMethod, BindingFlags.InvokeMethod, null, Globals.ThisWorkbook.DataManagerController, parameterValues) as DataTable;
        }
    }
}
