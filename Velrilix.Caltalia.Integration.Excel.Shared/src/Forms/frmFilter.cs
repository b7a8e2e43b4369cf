/*
 * Builds a filter for the sheet held in a SheetTrackerItem. The constructor asks the web service
 * for the sheet's filter fields and adds a TextBox and Label for each. When location filtering is
 * on, it also loads a location tree and restores the saved location. Any earlier FilterCriteria
 * XML is then read back into those TextBoxes. On Apply, each TextBox value is checked against the
 * type name in its Tag and written into a Filter XML document, which is stored with the location
 * on the same item before the form closes with DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Velrilix.Caltalia.Integration.Excel.Shared;

namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    public partial class frmFilter : Form
    {
        /// <summary>
        /// The two keywords are matched case-insensitively, skip type validation and date
        /// conversion, and are saved and restored as typed.
        /// </summary>
        private const string FilterKeyWordNull = "[NULL]";
        private const string FilterKeyWordNotNull = "[NOT_NULL]";
        private readonly bool filterByLocation;
        /// <summary>
        /// The item passed by the caller, read during LoadForm and changed in place by Apply, so
        /// the caller sees the result through its own reference.
        /// </summary>
        private SheetTrackerItem sti = null;
        private DataTable dtLocations = null;
        private readonly Credentials credentials;
        private readonly ApplicationId _applicationId;

        #region Constructor

        public frmFilter(Credentials credentials, SheetTrackerItem sheetTrackerItem, bool showLocationFilter, ApplicationId applicationId)
        {
            InitializeComponent();
            this.credentials = credentials;
            _applicationId = applicationId;
            LoadForm(sheetTrackerItem, showLocationFilter);
            // LoadForm works from its parameter rather than this field, so setting the field
            // afterwards is harmless; only btnApplyFilter_Click reads it.
            filterByLocation = showLocationFilter;
        }

        public frmFilter(Credentials credentials, SheetTrackerItem sheetTrackerItem, ApplicationId applicationId) : this(credentials, sheetTrackerItem, true, applicationId)
        {
        }

        public frmFilter(Credentials credentials, SheetTrackerItem sheetTrackerItem, string webServiceURL, bool showLocationFilter, ApplicationId applicationId) : this(credentials, WithWebServiceUrl(sheetTrackerItem, webServiceURL), showLocationFilter, applicationId)
        {
        }

        /// <summary>
        /// Writes the URL into the process-wide settings object and returns the item unchanged, so
        /// the assignment runs inside the constructor chain before the target constructor body. The
        /// changed setting stays in memory after this form is gone.
        /// </summary>
        private static SheetTrackerItem WithWebServiceUrl(SheetTrackerItem sheetTrackerItem, string webServiceURL)
        {
            Velrilix.Caltalia.Integration.Excel.Shared.Properties.Settings.Default.Velrilix_Caltalia_Integration_Excel_Shared_VelrilixIntegrationService_Service = webServiceURL;
            return sheetTrackerItem;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Lets a caller relabel the Apply button, for example to a different verb, without
        /// touching its click behaviour.
        /// </summary>
        public string ApplyText
        {
            get
            {
                return this.btnApplyFilter.Text;
            }
            set
            {
                this.btnApplyFilter.Text = value;
            }
        }

        #endregion Properties

        #region Event Handlers

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reports No rather than the designer's Cancel result, so callers must test for No (or
            // anything other than Yes).
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            if (!this.IsFilterValid())
            {
                return;
            }

            var xmlFilter = this.CreateXmlFilter();
            // With location filtering off, the location is reset to null and an empty unique name,
            // whatever the item held before.
            if (this.filterByLocation)
            {
                this.sti.FilterLocation = txtLocation.Text;
                // The Tag holds the unique location name copied from the chosen tree node and may
                // be null, which leaves UniqueFilterLocation null.
                this.sti.UniqueFilterLocation = txtLocation.Tag?.ToString();
            }
            else
            {
                this.sti.FilterLocation = null;
                this.sti.UniqueFilterLocation = string.Empty;
            }

            this.sti.FilterCriteria = xmlFilter;
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Collects one message per bad TextBox and shows them all in a single warning box, so the
        /// user sees every error at once. It returns true only when nothing was collected.
        /// </summary>
        private bool IsFilterValid()
        {
            var sb = new StringBuilder();
            foreach (var ctrl in this.pnlFilterControls.Controls.Cast<Control>().Where(ctrl => ctrl.GetType() == typeof(TextBox)))
            {
                var ctlText = ctrl.Text; // Actual Text
                string[] excTextBoxes = new string[] { "Server Number", "Cabinet Number", txtLocation.Name };
                // These fields, the location box, empty boxes and the keywords are never
                // type-checked and pass as typed.
                if (ctrl.Name.IndexOf("Asset Number", StringComparison.OrdinalIgnoreCase) != -1 || excTextBoxes.Contains(ctrl.Name) || ctlText.Length <= 0 || string.Compare(ctlText, FilterKeyWordNotNull, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(ctlText, FilterKeyWordNull, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    continue;
                }

                var stringTypeName = ctrl.Tag.ToString();
                // A "Date" tag is checked with the DateTime converter. Any other tag must be a
                // type name that Type.GetType can resolve, such as System.Int32. A failed
                // conversion then reports the short name, for example "Int32".
                var typeActual = Type.GetType(stringTypeName == "Date" ? "System.DateTime" : stringTypeName);
                var converter = TypeDescriptor.GetConverter(typeActual);
                var noErrors = true;
                try
                {
                    var result = converter.ConvertFromString(null, CultureInfo.CurrentCulture, ctlText);
                    if (stringTypeName == "Date")
                    {
                        DateTime dt = (DateTime)result;
                        // A Date field must round-trip exactly through the culture's short date
                        // format. Text that parses but includes a time, or uses another layout, is
                        // rejected even though conversion succeeded.
                        if (ctlText != dt.ToShortDateString())
                        {
                            sb.AppendFormat("- {0} - incorrect filter value. Expected only 'Date' value.", ctrl.Name);
                            sb.AppendLine();
                        }
                    }
                }
                catch (Exception)
                {
                    noErrors = false;
                }
                if (!noErrors)
                {
                    sb.AppendFormat("- {0} - incorrect filter value. Expected '{1}' value.", ctrl.Name, typeActual.Name);
                    sb.AppendLine();
                }
            }

            string strError = sb.ToString();
            if (strError.Length == 0)
            {
                return true;
            }


            _ = MessageBox.Show(string.Format("{0}", strError), "Errors in Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void tvwLocations_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The tree panel sits inside pnlFilterControls, so the loop also makes it visible. It
            // must be hidden again afterwards, as the following lines do.
            this.SuspendLayout();
            foreach (var ctrl in this.pnlFilterControls.Controls)
            {
                ((Control)ctrl).Visible = true;
            }
            
            // Prefers the selected node and falls back to the double-clicked node. Both the
            // display text and the unique name in Tag are copied.
            this.txtLocation.Text = (this.tvwLocations.SelectedNode != null ? this.tvwLocations.SelectedNode.Text : e.Node.Text);
            this.txtLocation.Tag = (this.tvwLocations.SelectedNode != null ? this.tvwLocations.SelectedNode.Tag : e.Node.Tag);
            this.pnlLocationView.Visible = false;
            this.lblInfoMessage.Visible = false;
            this.btnApplyFilter.Enabled = true;
            this.ResumeLayout();
        }

        private void btnSelectLocation_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            foreach (var ctrl in this.pnlFilterControls.Controls)
            {
                ((Control)ctrl).Visible = false;
            }
            this.pnlLocationView.Dock = DockStyle.Fill;
            this.tvwLocations.ExpandAll();
            this.pnlLocationView.Visible = true;
            this.lblInfoMessage.Visible = true;
            // Apply stays disabled until a node is double-clicked, so the filter cannot be saved
            // while the picker covers the fields.
            this.btnApplyFilter.Enabled = false;
            this.ResumeLayout();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            foreach (var ctrl in this.pnlFilterControls.Controls.Cast<Control>().Where(ctrl => ctrl.GetType() == typeof(TextBox)).Cast<TextBox>())
            {
                if (ctrl.Name != "txtLocation")
                {
                    ctrl.Clear();
                }
                else
                {
                    // The location box is not emptied. It is reset to "World" for both its text
                    // and unique name.
                    ctrl.Text = "World";
                    ctrl.Tag = "World";
                }
            }
        }

        #endregion Event Handlers

        #region Private Methods

        private void LoadForm(SheetTrackerItem SheetTrackerItem, bool FilterByLocation)
        {
            this.sti = SheetTrackerItem;
            var lblLocationPoint = new System.Drawing.Point(this.lblLocation.Left, this.lblLocation.Top);
            var txtLocationPoint = new System.Drawing.Point(this.txtLocation.Left, this.txtLocation.Top);
            this.btnSelectLocation.Left = this.txtLocation.Left + this.txtLocation.Width + 3;

            // Any failure while fetching or building locations is swallowed. The finally block
            // still shows the saved location, so the form opens with an empty tree rather than
            // failing.
            if (FilterByLocation)
            {
                try
                {
                    this.dtLocations = GetLocations();
                    this.PopulateLocationTree();
                }
                catch
                {
                }
                finally
                {
                    this.txtLocation.Text = this.sti.FilterLocation;
                    this.txtLocation.Tag = this.sti.UniqueFilterLocation;
                }
            }
            else
            {
                this.pnlFilterControls.Controls.Remove(this.lblLocation);
                this.pnlFilterControls.Controls.Remove(this.txtLocation);
                this.pnlFilterControls.Controls.Remove(this.btnSelectLocation);
                this.pnlFilterControls.Controls.Remove(this.tvwLocations);
            }
            
            // Table 0 must supply ColumnName, DataType and, for DateTime rows, Tag. A "Date" tag
            // marks a date-only field; any other DateTime field keeps its full type name.
            var ds = GetFilterFields(sti.EntityName);
            var i = 0;
            int y = 0;
            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {
                var txtBox = new TextBox
                {
                    Name = ds.Tables[0].Rows[j]["ColumnName"].ToString()
                };
                var txtBoxType = ds.Tables[0].Rows[j]["DataType"].ToString();
                if (txtBoxType == "System.DateTime")
                {
                    string tag = ds.Tables[0].Rows[j]["Tag"].ToString();
                    txtBox.Tag = (tag == "Date" ? tag : txtBoxType);
                }
                else
                {
                    txtBox.Tag = txtBoxType;
                }

                // With location filtering on, columns whose names contain "Location" get no
                // TextBox unless they are listed here or are "Card Location". They are then never
                // validated, saved or restored.
                if (!FilterByLocation || !txtBox.Name.Contains("Location") || (new string[] { "Location Alias", "Location Purpose", "Destination Port Location", "Port Group Location", "(A) CFA/LOA Location", "(A) Cross Connect Ordered Location", "(Z) CFA/LOA Location", "(Z) Cross Connect Ordered Location" }).Contains(txtBox.Name) || txtBox.Name == "Card Location")
                {
                    if (FilterByLocation)
                    {
                        // Rows are stacked at 3-pixel gaps below the location row. With
                        // txtLocation at Y 11 and a box height of 21, i=0 gives 11+21+3=35 and i=1
                        // gives 59. Without location filtering, the first row starts at 14
                        // instead.
                        txtBox.Top = txtLocationPoint.Y + txtBox.Height + 3 + txtBox.Height * i + i * 3;
                    }
                    else
                    {
                        txtBox.Top = txtLocationPoint.Y + 3 + txtBox.Height * i + i * 3;
                    }
                    txtBox.Left = txtLocationPoint.X;
                    txtBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    this.pnlFilterControls.Controls.Add(txtBox);
                    y = txtBox.Top;
                    var lblText = new Label
                    {
                        Text = ds.Tables[0].Rows[j]["ColumnName"].ToString(),
                        Top = txtBox.Top + 3,
                        Left = lblLocationPoint.X,
                        AutoSize = true
                    };
                    this.pnlFilterControls.Controls.Add(lblText);
                    i++;
                }
            }

            // This shrinks the form to fit short field lists, within the form's minimum size. If
            // y=59, the height becomes 199. Longer lists leave the height alone and rely on the
            // panel's AutoScroll.
            if(y < this.Height)
            {
                this.Height = y + 140;
            }
            
            if (sti.FilterCriteria != null)
            {
                XPathDocument xDoc = new XPathDocument(new XmlNodeReader(sti.FilterCriteria));
                XPathNavigator nav = xDoc.CreateNavigator();
                XPathNodeIterator xpniFilter = nav.Select("/Filter/*");
                while (xpniFilter.MoveNext())
                {
                    // Element names are decoded with XmlConvert, reversing the encoding done in
                    // CreateXmlFilter. Saved fields that no longer have a TextBox are skipped.
                    var ctrl = this.pnlFilterControls.Controls.Cast<Control>().FirstOrDefault(c => c.Name == XmlConvert.DecodeName(xpniFilter.Current.Name));
                    if (ctrl != null)
                    {
                        string strValue = xpniFilter.Current.Value;
                        var filterType = ctrl.Tag.ToString();
                        
                        if (new string[] { "System.DateTime", "Date" }.Contains(filterType) && !new string[] { FilterKeyWordNull, FilterKeyWordNotNull }.Contains(strValue.ToUpper()))
                        {
                            strValue = strValue.Replace('T', ' ');
                            DateTime dateValue;
                            // Reverses CreateXmlFilter. The stored text is parsed with Unspecified
                            // kind, which ToLocalTime treats as UTC. This turns the saved UTC
                            // value back into local time, while Date fields show only their date.
                            // A value that does not match the pattern is shown raw.
                            if (DateTime.TryParseExact(strValue, "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentUICulture, DateTimeStyles.None, out dateValue))
                            {
                                strValue = filterType == "Date" ? dateValue.Date.ToShortDateString() : dateValue.ToLocalTime().ToString();
                            }
                        }
                        ctrl.Text = strValue;
                    }
                }
            }
        }

        /// <summary>
        /// Produces a UTF-8 declared document with a Filter root and one child per non-empty
        /// TextBox, except the location box. A field named "Asset Number" becomes the element
        /// Asset_x0020_Number.
        /// </summary>
        private XmlDocument CreateXmlFilter()
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            var xmlFilterNode = doc.CreateElement("Filter");
            doc.AppendChild(xmlFilterNode);
            foreach (var ctrl in this.pnlFilterControls.Controls.Cast<Control>().Where(ctrl => ctrl.GetType() == typeof(TextBox)))
            {
                if (ctrl.Name != this.txtLocation.Name && ctrl.Text.Length > 0)
                {
                    var ctrlVal = ctrl.Text;
                    var stringTypeName = ctrl.Tag.ToString();
                    DateTime dt;
                    if (new string[] { "System.DateTime", "Date" }.Contains(stringTypeName) && DateTime.TryParse(ctrlVal, out dt))
                    {
                        // Full DateTime values are stored in UTC. Date-only values are stored as
                        // noon on that date without conversion, so the date part reads back
                        // unchanged. Both use a 'T' separator, which LoadForm swaps back to a
                        // space before parsing.
                        ctrlVal = string.Format("{0:yyyy-MM-dd HH:mm:ss}", stringTypeName == "System.DateTime" ? dt.ToUniversalTime() : dt.Date.AddHours(12));
                        ctrlVal = ctrlVal.Replace(' ', 'T');
                    }

                    var node = doc.CreateNode(XmlNodeType.Element, System.Xml.XmlConvert.EncodeName(ctrl.Name), doc.NamespaceURI);
                    node.InnerText = ctrlVal;
                    xmlFilterNode.AppendChild(node);
                }
            }

            return doc;
        }

        /// <summary>
        /// Builds the tree from flat rows. Names get the alias appended in parentheses when one
        /// exists. A parent id that is empty or not numeric becomes 0, marking a top-level row.
        /// </summary>
        private void PopulateLocationTree()
        {
            var locations = from r in this.dtLocations.Rows.Cast<DataRow>()
                         select new LocationInfo
                         {
                             LocationGroupId = int.Parse(r["LocationGroupId"].ToString()),
                             LocationGroupName = !string.IsNullOrWhiteSpace(r["LocationAlias"].ToString()) ? r["LocationGroupName"].ToString() + " (" + r["LocationAlias"].ToString() + ")" : r["LocationGroupName"].ToString(),
                             ParentLocationGroupId = int.TryParse(r["ParentLocationGroupId"].ToString(), out int parentId) ? parentId : 0,
                             UniqueLocationGroupName = r["UniqueLocationGroupName"].ToString()
                         };

            var nodes = locations.Select(r => new TreeNodeItem(r.LocationGroupName, r.LocationGroupId) {
                Tag = r.UniqueLocationGroupName,
                ParentId = r.ParentLocationGroupId }
            ).ToList();

            // Only the first top-level node is added to the TreeView. Every other node is reached
            // by being attached under the node whose ID matches its ParentId.
            var root = nodes.FirstOrDefault(node => node.ParentId == 0);
            nodes.GroupBy(g => g.ParentId)
                .Where(g => g.Key != 0)
                .ToList()
                .ForEach(g => {
                    // Single throws when no node, or more than one, has that ID. The exception
                    // reaches LoadForm's empty catch, leaving the tree unpopulated.
                    var children = nodes.Single(n => n.ID == g.Key).Nodes;
                    var values = g.ToArray();
                    children.AddRange(values); });

            this.tvwLocations.BeginUpdate();
            this.tvwLocations.Nodes.Add(root);
            this.tvwLocations.ExpandAll();
            this.tvwLocations.EndUpdate();
                
        }

        private DataSet GetFilterFields(string SheetName)
        {
            // Parses the service's string reply into a DataSet of field definitions for the sheet
            // named by the item's EntityName.
            return Helper.ReturnDsFromString(Helper.GetWebService(credentials, _applicationId).GetFilterFields(SheetName));
        }

        private DataTable GetLocations()
        {
            // Only the first table of the parsed reply is used as the location list.
            return Helper.ReturnDsFromString(Helper.GetWebService(credentials, _applicationId).GetLocations()).Tables[0];
        }

        #endregion Private Methods

        /// <summary>
        /// Intermediate row shape used while projecting location rows into tree nodes.
        /// </summary>
        private struct LocationInfo
        {
            public int LocationGroupId;
            public string LocationGroupName;
            public string UniqueLocationGroupName;
            public int ParentLocationGroupId;
        }
    }
}
