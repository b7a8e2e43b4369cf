/*
 * Home panel for an Excel workbook that lists the network import sheets, each with a Load button,
 * plus Settings and Help buttons. Each Load handler activates one fixed worksheet from Globals and
 * then calls LoadSheet, which asks the workbook for its active-sheet menu control and runs
 * PerformLoad on it. When the panel loads, the Load buttons are enabled only if
 * DataManagerController.AvailableSheets holds at least one table. The Settings dialog's callback
 * reloads start-up data and repeats that check, so the buttons follow the current connection.
 */
namespace Velrilix.Caltalia.Integration.Excel.Networks.UserControls {
    using Velrilix.Caltalia.Integration.Excel.Networks.Forms;
    using Velrilix.Caltalia.Integration.Excel.Shared;
    using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows.Forms;
    using ApplicationId = Velrilix.Caltalia.Integration.Excel.Shared.ApplicationId;

    public class ucHome : UserControl {
        private IContainer components;
        private Label lblHeader;
        private Label lblNCD;
        private Label lblPPPN;
        private Label lblNDPN;
        private Label lblNCPM;
        private Label lblPPM;
        private Label lblCPM;
        private Button btnLoadNCD;
        private Button btnLoadPPPN;
        private Button btnLoadNDPN;
        private Button btnLoadNCPM;
        private Button btnLoadPPM;
        private Button btnLoadCPM;
        private Label lblDescNCD;
        private Label lblDescPPPN;
        private Label lblDescNDPN;
        private Label lblDescNCPM;
        private Label lblDescPPM;
        private Label lblDescCPM;
        private Button btnSettings;
        private Label lblDescMPM;
        private Button btnLoadMPM;
        private Label lblMPM;
        private Label lblDescNCPN;
        private Button btnLoadNCPN;
        private Label lblNCPN;
        private Button btnHelp;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label lblDescCNCMP;
        private Button btnLoadCNCMP;
        private Label lblCNCMP;
        private Button btnLoadNPGN;
        private Label lblDescNPGN;
        private Button button2;
        private Label lblNPGN;
        private Label lblNPSP;
        private Label lblDescNPSP;
        private Button btnLoadNPSP;
        public ucHome() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs through the Load event wired at the end of InitializeComponent. It replaces the
        /// designer placeholder "lblDesc" text, using \n so the auto-sized labels wrap over two or
        /// three lines. It then sets the Load buttons' enabled state before the user can click any
        /// of them.
        /// </summary>
        private void ucHome_Load(object sender, EventArgs e) {
            this.lblDescCNCMP.Text = "Create a network card and map\nport to a network device port";
            this.lblDescNCD.Text = "Used for the creation of\nnetwork cards within devices";
            this.lblDescNPGN.Text = "Used for the naming of\n network port groups";
            this.lblDescNCPN.Text = "Used for the naming of\n network card ports";
            this.lblDescPPPN.Text = "Used for the naming of patch\npanel devices patch and cable\nport names";
            this.lblDescNDPN.Text = "Used for the port naming of\nnetwork devices except patch\npanels";
            this.lblDescNPSP.Text = "Used for setting the \nnetwork port service provider";
            this.lblDescNCPM.Text = "Used for the mapping of card\ndevices ports to network\ndevice ports";
            this.lblDescPPM.Text = "Used for the mapping of patch\nports to patch ports";
            this.lblDescCPM.Text = "Used for the mapping of cable\nports to cable ports";
            this.lblDescMPM.Text = "Used for the mapping of cable\nports to patch ports";
            this.InitialiseConnection();
        }

        private void btnLoadNCD_Click(object sender, EventArgs e) {            
            // The sheet is activated before LoadSheet, so UpdateActiveSheetMenu runs while this
            // sheet is the active one.
            Globals.Sheet9.Activate();
            this.LoadSheet();
        }

        /// <summary>
        /// When UpdateActiveSheetMenu returns null, nothing is loaded and no error is raised.
        /// </summary>
        private void LoadSheet() {
            var control = Globals.ThisWorkbook.UpdateActiveSheetMenu();
            if (control != null) {
                control.PerformLoad();
            }
        }

        private void btnLoadNPGN_Click(object sender, EventArgs e) {
            Globals.Sheet11.Activate();
            this.LoadSheet();
        }

        /// <summary>
        /// Sheet numbers do not follow the button order on screen. For example, this button uses
        /// Sheet1, the card devices button uses Sheet9, the create-and-map button uses Sheet10 and
        /// the service provider button uses Sheet12.
        /// </summary>
        private void btnLoadNCPN_Click(object sender, EventArgs e) {
            Globals.Sheet1.Activate();
            this.LoadSheet();
        }

        private void btnLoadPPPN_Click(object sender, EventArgs e) {
            Globals.Sheet2.Activate();
            this.LoadSheet();
        }

        private void btnLoadNDPN_Click(object sender, EventArgs e) {
            Globals.Sheet3.Activate();
            this.LoadSheet();
        }

        private void btnLoadNCPM_Click(object sender, EventArgs e) {
            Globals.Sheet4.Activate();
            this.LoadSheet();
        }

        private void btnLoadPPM_Click(object sender, EventArgs e) {
            Globals.Sheet5.Activate();
            this.LoadSheet();
        }

        private void btnLoadCPM_Click(object sender, EventArgs e) {
            Globals.Sheet6.Activate();
            this.LoadSheet();
        }

        private void btnLoadMPM_Click(object sender, EventArgs e) {
            Globals.Sheet7.Activate();
            this.LoadSheet();
        }

        private void btnLoadNPSP_Click(object sender, EventArgs e) {
            Globals.Sheet12.Activate();
            this.LoadSheet();
        }

        private void btnSettings_Click(object sender, EventArgs e) {
            // The file version of the running assembly is passed to the dialog as ClientVersion.
            string verion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            // Whenever frmDataProvider invokes this callback, start-up data is reloaded with false
            // and the Load buttons are re-evaluated against the new AvailableSheets.
            var frm = new frmDataProvider(Globals.ThisWorkbook.Credentials, (s, evt) => {
                Globals.ThisWorkbook.DataManagerController.LoadStartUpData(false);
                this.InitialiseConnection();
            }, ApplicationId.NetworkIntegration) { ClientVersion = verion };
            // ShowDialog blocks until the dialog closes, and the using block then disposes the
            // form.
            using (frm) {
                frm.ShowDialog();
            }
        }

        private void InitialiseConnection() {
            // The null test short-circuits before Tables is read. A null AvailableSheets, or one
            // with zero tables, disables all eleven Load buttons.
            var availableData = Globals.ThisWorkbook.DataManagerController.AvailableSheets != null &&
                Globals.ThisWorkbook.DataManagerController.AvailableSheets.Tables.Count > 0;
            this.EnableUI(availableData);
        }

        /// <summary>
        /// Settings and Help are not touched, so they stay usable while no data is available.
        /// </summary>
        private void EnableUI(bool enable) {
            this.btnLoadCNCMP.Enabled = enable;
            this.btnLoadNCD.Enabled = enable;
            this.btnLoadNPGN.Enabled = enable;
            this.btnLoadNCPN.Enabled = enable;
            this.btnLoadPPPN.Enabled = enable;
            this.btnLoadNDPN.Enabled = enable;
            this.btnLoadNPSP.Enabled = enable;
            this.btnLoadNCPM.Enabled = enable;
            this.btnLoadPPM.Enabled = enable;
            this.btnLoadCPM.Enabled = enable;
            this.btnLoadMPM.Enabled = enable;
        }

        private void btnHelp_Click(object sender, EventArgs e) {
            // An existing frmWebBrowser is reused when Helper.GetFrm returns one. A null result,
            // or a form of another type, falls through the as cast to a new instance.
            var webBrowser = Helper.GetFrm(typeof(frmWebBrowser)) as frmWebBrowser ?? new frmWebBrowser();
            Helper.CentreFormOnScreen(webBrowser, this);
            // Show is modeless, so the workbook stays usable, and Activate brings a reused window
            // to the front.
            webBrowser.Show();
            webBrowser.Activate();
        }

        private void btnLoadCNCMP_Click(object sender, EventArgs e) {
            Globals.Sheet10.Activate();
            this.LoadSheet();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                // components is disposed only when disposing is true and the container exists,
                // before the base control releases its own resources.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout code. The description labels get placeholder text here that ucHome_Load
        /// replaces, and the Load event handler is attached near the end.
        /// </summary>
        private void InitializeComponent() {
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblNCD = new System.Windows.Forms.Label();
            this.lblPPPN = new System.Windows.Forms.Label();
            this.lblNDPN = new System.Windows.Forms.Label();
            this.lblNCPM = new System.Windows.Forms.Label();
            this.lblPPM = new System.Windows.Forms.Label();
            this.lblCPM = new System.Windows.Forms.Label();
            this.btnLoadNCD = new System.Windows.Forms.Button();
            this.btnLoadPPPN = new System.Windows.Forms.Button();
            this.btnLoadNDPN = new System.Windows.Forms.Button();
            this.btnLoadNCPM = new System.Windows.Forms.Button();
            this.btnLoadPPM = new System.Windows.Forms.Button();
            this.btnLoadCPM = new System.Windows.Forms.Button();
            this.lblDescNCD = new System.Windows.Forms.Label();
            this.lblDescPPPN = new System.Windows.Forms.Label();
            this.lblDescNDPN = new System.Windows.Forms.Label();
            this.lblDescNCPM = new System.Windows.Forms.Label();
            this.lblDescPPM = new System.Windows.Forms.Label();
            this.lblDescCPM = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.lblDescMPM = new System.Windows.Forms.Label();
            this.btnLoadMPM = new System.Windows.Forms.Button();
            this.lblMPM = new System.Windows.Forms.Label();
            this.lblDescNCPN = new System.Windows.Forms.Label();
            this.btnLoadNCPN = new System.Windows.Forms.Button();
            this.lblNCPN = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDescCNCMP = new System.Windows.Forms.Label();
            this.btnLoadCNCMP = new System.Windows.Forms.Button();
            this.lblCNCMP = new System.Windows.Forms.Label();
            this.btnLoadNPGN = new System.Windows.Forms.Button();
            this.lblDescNPGN = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.lblNPGN = new System.Windows.Forms.Label();
            this.lblNPSP = new System.Windows.Forms.Label();
            this.lblDescNPSP = new System.Windows.Forms.Label();
            this.btnLoadNPSP = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(4, 26);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(139, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Network Import Sheets";
            // 
            // lblNCD
            // 
            this.lblNCD.AutoSize = true;
            this.lblNCD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNCD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNCD.Location = new System.Drawing.Point(3, 223);
            this.lblNCD.Name = "lblNCD";
            this.lblNCD.Size = new System.Drawing.Size(130, 13);
            this.lblNCD.TabIndex = 1;
            this.lblNCD.Text = "Network Card Devices";
            // 
            // lblPPPN
            // 
            this.lblPPPN.AutoSize = true;
            this.lblPPPN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPPPN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPPPN.Location = new System.Drawing.Point(3, 386);
            this.lblPPPN.Name = "lblPPPN";
            this.lblPPPN.Size = new System.Drawing.Size(145, 13);
            this.lblPPPN.TabIndex = 1;
            this.lblPPPN.Text = "Patch Panel Port Naming";
            // 
            // lblNDPN
            // 
            this.lblNDPN.AutoSize = true;
            this.lblNDPN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNDPN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNDPN.Location = new System.Drawing.Point(3, 450);
            this.lblNDPN.Name = "lblNDPN";
            this.lblNDPN.Size = new System.Drawing.Size(167, 13);
            this.lblNDPN.TabIndex = 1;
            this.lblNDPN.Text = "Network Device Port Naming";
            // 
            // lblNCPM
            // 
            this.lblNCPM.AutoSize = true;
            this.lblNCPM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNCPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNCPM.Location = new System.Drawing.Point(3, 570);
            this.lblNCPM.Name = "lblNCPM";
            this.lblNCPM.Size = new System.Drawing.Size(161, 13);
            this.lblNCPM.TabIndex = 1;
            this.lblNCPM.Text = "Network Card Port Mapping";
            // 
            // lblPPM
            // 
            this.lblPPM.AutoSize = true;
            this.lblPPM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPPM.Location = new System.Drawing.Point(3, 632);
            this.lblPPM.Name = "lblPPM";
            this.lblPPM.Size = new System.Drawing.Size(117, 13);
            this.lblPPM.TabIndex = 1;
            this.lblPPM.Text = "Patch Port Mapping";
            // 
            // lblCPM
            // 
            this.lblCPM.AutoSize = true;
            this.lblCPM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblCPM.Location = new System.Drawing.Point(3, 688);
            this.lblCPM.Name = "lblCPM";
            this.lblCPM.Size = new System.Drawing.Size(116, 13);
            this.lblCPM.TabIndex = 1;
            this.lblCPM.Text = "Cable Port Mapping";
            // 
            // btnLoadNCD
            // 
            this.btnLoadNCD.Location = new System.Drawing.Point(175, 223);
            this.btnLoadNCD.Name = "btnLoadNCD";
            this.btnLoadNCD.Size = new System.Drawing.Size(75, 23);
            this.btnLoadNCD.TabIndex = 2;
            this.btnLoadNCD.Text = "Load";
            this.btnLoadNCD.UseVisualStyleBackColor = true;
            this.btnLoadNCD.Click += new System.EventHandler(this.btnLoadNCD_Click);
            // 
            // btnLoadPPPN
            // 
            this.btnLoadPPPN.Location = new System.Drawing.Point(175, 386);
            this.btnLoadPPPN.Name = "btnLoadPPPN";
            this.btnLoadPPPN.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPPPN.TabIndex = 2;
            this.btnLoadPPPN.Text = "Load";
            this.btnLoadPPPN.UseVisualStyleBackColor = true;
            this.btnLoadPPPN.Click += new System.EventHandler(this.btnLoadPPPN_Click);
            // 
            // btnLoadNDPN
            // 
            this.btnLoadNDPN.Location = new System.Drawing.Point(175, 450);
            this.btnLoadNDPN.Name = "btnLoadNDPN";
            this.btnLoadNDPN.Size = new System.Drawing.Size(75, 23);
            this.btnLoadNDPN.TabIndex = 2;
            this.btnLoadNDPN.Text = "Load";
            this.btnLoadNDPN.UseVisualStyleBackColor = true;
            this.btnLoadNDPN.Click += new System.EventHandler(this.btnLoadNDPN_Click);
            // 
            // btnLoadNCPM
            // 
            this.btnLoadNCPM.Location = new System.Drawing.Point(175, 570);
            this.btnLoadNCPM.Name = "btnLoadNCPM";
            this.btnLoadNCPM.Size = new System.Drawing.Size(75, 23);
            this.btnLoadNCPM.TabIndex = 2;
            this.btnLoadNCPM.Text = "Load";
            this.btnLoadNCPM.UseVisualStyleBackColor = true;
            this.btnLoadNCPM.Click += new System.EventHandler(this.btnLoadNCPM_Click);
            // 
            // btnLoadPPM
            // 
            this.btnLoadPPM.Location = new System.Drawing.Point(175, 632);
            this.btnLoadPPM.Name = "btnLoadPPM";
            this.btnLoadPPM.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPPM.TabIndex = 2;
            this.btnLoadPPM.Text = "Load";
            this.btnLoadPPM.UseVisualStyleBackColor = true;
            this.btnLoadPPM.Click += new System.EventHandler(this.btnLoadPPM_Click);
            // 
            // btnLoadCPM
            // 
            this.btnLoadCPM.Location = new System.Drawing.Point(175, 688);
            this.btnLoadCPM.Name = "btnLoadCPM";
            this.btnLoadCPM.Size = new System.Drawing.Size(75, 23);
            this.btnLoadCPM.TabIndex = 2;
            this.btnLoadCPM.Text = "Load";
            this.btnLoadCPM.UseVisualStyleBackColor = true;
            this.btnLoadCPM.Click += new System.EventHandler(this.btnLoadCPM_Click);
            // 
            // lblDescNCD
            // 
            this.lblDescNCD.AutoSize = true;
            this.lblDescNCD.Location = new System.Drawing.Point(9, 238);
            this.lblDescNCD.Name = "lblDescNCD";
            this.lblDescNCD.Size = new System.Drawing.Size(40, 13);
            this.lblDescNCD.TabIndex = 3;
            this.lblDescNCD.Text = "lblDesc";
            // 
            // lblDescPPPN
            // 
            this.lblDescPPPN.AutoSize = true;
            this.lblDescPPPN.Location = new System.Drawing.Point(9, 400);
            this.lblDescPPPN.Name = "lblDescPPPN";
            this.lblDescPPPN.Size = new System.Drawing.Size(40, 13);
            this.lblDescPPPN.TabIndex = 3;
            this.lblDescPPPN.Text = "lblDesc";
            // 
            // lblDescNDPN
            // 
            this.lblDescNDPN.AutoSize = true;
            this.lblDescNDPN.Location = new System.Drawing.Point(9, 463);
            this.lblDescNDPN.Name = "lblDescNDPN";
            this.lblDescNDPN.Size = new System.Drawing.Size(40, 13);
            this.lblDescNDPN.TabIndex = 3;
            this.lblDescNDPN.Text = "lblDesc";
            // 
            // lblDescNCPM
            // 
            this.lblDescNCPM.AutoSize = true;
            this.lblDescNCPM.Location = new System.Drawing.Point(9, 584);
            this.lblDescNCPM.Name = "lblDescNCPM";
            this.lblDescNCPM.Size = new System.Drawing.Size(40, 13);
            this.lblDescNCPM.TabIndex = 3;
            this.lblDescNCPM.Text = "lblDesc";
            // 
            // lblDescPPM
            // 
            this.lblDescPPM.AutoSize = true;
            this.lblDescPPM.Location = new System.Drawing.Point(9, 646);
            this.lblDescPPM.Name = "lblDescPPM";
            this.lblDescPPM.Size = new System.Drawing.Size(40, 13);
            this.lblDescPPM.TabIndex = 3;
            this.lblDescPPM.Text = "lblDesc";
            // 
            // lblDescCPM
            // 
            this.lblDescCPM.AutoSize = true;
            this.lblDescCPM.Location = new System.Drawing.Point(9, 702);
            this.lblDescCPM.Name = "lblDescCPM";
            this.lblDescCPM.Size = new System.Drawing.Size(40, 13);
            this.lblDescCPM.TabIndex = 3;
            this.lblDescCPM.Text = "lblDesc";
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(173, 21);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(76, 22);
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // lblDescMPM
            // 
            this.lblDescMPM.AutoSize = true;
            this.lblDescMPM.Location = new System.Drawing.Point(9, 757);
            this.lblDescMPM.Name = "lblDescMPM";
            this.lblDescMPM.Size = new System.Drawing.Size(40, 13);
            this.lblDescMPM.TabIndex = 7;
            this.lblDescMPM.Text = "lblDesc";
            // 
            // btnLoadMPM
            // 
            this.btnLoadMPM.Location = new System.Drawing.Point(175, 743);
            this.btnLoadMPM.Name = "btnLoadMPM";
            this.btnLoadMPM.Size = new System.Drawing.Size(75, 23);
            this.btnLoadMPM.TabIndex = 6;
            this.btnLoadMPM.Text = "Load";
            this.btnLoadMPM.UseVisualStyleBackColor = true;
            this.btnLoadMPM.Click += new System.EventHandler(this.btnLoadMPM_Click);
            // 
            // lblMPM
            // 
            this.lblMPM.AutoSize = true;
            this.lblMPM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblMPM.Location = new System.Drawing.Point(3, 743);
            this.lblMPM.Name = "lblMPM";
            this.lblMPM.Size = new System.Drawing.Size(119, 13);
            this.lblMPM.TabIndex = 5;
            this.lblMPM.Text = "Mixed Port Mapping";
            // 
            // lblDescNCPN
            // 
            this.lblDescNCPN.AutoSize = true;
            this.lblDescNCPN.Location = new System.Drawing.Point(9, 345);
            this.lblDescNCPN.Name = "lblDescNCPN";
            this.lblDescNCPN.Size = new System.Drawing.Size(40, 13);
            this.lblDescNCPN.TabIndex = 10;
            this.lblDescNCPN.Text = "lblDesc";
            // 
            // btnLoadNCPN
            // 
            this.btnLoadNCPN.Location = new System.Drawing.Point(175, 331);
            this.btnLoadNCPN.Name = "btnLoadNCPN";
            this.btnLoadNCPN.Size = new System.Drawing.Size(75, 23);
            this.btnLoadNCPN.TabIndex = 9;
            this.btnLoadNCPN.Text = "Load";
            this.btnLoadNCPN.UseVisualStyleBackColor = true;
            this.btnLoadNCPN.Click += new System.EventHandler(this.btnLoadNCPN_Click);
            // 
            // lblNCPN
            // 
            this.lblNCPN.AutoSize = true;
            this.lblNCPN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNCPN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNCPN.Location = new System.Drawing.Point(3, 331);
            this.lblNCPN.Name = "lblNCPN";
            this.lblNCPN.Size = new System.Drawing.Size(155, 13);
            this.lblNCPN.TabIndex = 8;
            this.lblNCPN.Text = "Network Card Port Naming";
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(173, 49);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(77, 23);
            this.btnHelp.TabIndex = 28;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 1);
            this.panel1.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(2, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "caltalia Network Integration";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(4, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "About caltalia Integration";
            // 
            // lblDescCNCMP
            // 
            this.lblDescCNCMP.AutoSize = true;
            this.lblDescCNCMP.Location = new System.Drawing.Point(9, 177);
            this.lblDescCNCMP.Name = "lblDescCNCMP";
            this.lblDescCNCMP.Size = new System.Drawing.Size(40, 13);
            this.lblDescCNCMP.TabIndex = 34;
            this.lblDescCNCMP.Text = "lblDesc";
            // 
            // btnLoadCNCMP
            // 
            this.btnLoadCNCMP.Location = new System.Drawing.Point(175, 151);
            this.btnLoadCNCMP.Name = "btnLoadCNCMP";
            this.btnLoadCNCMP.Size = new System.Drawing.Size(75, 23);
            this.btnLoadCNCMP.TabIndex = 33;
            this.btnLoadCNCMP.Text = "Load";
            this.btnLoadCNCMP.UseVisualStyleBackColor = true;
            this.btnLoadCNCMP.Click += new System.EventHandler(this.btnLoadCNCMP_Click);
            // 
            // lblCNCMP
            // 
            this.lblCNCMP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNCMP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblCNCMP.Location = new System.Drawing.Point(3, 151);
            this.lblCNCMP.Name = "lblCNCMP";
            this.lblCNCMP.Size = new System.Drawing.Size(139, 26);
            this.lblCNCMP.TabIndex = 32;
            this.lblCNCMP.Text = "Create Network Card && Map Port";
            // 
            // btnLoadNPGN
            // 
            this.btnLoadNPGN.Location = new System.Drawing.Point(175, 274);
            this.btnLoadNPGN.Name = "btnLoadNPGN";
            this.btnLoadNPGN.Size = new System.Drawing.Size(75, 23);
            this.btnLoadNPGN.TabIndex = 37;
            this.btnLoadNPGN.Text = "Load";
            this.btnLoadNPGN.UseVisualStyleBackColor = true;
            this.btnLoadNPGN.Click += new System.EventHandler(this.btnLoadNPGN_Click);
            // 
            // lblDescNPGN
            // 
            this.lblDescNPGN.AutoSize = true;
            this.lblDescNPGN.Location = new System.Drawing.Point(9, 287);
            this.lblDescNPGN.Name = "lblDescNPGN";
            this.lblDescNPGN.Size = new System.Drawing.Size(40, 13);
            this.lblDescNPGN.TabIndex = 39;
            this.lblDescNPGN.Text = "lblDesc";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(173, 260);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 38;
            this.button2.Text = "Load";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // lblNPGN
            // 
            this.lblNPGN.AutoSize = true;
            this.lblNPGN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNPGN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNPGN.Location = new System.Drawing.Point(3, 274);
            this.lblNPGN.Name = "lblNPGN";
            this.lblNPGN.Size = new System.Drawing.Size(113, 13);
            this.lblNPGN.TabIndex = 36;
            this.lblNPGN.Text = "Port Group Naming";
            // 
            // lblNPSP
            // 
            this.lblNPSP.AutoSize = true;
            this.lblNPSP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNPSP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNPSP.Location = new System.Drawing.Point(0, 511);
            this.lblNPSP.Name = "lblNPSP";
            this.lblNPSP.Size = new System.Drawing.Size(100, 13);
            this.lblNPSP.TabIndex = 37;
            this.lblNPSP.Text = "Service Provider";
            // 
            // lblDescNPSP
            // 
            this.lblDescNPSP.AutoSize = true;
            this.lblDescNPSP.Location = new System.Drawing.Point(9, 524);
            this.lblDescNPSP.Name = "lblDescNPSP";
            this.lblDescNPSP.Size = new System.Drawing.Size(40, 13);
            this.lblDescNPSP.TabIndex = 38;
            this.lblDescNPSP.Text = "lblDesc";
            // 
            // btnLoadNPSP
            // 
            this.btnLoadNPSP.Location = new System.Drawing.Point(175, 511);
            this.btnLoadNPSP.Name = "btnLoadNPSP";
            this.btnLoadNPSP.Size = new System.Drawing.Size(75, 23);
            this.btnLoadNPSP.TabIndex = 41;
            this.btnLoadNPSP.Text = "Load";
            this.btnLoadNPSP.UseVisualStyleBackColor = true;
            this.btnLoadNPSP.Click += new System.EventHandler(this.btnLoadNPSP_Click);
            // 
            // ucHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLoadNPSP);
            this.Controls.Add(this.lblDescNPSP);
            this.Controls.Add(this.lblNPSP);
            this.Controls.Add(this.btnLoadNPGN);
            this.Controls.Add(this.lblDescNPGN);
            this.Controls.Add(this.lblNPGN);
            this.Controls.Add(this.lblDescCNCMP);
            this.Controls.Add(this.btnLoadCNCMP);
            this.Controls.Add(this.lblCNCMP);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblDescNCPN);
            this.Controls.Add(this.btnLoadNCPN);
            this.Controls.Add(this.lblNCPN);
            this.Controls.Add(this.lblDescMPM);
            this.Controls.Add(this.btnLoadMPM);
            this.Controls.Add(this.lblMPM);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.lblDescCPM);
            this.Controls.Add(this.lblDescPPM);
            this.Controls.Add(this.lblDescNCPM);
            this.Controls.Add(this.lblDescNDPN);
            this.Controls.Add(this.lblDescPPPN);
            this.Controls.Add(this.lblDescNCD);
            this.Controls.Add(this.btnLoadCPM);
            this.Controls.Add(this.btnLoadPPM);
            this.Controls.Add(this.btnLoadNCPM);
            this.Controls.Add(this.btnLoadNDPN);
            this.Controls.Add(this.btnLoadPPPN);
            this.Controls.Add(this.btnLoadNCD);
            this.Controls.Add(this.lblCPM);
            this.Controls.Add(this.lblPPM);
            this.Controls.Add(this.lblNCPM);
            this.Controls.Add(this.lblNDPN);
            this.Controls.Add(this.lblPPPN);
            this.Controls.Add(this.lblNCD);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucHome";
            this.Size = new System.Drawing.Size(250, 774);
            this.Load += new System.EventHandler(this.ucHome_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
