/*
 * Drives the task-pane panel for one tracked sheet, found by a fixed name. It shows when that
 * sheet was last synchronized, and it lights up the Synchronize button only while the sheet's
 * first source table holds uncommitted changes. The constructor looks up the shared tracker item
 * `sti` and adds a lookup control. It also subscribes to the item's change event, which is what
 * keeps the button state current. The sync and load handlers look the item up again if it is still
 * null, then call the change handler to repaint the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Networks.Properties;

namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls
{
    public class ucCreateNetworkCardAndMapPort : UserControl, INetworkControl
    {
        /// <summary>
        /// Stays null if no tracker item matched at construction; later handlers look it up again
        /// before use.
        /// </summary>
        SheetTrackerItem sti;
        /// <summary>
        /// One key used for the tracker lookup, the lookup control, Synchronise and LoadData, so
        /// all of them act on the same sheet.
        /// </summary>
        const string _sheetName = "Create Network Card & Map Port";

        private IContainer components = null;
        private Button btnHome;
        private Button btnSync;
        private Label lblDate;
        private Label lblTime;
        private Label lblSyncHead;
        private Label lblDB;
        private Label lblHeader;
        private Label lblDataBaseValue;
        private Label lblDateValue;
        private Label lblTimeValue;
        private GroupBox grpErrors;
        private ListBox lstErrors;
        private Label lblMetric;
        private Button btnLoad;

        public ucCreateNetworkCardAndMapPort()
        {
            InitializeComponent();
            sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            ucLookUp _lkup = new ucLookUp(_sheetName) { Name = "ucLookup" };
            _lkup.PlaceControl(this.lblHeader.Left, 140, this.Width);
            this.Controls.Add(_lkup);
            // Without a tracker item there is nothing to watch, so the button keeps its designer
            // state of disabled.
            if (sti == null) return;
            UpdateLastSyncDisplay();
            // Removing before adding guarantees exactly one subscription. The direct call then
            // sets the initial button state.
            sti.SourceDataChanged -= sti_SourceDataChanged;
            sti.SourceDataChanged += sti_SourceDataChanged;
            sti_SourceDataChanged(null, null);
        }

        private void ucCreateNetworkCardAndMapPort_Load(object sender, EventArgs e)
        {
            if (sti != null)
            {
                if (sti.Source != null)
                    Globals.ThisWorkbook.EnableAddButtons();
                else
                    Globals.ThisWorkbook.DisableAddButtons();
            }
            // Finds the lookup by the name given in the constructor; indexing [0] throws if it is
            // absent. For example, a lookup at Top 140 with Height 300 puts grpErrors at 445 and
            // the panel height at 445+134+10=589.
            Control c = this.Controls.Find("ucLookup", true)[0];
            grpErrors.Top = c.Top + c.Height + 5;
            this.Height = grpErrors.Top + grpErrors.Height + 10;

            if (Helper.IsImperial(Helper.GetWebService(Globals.ThisWorkbook.Credentials, Shared.ApplicationId.Networks)))
            {
                lblMetric.Text = Helper.ImperialText;
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            Globals.ThisWorkbook.ActionsPane.Controls.Clear();
            Globals.ThisWorkbook.ActionsPane.Controls.Add(new ucHome());
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                // Detached while synchronizing so the event cannot flip the button mid-run. The
                // finally block reattaches it once, on success or failure.
                sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                this.btnSync.Enabled = false;
                Globals.ThisWorkbook.DataManagerController.Synchronise(_sheetName);

                if (sti == null)
                    sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);

                // Stamped with local time only after Synchronise returns without throwing.
                sti.LastSyncDateTime = DateTime.Now;
                UpdateLastSyncDisplay();
                sti_SourceDataChanged(null, null);
            }
            catch (Exception ex)
            {
                // After a failure the button state is recomputed, so it stays enabled if changes
                // remain.
                MessageBox.Show(ex.Message, "Synchronize", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (sti != null)
                    sti_SourceDataChanged(null, null);
            }
            finally
            {
                if (sti != null)
                    sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
            }
        }

        /// <summary>
        /// When Source is null the colors and enabled state are left untouched, and only a repaint
        /// happens.
        /// </summary>
        void sti_SourceDataChanged(object sender, EventArgs e)
        {
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti.Source != null)
            {
                // GetChanges returns null when the table has no added, modified or deleted rows.
                if (sti.Source.Tables[0].GetChanges() != null)
                {
                    this.btnSync.Enabled = true;
                    this.btnSync.BackColor = Color.LightGreen;
                    this.btnSync.ForeColor = Color.Blue;
                }
                else
                {
                    this.btnSync.Enabled = false;
                    this.btnSync.BackColor = SystemColors.Control;
                    this.btnSync.ForeColor = SystemColors.ControlText;
                }
            }
            this.btnSync.Refresh();
        }

        private void UpdateLastSyncDisplay()
        {
            // MinValue means no sync has been recorded, so the labels keep their "--" placeholder.
            if (sti.LastSyncDateTime == DateTime.MinValue) return;

            this.lblTimeValue.Text = sti.LastSyncDateTime.ToShortTimeString();
            this.lblDateValue.Text = sti.LastSyncDateTime.ToShortDateString();
        }

        public void ClearErrors()
        {
            this.lstErrors.Items.Clear();
            // Hides the enclosing group box along with the emptied list.
            this.lstErrors.Parent.Visible = false;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            bool shouldLoad = true;
            // An enabled Synchronize button means unsynchronized changes exist. The prompt
            // defaults to No so a stray Enter keeps the data.
            if (this.btnSync.Enabled)
                shouldLoad = MessageBox.Show(Resources.ConfirmLoadWithNotSynchronizedData, "Load", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes;

            if (!shouldLoad) return;

            Globals.ThisWorkbook.DataManagerController.LoadData(_sheetName, 0, 0, true, false, false, true);
            //activate cell B3 on load
            Globals.Sheet10.Range["B3:B3", "B3:B3"].Activate();
            ((ucLookUp)this.Controls.Find("ucLookup", true)[0]).BindData();
            // Loading may create the tracker item, so it is fetched again before wiring the event.
            if (sti == null)
                sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
            if (sti != null)
            {
                sti.SourceDataChanged -= new EventHandler(sti_SourceDataChanged);
                sti.SourceDataChanged += new EventHandler(sti_SourceDataChanged);
                sti_SourceDataChanged(null, null);
            }
        }

        /// <summary>
        /// Runs the same path as a user click, including the confirmation prompt.
        /// </summary>
        public void PerformLoad()
        {
            this.btnLoad.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. grpErrors starts hidden, and the Load handler later moves
        /// it below the lookup control.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnHome = new Button();
            this.btnSync = new Button();
            this.lblDate = new Label();
            this.lblTime = new Label();
            this.lblSyncHead = new Label();
            this.lblDB = new Label();
            this.lblHeader = new Label();
            this.lblDataBaseValue = new Label();
            this.lblDateValue = new Label();
            this.lblTimeValue = new Label();
            this.grpErrors = new GroupBox();
            this.lstErrors = new ListBox();
            this.lblMetric = new Label();
            this.btnLoad = new Button();
            this.grpErrors.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHome
            // 
            this.btnHome.Location = new Point(167, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(78, 23);
            this.btnHome.TabIndex = 15;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new EventHandler(this.btnHome_Click);
            // 
            // btnSync
            // 
            this.btnSync.Enabled = false;
            this.btnSync.Location = new Point(168, 76);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new Size(78, 23);
            this.btnSync.TabIndex = 14;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new EventHandler(this.btnSync_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new Point(3, 71);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(37, 13);
            this.lblDate.TabIndex = 13;
            this.lblDate.Text = "Date:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new Point(3, 52);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(38, 13);
            this.lblTime.TabIndex = 12;
            this.lblTime.Text = "Time:";
            // 
            // lblSyncHead
            // 
            this.lblSyncHead.AutoSize = true;
            this.lblSyncHead.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSyncHead.Location = new Point(3, 33);
            this.lblSyncHead.Name = "lblSyncHead";
            this.lblSyncHead.Size = new Size(109, 13);
            this.lblSyncHead.TabIndex = 11;
            this.lblSyncHead.Text = "Last synchronized";
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDB.Location = new Point(3, 11);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new Size(64, 13);
            this.lblDB.TabIndex = 10;
            this.lblDB.Text = "Database:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHeader.Location = new Point(4, 123);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(190, 13);
            this.lblHeader.TabIndex = 9;
            this.lblHeader.Text = "Create Network Card && Map Port";
            // 
            // lblDataBaseValue
            // 
            this.lblDataBaseValue.AutoSize = true;
            this.lblDataBaseValue.Location = new Point(75, 11);
            this.lblDataBaseValue.Name = "lblDataBaseValue";
            this.lblDataBaseValue.Size = new Size(15, 13);
            this.lblDataBaseValue.TabIndex = 30;
            this.lblDataBaseValue.Text = "--";
            // 
            // lblDateValue
            // 
            this.lblDateValue.AutoSize = true;
            this.lblDateValue.Location = new Point(47, 71);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new Size(15, 13);
            this.lblDateValue.TabIndex = 29;
            this.lblDateValue.Text = "--";
            // 
            // lblTimeValue
            // 
            this.lblTimeValue.AutoSize = true;
            this.lblTimeValue.Location = new Point(47, 52);
            this.lblTimeValue.Name = "lblTimeValue";
            this.lblTimeValue.Size = new Size(15, 13);
            this.lblTimeValue.TabIndex = 28;
            this.lblTimeValue.Text = "--";
            // 
            // grpErrors
            // 
            this.grpErrors.Controls.Add(this.lstErrors);
            this.grpErrors.Location = new Point(2, 442);
            this.grpErrors.Name = "grpErrors";
            this.grpErrors.Size = new Size(242, 134);
            this.grpErrors.TabIndex = 45;
            this.grpErrors.TabStop = false;
            this.grpErrors.Text = "Errors to be resolved";
            this.grpErrors.Visible = false;
            // 
            // lstErrors
            // 
            this.lstErrors.FormattingEnabled = true;
            this.lstErrors.HorizontalScrollbar = true;
            this.lstErrors.Location = new Point(7, 19);
            this.lstErrors.Name = "lstErrors";
            this.lstErrors.Size = new Size(229, 108);
            this.lstErrors.TabIndex = 35;
            // 
            // lblMetric
            // 
            this.lblMetric.AutoSize = true;
            this.lblMetric.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMetric.ForeColor = Color.Black;
            this.lblMetric.Location = new Point(5, 104);
            this.lblMetric.Name = "lblMetric";
            this.lblMetric.Size = new Size(238, 13);
            this.lblMetric.TabIndex = 68;
            this.lblMetric.Text = "Length is displayed in \"mm\" and weight is in \"kg\" ";
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new Point(184, 47);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(61, 23);
            this.btnLoad.TabIndex = 69;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // ucCreateNetworkCardAndMapPort
            // 
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.lblMetric);
            this.Controls.Add(this.grpErrors);
            this.Controls.Add(this.lblDataBaseValue);
            this.Controls.Add(this.lblDateValue);
            this.Controls.Add(this.lblTimeValue);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSyncHead);
            this.Controls.Add(this.lblDB);
            this.Controls.Add(this.lblHeader);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucCreateNetworkCardAndMapPort";
            this.Size = new Size(250, 648);
            this.Load += new EventHandler(this.ucCreateNetworkCardAndMapPort_Load);
            this.grpErrors.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
