/*
 * Builds the per-sheet panel for the workbook's actions pane. The constructor finds or creates the
 * sheet's tracker item, adds a lookup control when the tracker's data set has more than one table,
 * and sets the units note. The tracker's SourceDataChanged event drives the Synchronize button,
 * which is green and enabled only while the first table holds pending changes. Loading a page goes
 * from the load manager through the data manager controller, after which the event is rewired and
 * button state refreshed. Callers push errors in through ClearErrors, AddError and ShowErrors, and
 * a right-click menu exports them.
 */
using Velrilix.Caltalia.Integration.Excel.Forms;
using Velrilix.Caltalia.Integration.Excel.Properties;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.UserControls
{
    using Excel = Microsoft.Office.Interop.Excel;
    public partial class ucSheetMenu : UserControl, IPaginatedControl
    {
        /// <summary>
        /// Tracker item holding this sheet's source data set; shared with the filter, image and
        /// lookup forms it is passed to.
        /// </summary>
        private SheetTrackerItem _sti;
        private readonly string _sheetName;
        private readonly string _entityName;

        public ucSheetMenu()
        {
            InitializeComponent();
        }

        public ucSheetMenu(string sheetName)
            : this()
        {
            lblHeader.Text = sheetName;
            _sheetName = sheetName;
            // A sheet with no tracker yet gets one created and registered, so later lookups for
            // the same sheet name find it.
            _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

            //  If there is no sheet tracker item. It may need to be created first. 
            //  Examples would be Asset~Shelf and Asset~Cabinet
            if (_sti == null)
            {
                // A null result aborts construction with an exception, so the panel is never built
                // without a tracker item.
                _sti = Globals.ThisWorkbook.DataManagerController.CreateSheetTrackerItem(_sheetName);
                if (_sti == null) { throw new Exception(string.Format("There was an error loading this sheet - {0}\n\nPlease check your WebService settings.", _sheetName)); }
                Globals.ThisWorkbook.DataManagerController.sheetTracker.AddSheetTracker(_sti);
            }

            // Read only after _sti is known to be non-null; it is passed to every LoadData call.
            _entityName = _sti.EntityName;

            // Must run after _sti is set, because it reads _sti.Source.Tables.
            LoadLookups();

            // The units note is shown only for sheets prefixed "Material~" and the two named asset
            // sheets; its designer text is replaced by Helper.ImperialText when the web service
            // reports imperial units.
            if (_sheetName.StartsWith("Material~") || _sheetName.Equals("Assets~Shelf") || _sheetName.Equals("Assets~Cabinet"))
            {
                lbMetric.Visible = true;
                if (Helper.IsImperial(Helper.GetWebService(Globals.ThisWorkbook.Credentials,ApplicationId.Excel)) == true)
                
                {
                    lbMetric.Text = Helper.ImperialText;
                }
            }
            else
            {
                lbMetric.Visible = false;
            }
        }

        #region "Events"
        /// <summary>
        /// Removing the handler before adding it keeps a repeated subscription from firing twice;
        /// the direct call then sets Synchronize state from the current data. The control's height
        /// is finally cut to 10 px below the error box.
        /// </summary>
        private void ucSheetMenu_Load(object sender, EventArgs e)
        {
            DisableControls();

            if (_sti != null)
            {
                _sti.SourceDataChanged -= sti_SourceDataChanged;
                _sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
                btnViewImage.Enabled = _sti.ContainsImage;
            }

            AdjustErrorGroupBox();

            Height = grpErrors.Top + grpErrors.Height + 10;
        }

        /// <summary>
        /// With no lookup control the error box goes 10 px under the info message, so with its top
        /// at 160 and height 40 the box top is 210.
        /// </summary>
        private void AdjustErrorGroupBox()
        {
            if (Controls.ContainsKey("ucLookup"))
            {
                var lookupControl = Controls["ucLookup"];
                grpErrors.Top = lookupControl.Top + lookupControl.Height + 5;
            }
            else
            {
                grpErrors.Top = lblInfoMessage.Top + lblInfoMessage.Height + 10;
            }
        }
        
        private void btnHome_Click(object sender, EventArgs e)
        {
            // Clearing the pane discards this panel and shows the home control in its place.
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            if (_sti == null) { return; }

            // The filter dialog is modal and is disposed once it closes.
            using (var filter = new frmFilter(Globals.ThisWorkbook.Credentials, _sti, UserSettings.VelrilixIntegration_WebService, _sti.FilterByLocation, ApplicationId.Excel))
            {
                filter.ShowDialog();
            }
        }

        private void ucLoadManager_LoadDataClicked(object sender, LoadDataEventArgs e)
        {
            // An enabled Synchronize button means unsynchronized changes exist; loading goes ahead
            // only on Yes, and the default button is No.
            var isOKToLoad = true;
            //tell user that something was updated but not sync'ed
            if (btnSync.Enabled)
            {
              isOKToLoad =  MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            if (isOKToLoad == false) return;
           
            DisableControls();
            ucLoadManager.Enabled = false;

            // The values passed to LoadData are the negations of the first table view's AllowNew
            // and AllowDelete.
            bool DefaultViewAllowsInsert = !_sti.Source.Tables[0].DefaultView.AllowNew;
            bool DefaultViewAllowsDelete = !_sti.Source.Tables[0].DefaultView.AllowDelete;
            
            // LoadData's result is handed back to the load manager through e.PageLoaded; when
            // lookups were refreshed the lookup control rebinds to the new data.
            e.PageLoaded = Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, _entityName, e.PageSize, e.Page, e.RefreshLookups, true,DefaultViewAllowsInsert,DefaultViewAllowsDelete);
            if (e.RefreshLookups && Controls.ContainsKey("ucLookup"))
            {
                ((ucLookUp)Controls["ucLookup"]).BindData();
            }

            if (_sti != null)
            {
                _sti.SourceDataChanged -= sti_SourceDataChanged;
                _sti.SourceDataChanged += sti_SourceDataChanged;
                sti_SourceDataChanged(null, null);
                btnViewImage.Enabled = _sti.ContainsImage;
            }

            ucLoadManager.Enabled = true;
        }

        /// <summary>
        /// Takes the text in column 1 of the active cell's row as the line ID; "17" gives 17, while
        /// blank or non-numeric text leaves TryParse's 0.
        /// </summary>
        private static int GetActiveLineID()
        {
            var activeSheet = (Excel.Worksheet) Globals.ThisWorkbook.ActiveSheet;
            var activeCell = activeSheet.Application.ActiveCell;

            var cell = (Excel.Range) activeSheet.Cells[activeCell.Row, 1];
            int lineid;
            int.TryParse(cell.Text.ToString(), out lineid);

            return lineid;
        }

        private void btnViewImage_Click(object sender, EventArgs e)
        {
            var currentRow = GetActiveLineID();
            // The name comes from the active worksheet, not from _sheetName.
            var sheetName = ((Excel.Worksheet)Globals.ThisWorkbook.ActiveSheet).Name;
            var form = new frmImageManager(currentRow, sheetName, _sti);

            form.Show();
        }

        private void lstErrors_DoubleClick(object sender, EventArgs e)
        {
            // Only the list index is passed, so the controller resolves which error it refers to.
            if (lstErrors.SelectedIndex >= 0) { Globals.ThisWorkbook.DataManagerController.ShowSelectedErrorInSheet(lstErrors.SelectedIndex); }
        }

        /// <summary>
        /// GetChanges returns null when the first table has no added, modified or deleted rows; if
        /// Source is null the button state is left as is but still repainted.
        /// </summary>
        internal void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (_sti == null)
            {
                _sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            }

            if (_sti.Source != null)
            {
                //Check for changes to highlight the button
                if (_sti.Source.Tables[0].GetChanges() != null)
                {
                    btnSync.BackColor = System.Drawing.Color.LightGreen;
                    btnSync.ForeColor = System.Drawing.Color.Blue;
                    btnSync.Enabled = true;
                }
                else
                {
                    btnSync.ResetBackColor();
                    btnSync.ResetForeColor();
                    btnSync.UseVisualStyleBackColor = true;
                    btnSync.Enabled = false;
                }
            }

            btnSync.Refresh();
        }

        private void lstErrors_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-click opens the export menu at the cursor; any other button hides it.
                contextMenuStrip1.Show(MousePosition);
            }
            else
            {
                contextMenuStrip1.Visible = false;
            }
         
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item's text and every message currently in the list are passed to the
            // exporter.
            ExportErrorHelper.ExportErrors(e.ClickedItem.Text, _sheetName, lstErrors.Items.Cast<string>());
        }

        private void LoadLookups()
        {
            // One table or none means no lookup tables, so no lookup control is added; the name
            // "ucLookup" is the key other methods search Controls for.
            if (_sti.Source.Tables.Count <= 1) { return; }

            var ucLookup = new ucLookUp(_sheetName, _sti) { Name = "ucLookup" };
            ucLookup.PlaceControl(lblHeader.Left, 212, Width);
            Controls.Add(ucLookup);
        }
        #endregion

        #region "Methods"
        private void DisableControls()
        {
            btnSync.Enabled = false;
            btnViewImage.Enabled = false;
        }
        #endregion

        /// <summary>
        /// The handler is detached while synchronizing, and the state is refreshed once afterwards
        /// on both success and failure; finally reattaches it whatever happens.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                _sti.SourceDataChanged -= sti_SourceDataChanged;
                btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sti_SourceDataChanged(null, null);
            }
            finally
            {
                _sti.SourceDataChanged += sti_SourceDataChanged;
            }
        }

        public void ShowErrors()
        {
            lstErrors.Visible = true;
            grpErrors.Visible = true;
        }

        /// <summary>
        /// Empties the list and hides both the list and its group box; ShowErrors makes them
        /// visible again.
        /// </summary>
        public void ClearErrors()
        {
            lstErrors.Items.Clear();

            lstErrors.Visible = false;
            grpErrors.Visible = false;
        }

        public void AddError(string errMsg)
        {
            lstErrors.Items.Add(errMsg);
        }

        /// <summary>
        /// PageSize and CurrentPage forward straight to the load manager to satisfy
        /// IPaginatedControl.
        /// </summary>
        public int PageSize
        {
            get => this.ucLoadManager.PageSize; set => this.ucLoadManager.PageSize = value;
        }

        public int CurrentPage
        {
            get => this.ucLoadManager.CurrentPage; set => this.ucLoadManager.CurrentPage = value;
        }

        public void UpdateRefreshLookups()
        {
            // Same table-count test as LoadLookups: without lookup tables the refresh option is
            // disabled, otherwise an existing lookup control rebinds.
            if (_sti.Source.Tables.Count <= 1)
            {
                ucLoadManager.DisableRefreshLookups();
            }
            else if (Controls.ContainsKey("ucLookup"))
            {
                ((ucLookUp)Controls["ucLookup"]).BindData();
            }
        }
    }
}
