/*
 * Drop-down panel shown under a CustomComboBox that lets the user pick one asset or lookup value
 * from a paged list, narrowed by a location chosen in a tree, an optional cabinet and a name
 * filter. The parent combo supplies credentials, entity, lookup name and combo type through
 * InitializingData, and its DataSource, Text and CustomClose tie the two together: a new data
 * table fills the list, and a click writes the item text back to the parent and closes it.
 * Searches go through GetAssets, which builds an XML filter, picks a web-service call and hands
 * the returned table to AddItemsToList. Paging is shared between lPage, page and the
 * bNext/bPrevious buttons, and each request asks for one row more than DefaultLookUpSize so the
 * extra row shows whether a next page exists. Cabinets are only fetched when the combo type is not
 * in DoesntContainCabinet and the entity is not in SheetsThatDontContainCabinet.
 */
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.UserControls
{
    public partial class ucLocationFilterDropDown : UserControl
    {
        public CustomComboBox ParentControl { get; set; }
        public object SelectedValue
        {
            get
            {
                // Maps the parent's text back to its value. The list and itemValues are built from
                // the same rows, with empty display text skipped in both, so position i in lbItems
                // matches itemValues[i]; for example, text at list index 2 returns itemValues[2].
                // Returns null when the text is not on the current page or no values were loaded.
                if (this.lbItems.Items.Contains(ParentControl.Text) && this.itemValues != null)
                {
                    return this.itemValues[this.lbItems.Items.IndexOf(ParentControl.Text)];
                }
                return null;
            }
            set
            {
                // Only an int is acted on, and it is read as a list index; an index outside
                // 0..Count-1, or any other type, leaves the parent's text as it is.
                if (value is int)
                {
                    int index = (int)value;
                    if (index >= 0 && this.lbItems.Items.Count > index)
                    {
                        ParentControl.Text = this.lbItems.Items[index].ToString();
                    }
                }
            }
        }

        public int SelectedIndex
        {
            get
            {
                // A stale selection that no longer equals the parent's text is dropped, so the
                // getter returns -1 whenever the parent shows something other than the highlighted
                // item.
                if (this.lbItems.SelectedIndex != -1)
                {
                    if (!(this.lbItems.Items.Contains(ParentControl.Text) && this.lbItems.Items[this.lbItems.SelectedIndex].Equals(ParentControl.Text)))
                        this.lbItems.SelectedIndex = -1;
                }
                return this.lbItems.SelectedIndex;
            }
            set
            {
                // Only -1 is handled, by clearing the parent's text; other indexes are ignored.
                if (value == -1)
                {
                    ParentControl.Text = string.Empty;
                }
            }
        }

        public ucLocationFilterDropDown(CustomComboBox parent)
        {
            //Standard control stuff
            this.ParentControl = parent;
            // Subscribing here means every new DataSource on the parent refills this list through
            // ParentControl_DataSourceChanged.
            this.ParentControl.DataSourceChanged += new System.EventHandler(ParentControl_DataSourceChanged);
            // Runs before the child controls are created; ParentControl must already be set
            // because InitializingData reads all its settings from it.
            this.InitializingData();
            this.InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Either Windows key closes the parent's drop-down; the key is still passed to the
            // base handler afterwards.
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.LWin:
                    case Keys.RWin:
                        ParentControl.CustomClose();
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ParentControl_DataSourceChanged(object sender, EventArgs e)
        {
            // A table with at least one column is a fresh result set: the view is reset to page 1,
            // and bNext is enabled only when AddItemsToList saw the extra look-ahead row. Outside
            // Networks entities the parent's table is emptied once its rows are copied into the
            // list. A null DataSource just empties the list.
            if (ParentControl.DataSource is DataTable && ((DataTable)ParentControl.DataSource).Columns.Count > 0)
            {
                DataTable source = (DataTable)ParentControl.DataSource;

                this.lPage.Text = "1";
                this.bPrevious.Enabled = false;
                this.bNext.Enabled = this.AddItemsToList(source);
                //Clear it to prevent box from displaying linq sort
                if (!entity.Contains("Networks."))
                {
                    ((DataTable)ParentControl.DataSource).Clear();
                }
            }
            else if (ParentControl.DataSource == null)
            {
                this.ClearItems();
            }
        }

        /// <summary>
        /// Applies the chosen location: the label shows the node text, while the node's Tag (its
        /// unique name) becomes the filter sent to the web service and to the parent.
        /// </summary>
        private void tvLocationTree_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            if (this.tvLocationTree.SelectedNode != null)
            {
                this.lLocation.Text = tvLocationTree.SelectedNode.Text;
                this.locationFilter = this.tvLocationTree.SelectedNode.Tag.ToString();
                this.ParentControl.LocationFilter = this.locationFilter;
                // Leaves the tree and shows the other controls again; a control whose condition is
                // false keeps the hidden state that bLocation_Click gave it.
                foreach (Control control in this.Controls)
                {
                    if (!(control is TreeView))
                    {
                        if ((!DoesntContainCabinet.Contains(this.CustomType) && !SheetsThatDontContainCabinet.Contains(entity) && !control.Name.Equals("label 4") && !control.Name.Equals("cbCabinet")) || (DoesntContainCabinet.Contains(this.CustomType) || SheetsThatDontContainCabinet.Contains(entity)))
                            control.Visible = true;
                    }
                    else
                    {
                        control.Visible = false;
                    }
                }
                //IF the cabinet exists then we load it
                if (!DoesntContainCabinet.Contains(this.CustomType) && !SheetsThatDontContainCabinet.Contains(entity))
                {
                    // Cabinets depend on the location, so their paging restarts at 1 and the
                    // cabinet list is fetched again.
                    this.cabinetsPage = 1;
                    this.GetCabinets();
                }
                // Results from the old location no longer apply, so the list and the cabinet text
                // are cleared and the user must search again.
                ClearItems();
                this.cbCabinet.Text = string.Empty;
            }
        }

        private void bLocation_Click(object sender, System.EventArgs e)
        {
            // Swaps the panel for the location tree, hiding every other control, and highlights
            // the node that matches the current location.
            foreach (Control control in this.Controls)
            {
                if (!(control is TreeView))
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                    this.SelectNode(this.tvLocationTree.Nodes);
                }
            }
        }

        private void bSearch_Click(object sender, System.EventArgs e)
        {
            // A new search always starts at page 1; GetAssets returns whether a further page
            // exists.
            this.page = 1;
            var next = this.GetAssets();

            this.lPage.Text = "1";
            this.bPrevious.Enabled = false;
            this.bNext.Enabled = next;

        }

        private void ucLocationFilterDropDown_Load(object sender, System.EventArgs e)
        {
            //IF the cabinet exists then we load it
            if (!DoesntContainCabinet.Contains(this.CustomType) && !SheetsThatDontContainCabinet.Contains(entity))
            {
                this.GetCabinets();
            }

            // The tree is rebuilt only when the signed-in user differs from the one it was last
            // built for, or when both are null. userName starts null, so the first load with a
            // user always builds it. The tree is sized to fill the control with a 2-pixel margin.
            if (this.credentials.UserName != this.userName || (this.credentials.UserName == null && this.userName == null))
            {
                this.tvLocationTree.Location = new System.Drawing.Point(2, 2);
                this.tvLocationTree.Size = new System.Drawing.Size(this.Width - 4, this.Height - 4);
                this.PopulateLocationTree();
                this.userName = this.credentials.UserName;
            }
        }

        private void bPrevious_Click(object sender, System.EventArgs e)
        {
            // Page numbers come from lPage's text. Leaving page 2 lands on page 1, where Previous
            // has nothing to go back to; for example, text "3" gives page 2 and Previous stays
            // enabled.
            if (this.lPage.Text.Equals("2"))
            {
                this.bPrevious.Enabled = false;
            }
            this.page = Convert.ToInt32(this.lPage.Text) - 1;
            this.lPage.Text = this.page.ToString();
            bool next = this.GetAssets();
            this.bNext.Enabled = next;
        }

        private void bNext_Click(object sender, System.EventArgs e)
        {
            // Leaving page 1 makes Previous useful; Next stays enabled only if the fetched page
            // had the look-ahead row.
            if (this.lPage.Text.Equals("1"))
            {
                this.bPrevious.Enabled = true;
            }
            this.page = Convert.ToInt32(this.lPage.Text) + 1;
            this.lPage.Text = this.page.ToString();
            bool next = this.GetAssets();
            this.bNext.Enabled = next;
        }

        private void lbItems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lbItems.SelectedItem != null)
            {
                // Writes the chosen text to the parent, then resets the selection so choosing the
                // same item again raises the event. The reset raises the event once more with no
                // item, which the null check ignores.
                this.ParentControl.Text = this.lbItems.SelectedItem.ToString();

                this.lbItems.SelectedIndex = -1;
                this.ParentControl.CustomClose();
            }
        }

        private void tbFilter_TextChanged(object sender, System.EventArgs e)
        {
            // Changing the filter text invalidates the shown results and paging; nothing is
            // fetched until Search is clicked.
            this.ClearItems();
        }

        //When cabinet updated
        private void cbCabinet_DropDownClosed(object sender, System.EventArgs e)
        {
            // "Load more cabinets" is a marker item, not a cabinet. It is deselected, the next
            // cabinet page is appended, and the list is reopened so the user can keep choosing.
            // Picking a real cabinet clears the results until the next search.
            if (this.cbCabinet.SelectedItem != null && this.cbCabinet.SelectedItem.ToString().Equals("Load more cabinets"))
            {
                this.cbCabinet.SelectedIndex = -1;
                this.GetCabinets();
                this.cbCabinet.DroppedDown = true;

            }
            else if (this.cbCabinet.SelectedItem != null)
            {
                ClearItems();
            }
        }

        /// <summary>
        /// Depth-first search for the node whose text and Tag both match the current location. A
        /// match is selected, expanded and focused, and return leaves only the current level of
        /// recursion.
        /// </summary>
        private void SelectNode(System.Collections.IEnumerable nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text.Equals(this.lLocation.Text) && node.Tag.Equals(this.locationFilter))
                {
                    this.tvLocationTree.SelectedNode = node;
                    this.tvLocationTree.SelectedNode.Expand();
                    this.tvLocationTree.Select();
                    return;
                }
                if (node.Nodes.Count > 0)
                {
                    this.SelectNode(node.Nodes);
                }
            }
        }

        // Load the tree
        private void PopulateLocationTree()
        {
            // Builds the tree from the flat location table. A missing or unparsable parent id
            // becomes 0, and the unique name falls back to LocationGroupName when its column is
            // absent or null.
            TreeNodeItem node = null;
            this.dtLocations = this.GetLocations();
            if (this.dtLocations != null)
            {
                IEnumerable<LocationInfo> data = this.dtLocations.Rows.Cast<DataRow>().Select(r =>
                {
                    int parentId = 0;
                    if (this.dtLocations.Columns.Contains("ParentLocationGroupId"))
                    {
                        int.TryParse(r["ParentLocationGroupId"].ToString(), out parentId);
                    }
                    string unique = this.dtLocations.Columns.Contains("UniqueLocationGroupName") && !(r["UniqueLocationGroupName"] is DBNull) ? r["UniqueLocationGroupName"].ToString() : r["LocationGroupName"].ToString();
                    return new LocationInfo()
                    {
                        LocationGroupId = int.Parse(r["LocationGroupId"].ToString()),
                        LocationGroupName = r["LocationGroupName"].ToString(),
                        ParentLocationGroupId = parentId,
                        UniqueLocationGroupName = unique
                    };
                });
                // Each row becomes a node whose Tag holds the unique name that later serves as the
                // location filter.
                List<TreeNodeItem> nodes = data.Select(r => new TreeNodeItem(r.LocationGroupName, r.LocationGroupId) { Tag = r.UniqueLocationGroupName, ParentId = r.ParentLocationGroupId }).ToList();
                // The first node with parent 0 becomes the only root added to the tree.
                node = nodes.FirstOrDefault(node1 => node1.ParentId == 0);
                // Children are attached by grouping on parent id; Single throws if a parent id
                // matches no node or more than one.
                nodes.GroupBy(g => g.ParentId)
                     .Where(g => g.Key != 0).ToList().ForEach(g =>
                     {
                         nodes.Single(n => n.ID == g.Key)
                             .Nodes.AddRange(g.ToArray());
                     });
            }
            // BeginUpdate/EndUpdate keep the tree from redrawing while it is cleared, refilled and
            // fully expanded; with no location data it stays empty.
            this.tvLocationTree.BeginUpdate();
            this.tvLocationTree.Nodes.Clear();
            if (node != null)
            {
                this.tvLocationTree.Nodes.Add(node);
            }
            this.tvLocationTree.ExpandAll();
            this.tvLocationTree.EndUpdate();
        }

        private DataTable GetLocations()
        {
            DataSet ds = Helper.ReturnDsFromString(Helper.GetWebService(this.credentials, this.applicationId).GetLocations());
            // When the service returns no table, a single World location with id 1 is used. It has
            // no parent column, so PopulateLocationTree makes it the root, and its Tag, World,
            // equals the default locationFilter.
            if (ds.Tables.Count == 0)
            {
                DataTable dtLocations = new DataTable("LocationGroups");
                dtLocations.Columns.Add("LocationGroupID", typeof(string));
                dtLocations.Columns.Add("LocationGroupName", typeof(string));
                dtLocations.Rows.Add(new object[] { "1", "World" });
                ds.Tables.Add(dtLocations);
            }
            return ds.Tables[0];
        }

        private void GetCabinets()
        {
            // Asks for one row more than a page, starting at (cabinetsPage-1)*DefaultLookUpSize;
            // with a size of 50, page 2 requests 51 rows from offset 50.
            string response = Helper.GetWebService(this.credentials, this.applicationId).GetLookupData("AirConditioning", this.locationFilter, null, "<Select><Column>Cabinet Name</Column></Select>", "Cabinet Name", UserSettings.DefaultLookUpSize + 1, (this.cabinetsPage - 1) * UserSettings.DefaultLookUpSize);
            DataSet ds = Helper.ReturnDsFromString(response);

            // A null DataSet from ReturnDsFromString is raised as an exception whose message is
            // the raw response.
            if (ds == null)
            {
                throw new Exception(response);
            }
            else if (ds.Tables.Count > 0)
            {
                IEnumerable<string> data = ds.Tables[0].Rows.Cast<DataRow>().Select(row => row["Cabinet Name"].ToString()).ToList();
                bool addMoreCabinets = false;
                // Receiving the extra row means more cabinets exist. The extra row is dropped, a
                // "Load more cabinets" item is appended and cabinetsPage advances, so the next
                // call fetches the following page.
                if (data.Count() == UserSettings.DefaultLookUpSize + 1)
                {
                    addMoreCabinets = true;
                    data = data.Take(UserSettings.DefaultLookUpSize);
                }
                // The first page replaces the items; later pages remove the old marker before
                // appending, so at most one marker is present.
                if (this.cabinetsPage == 1)
                {
                    this.cbCabinet.Items.Clear();
                }
                else
                {
                    this.cbCabinet.Items.Remove("Load more cabinets");
                }
                this.cbCabinet.Items.AddRange(data.ToArray());
                if (addMoreCabinets)
                {
                    this.cbCabinet.Items.Add("Load more cabinets");
                    this.cabinetsPage++;
                }
            }
        }

        /// <summary>
        /// Material type passed to the networkable-assets call in GetAssets.
        /// </summary>
        public string NetworkMaterialType { get; set; }

        /// <summary>
        /// Chooses the web-service call in GetAssets and, together with the entity, decides whether
        /// cabinets apply.
        /// </summary>
        public CustomComboType CustomType { get; private set; }

        private bool GetAssets()
        {
            VelrilixIntegrationService.Service ws = Helper.GetWebService(this.credentials, this.applicationId);

            // Builds the XML filter element by element. User text is escaped with & replaced
            // first, so the &lt; and similar entities added afterwards are not escaped twice.
            string filter = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Filter>";

            if (!string.IsNullOrEmpty(tbFilter.Text))
            {
                string assetName = tbFilter.Text.Replace("&", "&amp;")
                                                .Replace("<", "&lt;")
                                                .Replace(">", "&gt;")
                                                .Replace("'", "&apos;")
                                                .Replace("\"", "&quot;");
                if (getDatalookUp.Equals("ActiveOperationalNetwork"))
                {
                    filter += "<Asset_x0020_Name>" + assetName + "</Asset_x0020_Name>";
                }
                else if (lookUpName.Equals("Host Name"))
                {
                    filter += "<HostName>" + assetName + "</HostName>";
                }
                else
                {
                    filter += "<AssetName>" + assetName + "</AssetName>";
                }
            }
            if (!string.IsNullOrEmpty(cbCabinet.Text))
            {
                string cab = this.cbCabinet.Text.Replace("&", "&amp;")
                                                .Replace("<", "&lt;")
                                                .Replace(">", "&gt;")
                                                .Replace("'", "&apos;")
                                                .Replace("\"", "&quot;");
                filter += "<CabinetUniqueAssetName>" + cab + "</CabinetUniqueAssetName>";
            }
            filter += "</Filter>";

            string res;
            // Same look-ahead paging as GetCabinets: one extra row is requested, and page N starts
            // at (N-1)*DefaultLookUpSize.
            int limit = UserSettings.DefaultLookUpSize + 1;
            int start = (this.page - 1) * UserSettings.DefaultLookUpSize;
            // getDatalookUp is set by AddItemsToList when it could not match a display column.
            // From then on, searches use the generic GetDataByFilterWithoutLookups with AssetID
            // and a name column whose spelling depends on the list.
            if (!string.IsNullOrEmpty(getDatalookUp))
            {
                string select = "<Select><Column>AssetID</Column>";
                select += getDatalookUp.Equals("HostAsset") || getDatalookUp.Equals("LookUpCablePortPanelName") || getDatalookUp.Equals("AllNetworkDevices") || getDatalookUp.Equals("AllNetworkableDevices") ? "<Column>AssetName</Column>" : "<Column>Asset Name</Column>";
                select += "</Select>";
                res = ws.GetDataByFilterWithoutLookups(getDatalookUp, this.locationFilter, filter, select, limit, start, null);
            }
            else
            {
                // Otherwise the combo type picks a dedicated service call. The power and PDU calls
                // use typeId from SetPowerProviderParameters or SetPowerConsumerParameters, and
                // any other type falls back to GetLookupData on the entity and lookup name.
                switch (CustomType)
                {
                    case CustomComboType.NetworkAssetCombo:
                        res = ws.GetNetworkableAssetsWithFilter(NetworkMaterialType, this.locationFilter, filter, limit, start);
                        break;
                    case CustomComboType.ChassisAssetCombo:
                        res = ws.GetChassisActivePlannedWithFilter(this.locationFilter, filter, limit, start);
                        break;
                    case CustomComboType.MountedAssetCombo:
                        res = ws.GetMaterialAssetsWithFilter(this.locationFilter, filter, limit, start);
                        break;
                    case CustomComboType.ServerHostAssetCombo:
                        res = ws.GetAvailableHostsWithFilter(this.locationFilter, filter, limit, start);
                        break;
                    case CustomComboType.ServerAndChassisAssetsWithEquipItemsCombo:
                        res = ws.GetServerAndChassisAssetsWithEquipItemsWithFilter(locationFilter, filter, limit, start);
                        break;
                    case CustomComboType.ServerAndChassisAssetsCombo:
                        res = ws.GetServerAndChassisAssetsWithFilter(locationFilter, filter, limit, start);
                        break;
                    case CustomComboType.PowerProviderAsset:
                        res = ws.GetPowerProviderAssetListByTypeWithFilter(this.typeId, this.locationFilter, filter, limit, start);
                        break;
                    case CustomComboType.PowerConsumerAsset:
                        res = ws.GetPowerConsumerAssetListByTypeWithFilter(this.typeId, this.locationFilter, filter, limit, start);
                        break;
                    case CustomComboType.PduProviderAsset:
                        res = ws.GetPduAssetListByTypeWithFilter(this.typeId, locationFilter, filter, limit, start);
                        break;
                    default:
                        res = ws.GetLookupData(entity, this.locationFilter, filter, null, this.lookUpName, limit, start);
                        break;
                }
            }
            DataSet ds = Helper.ReturnDsFromString(res);
            if (ds == null)
            {
                throw new Exception(res);
            }
            // A result with no table means no items and no next page.
            return ds.Tables.Count > 0 ? this.AddItemsToList(ds.Tables[0]) : false;
        }

        /// <summary>
        /// Hides the cabinet row and moves the filter row into its place. The group box shrinks by
        /// 25 pixels, and the list moves up 26 pixels (109 to 83) and grows by the same 26 (251 to
        /// 277), so its bottom edge stays put.
        /// </summary>
        private void SetNOCabinetStyle()
        {
            this.label4.Visible = false;
            this.cbCabinet.Visible = false;
            this.tbFilter.Location = new System.Drawing.Point(69, 45);
            this.label5.Location = new System.Drawing.Point(6, 48);
            this.bSearch.Size = new System.Drawing.Size(54, 22);
            this.groupBox1.Size = new System.Drawing.Size(393, 76);
            this.lbItems.Location = new System.Drawing.Point(4, 83);
            this.lbItems.Size = new System.Drawing.Size(393, 277);
        }

        /// <summary>
        /// Empties the results and resets paging to page 1 with both paging buttons disabled.
        /// </summary>
        private void ClearItems()
        {
            this.lbItems.Items.Clear();
            this.lPage.Text = "1";
            this.bNext.Enabled = false; this.bPrevious.Enabled = false;
        }

        /// <summary>
        /// Fills lbItems from a result table and returns whether more rows exist than fit on one
        /// page.
        /// </summary>
        private bool AddItemsToList(DataTable dsSource)
        {
            bool isMore = false;
            string displayValue = string.Empty;

            // With several columns, a column whose name contains lookUpName, with or without
            // spaces, is the display column, and the others give the value; if several qualify,
            // the last one wins. For example, lookUpName Host Name with columns AssetID and
            // HostName shows HostName and stores AssetID. For Asset Name on
            // Networks.ServiceProvider, every column is treated as a value, so the fallback below
            // applies.
            if (dsSource.Columns.Count > 1)
            {
                string valueMember = string.Empty;
                foreach (DataColumn col in dsSource.Columns)
                {
                    if ((!(col.ColumnName.Contains(this.lookUpName.Replace(" ", string.Empty))) && !(col.ColumnName.Contains(this.lookUpName))) || ((this.lookUpName.Equals("Asset Name")) && this.ParentControl.Entity.Equals("Networks.ServiceProvider")))
                    {
                        valueMember = col.ColumnName;
                    }
                    else
                    {
                        displayValue = col.ColumnName;
                    }
                }
                //If DisplayValue is still empty
                if (string.IsNullOrEmpty(displayValue))
                {
                    // When no column matched, the first column is the value and the second is
                    // shown. lookUpName is switched to that column so later searches match it, and
                    // getDatalookUp routes GetAssets to the generic call unless the parent's
                    // ListTable is one of the three excluded names.
                    valueMember = dsSource.Columns[0].ColumnName;
                    displayValue = dsSource.Columns[1].ColumnName;
                    //Set ListTable for getting data using GetDataByFilterWithoutLookups
                    getDatalookUp = (!this.ParentControl.ListTable.Equals("PDU Asset Name") && !this.ParentControl.ListTable.Equals("SupplierAssetName") && !this.ParentControl.ListTable.Equals("ConsumerAssetName")) ? this.ParentControl.ListTable : string.Empty;
                    //set look up name for refresh
                    this.lookUpName = displayValue;
                }
                //Load the data into the itemValues
                this.itemValues = dsSource.Rows.Cast<DataRow>().Where(row => !string.IsNullOrEmpty(row[displayValue].ToString())).Select(row => row[valueMember].ToString()).ToArray();
            }
            else
            {
                // With one column there is no separate value, so that column is displayed and
                // itemValues is not rebuilt.
                displayValue = dsSource.Columns[0].ColumnName;
            }

            //Setup the data to show in the list box
            IEnumerable<string> dataToDisplay = dsSource.Rows.Cast<DataRow>().Where(row => !string.IsNullOrEmpty(row[displayValue].ToString())).Select(row => row[displayValue].ToString()).ToList();

            // Receiving DefaultLookUpSize+1 rows means another page exists. The extra row is
            // dropped from the display only; itemValues still holds it at the end, so list indexes
            // stay aligned.
            if (dataToDisplay.Count() == UserSettings.DefaultLookUpSize + 1)
            {
                isMore = true;
                dataToDisplay = dataToDisplay.Take(UserSettings.DefaultLookUpSize);
            }
            //Add the stuff to the list
            this.lbItems.Items.Clear();
            this.lbItems.Items.AddRange(dataToDisplay.ToArray());
            return isMore;
        }

        /// <summary>
        /// Copies the parent's settings into this control. CustomType and entity decide whether the
        /// cabinet row is hidden, which is done only when a lookup name is set.
        /// </summary>
        public void InitializingData()
        {
            this.credentials = this.ParentControl.Credentials;
            this.applicationId = this.ParentControl.ApplicationIdentifier;
            this.lookUpName = this.ParentControl.LookUpName;
            this.entity = this.ParentControl.Entity;
            this.CustomType = this.ParentControl.ComboType;

            if (this.lookUpName != null)
            {
                if (DoesntContainCabinet.Contains(this.CustomType) || SheetsThatDontContainCabinet.Contains(entity))
                    this.SetNOCabinetStyle();
            }
        }
        /// <summary>
        /// Stores the type id sent with the power provider, power consumer and PDU queries in
        /// GetAssets.
        /// </summary>
        public void SetPowerProviderParameters(int _typeId, string _consumerAssetName)
        {
            this.typeId = _typeId;
        }

        /// <summary>
        /// Stores the type id for the same queries as SetPowerProviderParameters.
        /// </summary>
        public void SetPowerConsumerParameters(int _typeId, string _providerAssetName)
        {
            this.typeId = _typeId;
        }

        public void SetNewLocation(string location)
        {
            // Does nothing when the location is unchanged; otherwise it updates the filter and
            // label and reruns the search from page 1.
            if (!this.locationFilter.Equals(location))
            {
                this.locationFilter = location;
                this.lLocation.Text = location;
                this.bSearch_Click(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Clears the cabinet choice and the text filter; if the text was not already empty,
        /// tbFilter_TextChanged also empties the list.
        /// </summary>
        public void ClearFilters()
        {
            this.cbCabinet.SelectedIndex = -1; this.tbFilter.Text = string.Empty;
        }

        /// <summary>
        /// Row shape used while converting location rows into tree nodes.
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
