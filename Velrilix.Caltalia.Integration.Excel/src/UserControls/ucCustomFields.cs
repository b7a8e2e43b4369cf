using System;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using System.Data;

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    using Excel = Microsoft.Office.Interop.Excel;

    public class ucCustomFields : ucSheetMenu
    {
        #region Constants

        const string CustomFieldNameHeader = "Custom Field Name";
        const string CustomFieldValueLookupHeader = "Custom Field Value Lookup";

        #endregion

        #region Private members
        private readonly string _sheetName;
        private SheetTrackerItem _sti;
        private CascadeComboBox _cboCustomFieldValueLookup;
        private CascadeComboBox _cboCustomFieldName;
        private DataTable _dtCustomFieldValueLookups = null;
        private string _assetType;
        private System.ComponentModel.IContainer components;

        #endregion
        /// <summary>
        /// ucCustomFields constructor
        /// </summary>
        /// <param name="sheetName"></param>
        public ucCustomFields(string sheetName)
            : base(sheetName)
        {
            _sheetName = sheetName;
            InitializeComponent();
        }

        /// <summary>
        /// ucCustomFields load event
        /// </summary>
        private void ucCustomFields_Load(object sender, EventArgs e)
        {
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            SetCmbAssetEvent();
        }

        /// <summary>
        /// updates the lookup value combobox on selecting a custom field name
        /// </summary>
        private void CboCustomFieldNameOnSelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateLookupComboboxItems();
            _cboCustomFieldValueLookup.SelectedIndex = -1;
        }

        /// <summary>
        /// This event is raised when the text in the LookUp.Text property is about to be updated(by the user). Validation for the ValueLookup Combobox items can be done here
        /// </summary>
        private void CtrlUcLookUpOnOnLookupTextUpdating(object source, LookupEventArgs e)
        {         
            // If this is not the lookup control for the display value then we are not interested in the event
            if (!(source is CascadeComboBox) || !((CascadeComboBox)source).Equals(_cboCustomFieldValueLookup))
                return;

            UpdateLookupComboboxItems();
        }

        /// <summary>
        /// Enabling the Lookup Value combobox after the CustomFieldName combobox is updated
        /// </summary>
        private void CtrlUcLookUpOnOnLookupTextUpdated(object source, LookupEventArgs e)
        {
            if (!(source is CascadeComboBox) || !((CascadeComboBox)source).Equals(_cboCustomFieldValueLookup))
                return;

            _cboCustomFieldValueLookup.Enabled = (_cboCustomFieldValueLookup.Items.Count > 0);
        }

        private void cboAsset_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var cb = sender as Shared.UserControls.CustomComboBox;
            if (cb == null) return;
            var sheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            if (cb.SelectedValue == null || cb.SelectedValue.ToString() == GetDataRow(sheet.Application.ActiveCell.Row, sheet)["Asset Number"].ToString()) return;
            UpdateWorksheetColumn("Asset Name", cb.Text);
            var ascNumber = cb.SelectedValue;
            if (ascNumber != null) UpdateWorksheetColumn("Asset Number", ascNumber);
        }

        private void SetCmbAssetEvent()
        {
            var ctrlUcLookup = (ucLookUp)Controls["ucLookUp"];
            if (ctrlUcLookup == null) return;
            var cntrGroup = ctrlUcLookup.Controls["grboxLookUp"];
            if (cntrGroup == null) return;
            var cntrAssetName = cntrGroup.Controls["AssetName"] as System.Windows.Forms.ComboBox;
            if (cntrAssetName == null) return;

            cntrAssetName.TextChanged -= cboAsset_SelectionChangeCommitted;
            cntrAssetName.TextChanged += cboAsset_SelectionChangeCommitted;
            _assetType = _sti.EntityName.Replace("CustomField", string.Empty);
            _cboCustomFieldName = (CascadeComboBox)cntrGroup.Controls["CustomFieldName"];
            _cboCustomFieldValueLookup = (CascadeComboBox)cntrGroup.Controls["CustomFieldValueLookup"];
            // CustomFieldName combobox is cascaded with CustomFieldValueLookup combobox
            _cboCustomFieldName.SetCascadedComboBox(_cboCustomFieldValueLookup);

            _cboCustomFieldName.SelectionChangeCommitted += CboCustomFieldNameOnSelectionChangeCommitted;
            //The OnLookupTextUpdated event is fired when the underlying combobox data is existing for its Text, or it is empty.
            //Here  custom logic is written to identify it's a valid lookup value by luntine the webservice to get DataItems for DataManager entity.
            //If no lookup value is returned or entered, no data UpdateLookupComboboxItems() won't update the lookup values, indicating that it's an invalid lookup value
            ctrlUcLookup.OnLookupTextUpdating += CtrlUcLookUpOnOnLookupTextUpdating;
            ctrlUcLookup.OnLookupTextUpdated += CtrlUcLookUpOnOnLookupTextUpdated;
            ctrlUcLookup.SetLookUpText(_sti);
        }

        private void UpdateWorksheetColumn(string columnName, object value)
        {
            var sheet = (Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet;
            var activeRow = sheet.Application.ActiveCell.Row;
            if (activeRow > sheet.ListObjects[1].Range.Rows.Count + 1) return;
            ucLookUp.WriteDatarowValue(GetDataRow(activeRow, sheet), columnName, value);
        }

        private DataRow GetDataRow(int activeRow, Excel._Worksheet activeSheet)
        {
            var dataset = _sti.Source;
            DataRow curRow;
            try
            {
                curRow = dataset.Tables[0].Rows[activeRow - activeSheet.ListObjects[1].HeaderRowRange.Row - 1];
            }
            catch (IndexOutOfRangeException)
            {
                curRow = dataset.Tables[0].NewRow();
                if (_sti.BoundListObject != null && (activeSheet.ListObjects[1].ListRows.Count - 1) == dataset.Tables[0].Rows.Count)
                {
                    var i = 0;
                    foreach (Excel.Range cel in _sti.BoundListObject.ListRows[_sti.BoundListObject.ListRows.Count].Range.Cells)
                    {
                        if (cel.Value2 != null)
                            curRow[i] = cel.Value2;
                        i++;
                    }
                }
                dataset.Tables[0].Rows.Add(curRow);
            }
            return curRow;
        }

        /// <summary>
        /// Gets the data on lookup value combobox items from DB and updates it
        /// </summary>
        private void UpdateLookupComboboxItems()
        {
            _cboCustomFieldValueLookup.SelectedIndex = -1;
            var customFieldValueData = GetLookupDataFromWebService();
            if (customFieldValueData == null) 
                return;

            //Keep the lookup value textbox enabled only when the combobox contains atleast 1 item.
            _cboCustomFieldValueLookup.Enabled = (customFieldValueData.Count != 0);
            _cboCustomFieldValueLookup.DataSource = customFieldValueData;
            _cboCustomFieldValueLookup.DisplayMember = CustomFieldValueLookupHeader;
            _cboCustomFieldValueLookup.ValueMember = CustomFieldValueLookupHeader;
        }

        /// <summary>
        /// Gets the http request from the service end point and returns the DB lookup values
        /// </summary>
        /// <returns>Returns dataview containing custom field value lookup names and attributes</returns>
        private DataView GetLookupDataFromWebService()
        {
            string customFieldName;
            string assetTypeParam = null;
            if (_assetType == "Asset")
            {
                if (_cboCustomFieldName.SelectedIndex == -1)
                    return null;
                customFieldName = _cboCustomFieldName.SelectedValue.ToString();
                customFieldName = customFieldName.Remove(0, customFieldName.IndexOf(')') + 2);
                assetTypeParam = _cboCustomFieldName.SelectedValue.ToString();
                assetTypeParam = assetTypeParam.Remove(assetTypeParam.IndexOf(')')).Remove(0, 1);
            }
            else
            {
                if (_cboCustomFieldName.SelectedValue == null)
                    return null;
                customFieldName = _cboCustomFieldName.SelectedValue.ToString();
            }

            if (_dtCustomFieldValueLookups != null)
            {
                var dvCustomFieldValueLookups = _dtCustomFieldValueLookups.DefaultView;
                dvCustomFieldValueLookups.RowFilter = string.Format("[{0}]='{1}' AND [{2}] = '{3}'",
                                                    CustomFieldNameHeader, EscapeFilterValue(customFieldName), "Asset Type", EscapeFilterValue(assetTypeParam ?? _assetType));
                if (dvCustomFieldValueLookups.Count > 0)
                    return dvCustomFieldValueLookups;
            }
            
            var xmlString = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataManager)
            .GetDataByFilterWithoutLookups("CustomFieldLookup", null,
                string.Format(@"<Filter><Asset_x0020_Type>{0}</Asset_x0020_Type><Custom_x0020_Field_x0020_Name>{1}</Custom_x0020_Field_x0020_Name></Filter>", System.Security.SecurityElement.Escape(assetTypeParam ?? _assetType), System.Security.SecurityElement.Escape(customFieldName.Trim())), null, 100, 0, null);
            var ds = Helper.ReturnDsFromString(xmlString);
            if (ds == null)
                throw new Exception(xmlString);
            ds.Tables[0].DefaultView.Sort = string.Format("[{0}],[{1}],[{2}]", "Asset Type", CustomFieldNameHeader, CustomFieldValueLookupHeader);
            AddItemsToList(ds.Tables[0]);
            return ds.Tables[0].DefaultView;

        }

        /// <summary>
        /// Doubles single quotes so the value can be placed inside a quoted row filter literal
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Add/Merges the DataTable contents (containing custom field value lookup names and attributes) to the combobox items
        /// </summary>
        /// <param name="dtSource">DataTable containing the items to be placed in the combobox items</param>
        private void AddItemsToList(DataTable dtSource)
        {
            if (_dtCustomFieldValueLookups == null)
                _dtCustomFieldValueLookups = dtSource;
            else
                _dtCustomFieldValueLookups.Merge(dtSource);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucCustomFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucCustomFields";
            this.Size = new System.Drawing.Size(250, 394);
            this.Load += new System.EventHandler(this.ucCustomFields_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
