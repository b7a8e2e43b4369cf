/*
 * Backs the actions-pane panel for the "Queue Summary" worksheet. It maps one selected worksheet
 * row to its discovered manufacturer and model, offers cascading manufacturer, material type and
 * model lists loaded from the discovery web service, and sends the chosen pair as two alias rows.
 * Setting SelectedSheetTarget enables or clears the pickers, and each combo's change handler
 * resets and reloads the combos below it. The sheet tracker item sti is shared by the row mapping
 * and the filter button. Queue processing runs asynchronously and re-enables its button through
 * Invoke when the completion event fires.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Discovery.UserControls
{
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class ucQueueSummary : UserControl
    {
        /// <summary>
        /// Used by the completion handler so that the button update is marshalled onto the
        /// control's thread with Invoke.
        /// </summary>
        private delegate void UpdateProcessingStatusCallBack();

        #region Constructor...
        public ucQueueSummary()
        {
            InitializeComponent();
            // sti can still be null here; the setter then enables the pickers without filling the
            // text boxes, and btnSetFilter_Click creates the item later if needed.
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
        }
        #endregion

        private SheetTrackerItem sti;
        private Excel.Range _selectedSheetTarget;

        public Excel.Range SelectedSheetTarget
        {
            // More than one row, more than one area, or an inactive first list object on the sheet
            // all lead to DisableSelection, which clears every picker and text box.
            set
            {
                _selectedSheetTarget = value;

                //Disable selection if multiple rows/areas selected or no rows are available
                if ((_selectedSheetTarget.Rows.Count > 1) || (_selectedSheetTarget.Areas.Count > 1) ||
                    (Globals.QueueSummary.ListObjects.Count > 0 && (Globals.QueueSummary.ListObjects[1].Active == false)))
                {
                    DisableSelection();
                    return;
                }
                else
                {
                    EnableSelection();
                }

                if (sti == null)
                    return;

                var rowNum = ((Excel.Range)_selectedSheetTarget.Cells[1, 1]).Row;
                // Worksheet rows map to table rows by subtracting HeaderOffset. With 10 data rows,
                // sheet row 3 maps to index 0 and row 12 to index 9. Row 13 gives index 10, and
                // any row above 3, disables selection.
                if (rowNum < HeaderOffset || rowNum - HeaderOffset >= sti.Source.Tables[0].Rows.Count) { DisableSelection(); return; }

                //Now that we have a valid record set the edit fields on the form
                txtManufacturer.Text = sti.Source.Tables[0].Rows[(rowNum - HeaderOffset)]["Manufacturer"].ToString();
                // The same data row fills both the new-material boxes and the discovered-value
                // boxes, so the alias always uses the discovered text.
                txtModel.Text = sti.Source.Tables[0].Rows[(rowNum - HeaderOffset)]["Model"].ToString();
                txtAliasManufacturer.Text = sti.Source.Tables[0].Rows[(rowNum - HeaderOffset)]["Manufacturer"].ToString();
                txtAliasModel.Text = sti.Source.Tables[0].Rows[(rowNum - HeaderOffset)]["Model"].ToString();
            }

            get
            {
                return _selectedSheetTarget;
            }
        }

        #region ucQueueSummary constants...
        private const string _sheetName = "Queue Summary";
        /// <summary>
        /// Sheet row of the first data row. Reload activates B3 for the same reason.
        /// </summary>
        private const int HeaderOffset = 3;
        #endregion

        #region ucQueueSummary events...
        private void btnHome_Click(object sender, EventArgs e)
        {
            // Replaces the whole pane content, so this control is dropped in favour of a new home
            // control.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            //Get the Sheet Tracker object for the worksheet's corresponding SheetTrackerItem object...
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            if (sti == null)
            {
                // Creates and registers a tracker item when none exists, so the filter dialog
                // always receives a non-null item.
                sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName, null);
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(sti);
            }

            using (var frm = new frmFilter(Globals.ThisWorkbook.Credentials, sti, false, ApplicationId.Discovery))
                frm.ShowDialog();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            //Reload the queue summary
            Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, true, true);
            // Moves the selection back to B3, the first row that the setter maps to table data.
            Globals.QueueSummary.Range["B3:B3", "B3:B3"].Activate();
        }

        private void ucQueueSummary_Load(object sender, EventArgs e)
        {
            //Get the Manufacturer data
            var ws = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);
            var dr = ws.GetManufacturerList();
            var ds = Helper.ReturnDsFromString(dr.OuterXml);
            var dt = ds.Tables["Manufacturers"];
            // A blank row with ID 0 goes at index 0 as the "nothing chosen" entry.
            // GetMaterialTypes treats index 0 as no manufacturer.
            var addNewManufacturer = dt.NewRow();

            addNewManufacturer["ID"] = 0;
            addNewManufacturer["Name"] = string.Empty;
            dt.Rows.InsertAt(addNewManufacturer, 0);

            cboManufacturer.DataSource = dt;
            cboManufacturer.DisplayMember = "Name";
            cboManufacturer.ValueMember = "ID";

            cboAliasMaterialType.Enabled = false;
            cboModel.Enabled = false;
            btnCreateAlias.Enabled = false;

            // Leaves every picker disabled and unselected until a valid row is selected.
            DisableSelection();
        }

        private void cboManufacturer_SelectedValueChanged(object sender, EventArgs e)
        {
            //Get the material types
            GetMaterialTypes();

            // Resets both dependent combos on every manufacturer change. The material type combo
            // is enabled again only when a non-blank manufacturer is shown.
            cboAliasMaterialType.SelectedIndex = -1;
            cboAliasMaterialType.Enabled = false;
            cboModel.SelectedIndex = -1;
            cboModel.Enabled = false;

            if (cboManufacturer.Text != string.Empty)
                cboAliasMaterialType.Enabled = true;
        }

        private void cboAliasMaterialType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboModel.SelectedIndex = -1;
            cboModel.Enabled = false;
            // Detaching the data source drops models from the previous material type. A blank type
            // leaves the model combo empty and disabled.
            cboModel.DataSource = null;

            if (cboAliasMaterialType.Text == string.Empty)
                return;

            // get the model type
            GetModelData();
            cboModel.Enabled = true;
        }

        private void cboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Create Alias becomes available only once a non-blank model is chosen.
            if (cboModel.Text != string.Empty)
                btnCreateAlias.Enabled = true;
            else
                btnCreateAlias.Enabled = false;
        }

        #endregion
        private void btnCreateAlias_Click(object sender, EventArgs e)
        {
            //Check the user wants to continue with the update...
            DialogResult response = MessageBox.Show(
                "Are you sure you want to create the specified alias?",
                "Create alias", MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

            // Only Yes continues; both No and Cancel abort without sending anything.
            if (response != DialogResult.Yes)
                return;

            var dsEdits = new DataSet("Request");
            // Each alias row pairs a field name with the chosen value and the discovered alias. ID
            // is 0 for both rows.
            var dtEdits = new DataTable("Discovery.Aliases");

            dtEdits.Columns.Add("ID");
            dtEdits.Columns.Add("Field Name");
            dtEdits.Columns.Add("caltalia Value");
            dtEdits.Columns.Add("Alias");

            dsEdits.Tables.Add(dtEdits);

            DataRow createManufacturer = dtEdits.NewRow();
            createManufacturer["ID"] = 0;
            createManufacturer["Field Name"] = "Manufacturer";
            // Keeps the text before the last '(' and trims it, so "Acme (12)" becomes "Acme". Text
            // without '(' makes LastIndexOf return -1, and Remove then throws.
            createManufacturer["caltalia Value"] = cboManufacturer.Text.Remove(cboManufacturer.Text.LastIndexOf('(')).Trim();
            createManufacturer["Alias"] = txtAliasManufacturer.Text;

            dtEdits.Rows.Add(createManufacturer);

            DataRow createModel = dtEdits.NewRow();
            createModel["ID"] = 0;
            createModel["Field Name"] = "Model";
            createModel["caltalia Value"] = cboModel.Text;
            createModel["Alias"] = txtAliasModel.Text;

            dtEdits.Rows.Add(createModel);

            //Call the data update webservice...
            var ws = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);
            // The version info decides the payload format: a diffgram when concurrency is on,
            // plain row XML when it is off.
            bool concurrencyEnabled = GetConcurrencyInfo(ws);

            #region TraceWriteToConsole...
            Trace.Write(String.Format("Inserting new aliases via web service at {0}\r\n", DateTime.Now.ToLongTimeString()));
            #endregion

            // Each row is sent separately. A response containing "ErrorItem" is reported as a
            // duplicate and the loop moves on, so one duplicate does not stop the other row.
            foreach (DataRow dr in dtEdits.Rows)            
            {
                // if we are an older database, there is no concurrency queue
                var result = concurrencyEnabled ? ws.InsertData(Helper.WriteDiffGram(dr)) : ws.InsertData(Helper.WriteDataRowXML(dr));
                                    
                #region TraceWriteToConsole...
                if (result.Contains("ErrorItem"))
                    Helper.WriteResponseTraceOutput(String.Format("Duplicate alias for {0}: The alias will be ignored.", dr["Field Name"]));
                else
                    Helper.WriteResponseTraceOutput(String.Format("Response for {0} alias: \r\n{1}", dr["Field Name"], result));
                #endregion
            }
        }

        private static bool GetConcurrencyInfo(Service webService)
        {
            // Reads the Concurrency column of the first row of the first table. bool.Parse accepts
            // only "true" or "false" (case-insensitive) and throws on anything else.
            return bool.Parse(Helper.ReturnDsFromString(webService.GetVersionInfo()).Tables[0].Rows[0]["Concurrency"].ToString());
        }

        #region Process Discovery Queue Items...
        private void btnProcessQueue_Click(object sender, EventArgs e)
        {
            Service ws = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);

            //Check the user wants to continue with the update...
            DialogResult response = MessageBox.Show(
                "Are you sure you want to process the existing queue data?",
                "Process the discovery queue", MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

            if (response != DialogResult.Yes)
                return;

            // The handler is attached to this service instance just before the call. The button
            // stays disabled until the completion event re-enables it.
            ws.ProcessDiscoveryQueueItemsCompleted += ws_ProcessDiscoveryQueueItemsCompleted;
            ws.ProcessDiscoveryQueueItemsAsync();

            btnProcessQueue.Enabled = false;
        }

        void ws_ProcessDiscoveryQueueItemsCompleted(object sender, ProcessDiscoveryQueueItemsCompletedEventArgs e)
        {
            // The message is shown whether the call succeeded, failed or was cancelled, because
            // the event arguments are not inspected.
            MessageBox.Show("The processing of the queue items has completed.", "Processing complete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            UpdateProcessingStatusCallBack UpdateProcessingStatus =
                new UpdateProcessingStatusCallBack(this.UpdateProcessingStatus);

            // Invoke runs the button update on the thread that owns this control.
            this.Invoke(UpdateProcessingStatus);
        }

        private void UpdateProcessingStatus()
        {
            btnProcessQueue.Enabled = true;
        }

        #endregion

        /// <summary>
        /// Each combo's enabled state follows the one above it. A blank manufacturer keeps material
        /// type, model and Create Alias disabled.
        /// </summary>
        public void EnableSelection()
        {
            this.SuspendLayout();

            cboManufacturer.Enabled = true;
            cboAliasMaterialType.Enabled = cboManufacturer.Text != string.Empty;
            cboModel.Enabled = cboAliasMaterialType.Text != string.Empty;

            btnCreateAlias.Enabled = cboModel.Text != string.Empty;

            this.ResumeLayout();
        }

        public void DisableSelection()
        {
            this.SuspendLayout();

            cboManufacturer.Enabled = false;
            // Setting SelectedIndex to -1 raises the combos' change handlers, which cascade the
            // same reset down the chain.
            cboManufacturer.SelectedIndex = -1;
            
            cboAliasMaterialType.Enabled = false;
            cboAliasMaterialType.SelectedIndex = -1;
            
            cboModel.Enabled = false;
            cboModel.SelectedIndex = -1;
            
            btnCreateAlias.Enabled = false;

            txtAliasManufacturer.Clear();
            txtAliasModel.Clear();
            txtManufacturer.Clear();
            txtModel.Clear();
            
            this.ResumeLayout();
        }

        #region Helper...
        private void GetMaterialTypes()
        {
            try
            {
                // Index 0 is the blank placeholder, so the current material type list stays as it
                // is and no service call is made.
                if (cboManufacturer.SelectedIndex <= 0)
                    return;
                
                var ws = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);
                var dr = ws.GetMaterialTypesByManufacturer(int.Parse(cboManufacturer.SelectedValue.ToString()));

                if (dr == null)
                    return;

                var ds = Helper.ReturnDsFromString(dr.OuterXml);

                DataTable dt = ds.Tables["MaterialTypes"];

                // When the response has no MaterialTypes table, an empty one with ID and Type
                // columns is built, so the combo still gets its blank entry.
                if (dt == null)
                {
                    ds.Tables.Add(new DataTable("MaterialTypes"));
                    dt = ds.Tables["MaterialTypes"];
                    dt.Columns.Add("ID");
                    dt.Columns.Add("Type");
                }
                
                var addNewType = dt.NewRow();

                addNewType["ID"] = 0;
                addNewType["Type"] = string.Empty;

                dt.Rows.InsertAt(addNewType, 0);

                cboAliasMaterialType.DataSource = dt;
                cboAliasMaterialType.DisplayMember = "Type";
                cboAliasMaterialType.ValueMember = "ID";
            }
            catch (Exception ex)
            {
                // Any failure is only written to debug output, and the material type list keeps
                // its previous contents.
                Debug.WriteLine(ex.StackTrace);
            }
        }

        private void GetModelData()
        {
            //Get Model Types
            var ws = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Discovery);

            // Index 0 is the blank placeholder. The manufacturer ID comes from the ID value member
            // bound in ucQueueSummary_Load.
            string materialType = cboAliasMaterialType.SelectedIndex > 0 ? cboAliasMaterialType.Text : String.Empty;
            int manufacturerId = int.Parse(cboManufacturer.SelectedValue.ToString());

            // Both a real material type and a non-zero manufacturer are required before the
            // service is called.
            if (!(materialType.Length > 0 && manufacturerId > 0))
                return;
            
            // Removes the text from the last '(' onward, so "Printer (4)" becomes "Printer" before
            // the lookup.
            materialType = materialType.Remove(materialType.LastIndexOf('(')).Trim();
            var dr = ws.GetMaterialModels(materialType, manufacturerId);

            if (dr == null)
                return;

            var ds = Helper.ReturnDsFromString(dr.OuterXml);

            var dt = ds.Tables["MaterialModels"];

            // Same fallback as for material types, with ID and Model columns.
            if (dt == null)
            {
                ds.Tables.Add(new DataTable("MaterialModels"));
                dt = ds.Tables["MaterialModels"];
                dt.Columns.Add("ID");
                dt.Columns.Add("Model");
            }

            var addNewModel = dt.NewRow();

            addNewModel["ID"] = 0;
            addNewModel["Model"] = string.Empty;

            dt.Rows.InsertAt(addNewModel, 0);

            // Unlike GetMaterialTypes, this method has no catch, so its exceptions reach
            // cboAliasMaterialType_SelectedIndexChanged.
            cboModel.DataSource = dt;
            cboModel.DisplayMember = "Model";
            cboModel.ValueMember = "ID";

        }
        #endregion
    }

}
