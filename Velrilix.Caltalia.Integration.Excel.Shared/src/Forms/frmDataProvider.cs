/*
 * Lets the user edit and save the web service URL, proxy host and port, page size, lookup size and
 * a JavaScript-error flag held in UserSettings, and shows the service's connection status. On Load
 * the fields are filled from UserSettings, LoadStartUpData asks the service for version info, and
 * LoadStatus colours the status labels from the shared DataProviderInfo. Any edit enables Save,
 * which validates the sizes and writes the values back. Reconnect repeats the version query and
 * then notifies the caller. Ctrl+Shift+D opens a trace window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.Properties;

namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    public class frmDataProvider : Form
    {
        /// <summary>
        /// Raised only after a Reconnect click, with this form as sender; it is not raised on the
        /// initial load.
        /// </summary>
        private readonly EventHandler _reconnectionCallback;
        /// <summary>
        /// Optional; called once after Load with whether the first version query succeeded.
        /// </summary>
        private readonly Action<bool> _reconnectionStatusCallback;
        private readonly Credentials _credentials;
        /// <summary>
        /// Shared result store: GetVersionInfo fills it through SetData, failures write to it
        /// through SetError, and LoadStatus reads it to paint the labels.
        /// </summary>
        private readonly DataProviderInfo _dataProviderInfo;
        private readonly ApplicationId _applicationId;
        /// <summary>
        /// The caller must set this before the form loads, because LoadStatus displays it and calls
        /// Trim on it whenever there is no error.
        /// </summary>
        public string ClientVersion { get; set; }

        private IContainer components;
        private TextBox txtWebService;
        private Label lblWebService;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label lblStatus;
        private Label lblDbHeader;
        private Label lblVersion;
        private Button btnReconnect;
        private Button btnSave;
        private Label lblStatusHeader;
        private Label lblVersionHeader;
        private Label lblDBVersion;
        private Label lblProxyName;
        private TextBox txtProxyName;
        private Label lblProxyPort;
        private TextBox txtProxyPort;
        private Label lblConcurrency;
        private Label lblConcurrencyStatus;
        private GroupBox grpClientInfo;
        private Label lblWarning;
        private Label lblClientInfoHeader;
        private Label lblClientVersion;
        private Int32TextBox txtPageSize;
        private Label label1;
        private Int32TextBox txtLookupSize;
        private Label label2;
        private CheckBox cbSuppressJavascriptErrors;

        /// <summary>
        /// Builds the form without a status callback, so Load reports nothing back.
        /// </summary>
        public frmDataProvider(Credentials credentials, EventHandler reconnectionCallback, ApplicationId applicationId)
        {
            InitializeComponent();
            _credentials = credentials;
            _reconnectionCallback = reconnectionCallback;
            _dataProviderInfo = new DataProviderInfo();
            _applicationId = applicationId;
        }

        /// <summary>
        /// Chains to the three-argument constructor first, then stores the status callback.
        /// </summary>
        public frmDataProvider(Credentials credentials, EventHandler reconnectionCallback, Action<bool> reconnectionStatusCallback, ApplicationId applicationId)
            : this(credentials, reconnectionCallback, applicationId)
        {
            _reconnectionStatusCallback = reconnectionStatusCallback;
        }

        private void frmDataProvider_Load(object sender, EventArgs e)
        {
            txtWebService.Text = UserSettings.VelrilixIntegration_WebService;
            txtProxyName.Text = UserSettings.VelrilixIntegration_ProxyName;
            txtProxyPort.Text = UserSettings.VelrilixIntegration_ProxyPort;
            // For DiscoverBdm only the size fields and their labels are hidden; their values are
            // still loaded here and written back on Save.
            if (_applicationId == ApplicationId.DiscoverBdm)
            {
                label1.Visible = false;
                label2.Visible = false;

                txtPageSize.Visible = false;
                txtLookupSize.Visible = false;
            }
            txtPageSize.Value = UserSettings.DefaultPageSize;
            txtLookupSize.Value = UserSettings.DefaultLookUpSize;
            cbSuppressJavascriptErrors.Checked = UserSettings.SuppressJavascriptErrors;

            // Setting the Text values above fires TextChanged, which enables Save, so it is
            // disabled again after the fields are filled.
            btnSave.Enabled = false;
            LoadStartUpData();
            if (_reconnectionStatusCallback != null)
            {
                _reconnectionStatusCallback(_dataProviderInfo.Success);
            }
        }

        /// <summary>
        /// Makes at most three attempts; setting loginCounter to 3 ends the loop at once. Only a
        /// 401 reply, followed by the credential prompt yielding something usable, leads to another
        /// attempt. For example, 401, then a credential prompt, then 401 again, then success gives
        /// two calls. Three 401 replies in a row leave success false with the last error recorded.
        /// </summary>
        private void LoadStartUpData()
        {
            int loginCounter = 0;
            bool success = false;
            while (loginCounter < 3 && success == false)
            {
                try
                {
                    GetVersionInfo();
                    success = true;
                }
                catch (WebException ex)
                {
                    // A WebException with no response, such as an unreachable host, is not
                    // retried.
                    if (ex.Response == null)
                    {
                        _dataProviderInfo.SetError(ex.Message);
                        loginCounter = 3;
                    }
                    else
                    {
                        var code = ((HttpWebResponse)ex.Response).StatusCode;
                        if (code == HttpStatusCode.Unauthorized)
                        {
                            _dataProviderInfo.SetError(ex.Message);
                            //If we failed to login, try ask for user credentials
                            Helper.GetUserCredentials(_credentials, this);

                            // The loop ends when the prompt left no user name and no OK JWT
                            // status, meaning no credentials were obtained.
                            if (_credentials.UserName == null && _credentials.JwtStatusCode != HttpStatusCode.OK)
                            {
                                _dataProviderInfo.SetError(ex.Message);
                                loginCounter = 3;
                            }
                            else
                                loginCounter++;
                        }
                        else
                        {
                            // Any other HTTP status ends the attempts immediately.
                            _dataProviderInfo.SetError(ex.Message);
                            loginCounter = 3;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _dataProviderInfo.SetError(ex.Message);
                    loginCounter = 3;
                }
            }
            // Runs whether or not a call succeeded, so the labels always reflect the latest result
            // or error.
            LoadStatus();
        }

        /// <summary>
        /// Shared by every editable field and the checkbox; any change makes the pending settings
        /// savable.
        /// </summary>
        private void WebServiceDetails_TextChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string message;
            if (ValidateTextBoxes(out message))
            {
                // The stored user name and password are cleared only when the URL or proxy
                // changes, so the next connection has to authenticate again. The size and checkbox
                // values are saved either way. Saving does not reconnect.
                if (UserSettings.VelrilixIntegration_WebService != txtWebService.Text ||
                    UserSettings.VelrilixIntegration_ProxyName != txtProxyName.Text ||
                    UserSettings.VelrilixIntegration_ProxyPort != txtProxyPort.Text)
                {
                    _credentials.UserName = null;
                    _credentials.PwSecure = null;
                    UserSettings.VelrilixIntegration_WebService = txtWebService.Text;
                    UserSettings.VelrilixIntegration_ProxyName = txtProxyName.Text;
                    UserSettings.VelrilixIntegration_ProxyPort = txtProxyPort.Text;
                }
                UserSettings.DefaultPageSize = txtPageSize.Value;
                UserSettings.DefaultLookUpSize = txtLookupSize.Value;
                UserSettings.SuppressJavascriptErrors = cbSuppressJavascriptErrors.Checked;
                btnSave.Enabled = false;
            }
            else
            {
                MessageBox.Show(message, "Invalid operation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Reruns the version query and status refresh before telling the caller, so the callback
        /// sees the updated state.
        /// </summary>
        private void btnReconnect_Click(object sender, EventArgs e)
        {
            LoadStartUpData();
            if (_reconnectionCallback != null)
                _reconnectionCallback(this, EventArgs.Empty);
        }

        private void frmDataProvider_KeyDown(object sender, KeyEventArgs e)
        {
            // Compares the string form of KeyData, which for Ctrl+Shift+D is "D, Shift, Control".
            // This only reaches the form because InitializeComponent sets KeyPreview.
            if (e.KeyData.ToString() == "D, Shift, Control")
            {
                ShowTrace();
            }
        }

        private void LoadStatus()
        {
            //Excel client version
            lblClientVersion.ForeColor = Color.Green;
            lblClientVersion.Text = ClientVersion;

            //Client vs web service diff warning
            lblWarning.Visible = false;

            //Assembly version
            lblVersion.Text = _dataProviderInfo.AssemblyVersion;

            //Db version
            lblDBVersion.Text = _dataProviderInfo.DatabaseVersion;

            //Concurrency
            lblConcurrencyStatus.Text = _dataProviderInfo.Concurrency;

            // An empty ErrorMessage is treated as success.
            if (String.IsNullOrEmpty(_dataProviderInfo.ErrorMessage))
            {
                //Success - show the connection state in green
                lblStatus.Text = _dataProviderInfo.ConnectionState;
                lblVersion.ForeColor = Color.Green;
                lblStatus.ForeColor = Color.Green;
                lblDBVersion.ForeColor = Color.Green;
                lblConcurrencyStatus.ForeColor = Color.Green;

                // Shows the warning if the trimmed client version differs from either version. For
                // example, client "5.2", assembly "5.2" and database "5.1" shows the warning.
                if (ClientVersion.Trim() != lblVersion.Text.Trim() || ClientVersion.Trim() != lblDBVersion.Text.Trim())
                {
                    lblWarning.Visible = true;
                }
            }
            else
            {
                lblStatus.Text = _dataProviderInfo.ErrorMessage;
                lblVersion.ForeColor = Color.Red;
                lblStatus.ForeColor = Color.Red;
                lblDBVersion.ForeColor = Color.Red;
                lblConcurrencyStatus.ForeColor = Color.Red;
            }
        }

        private void GetVersionInfo()
        {
            // Turns the service's string reply into a DataSet and hands the first row of the first
            // table to SetData. Any exception goes up to the retry loop in LoadStartUpData.
            var ds = Helper.ReturnDsFromString(Helper.GetWebService(_credentials, _applicationId).GetVersionInfo());
            DataRow row = ds.Tables[0].Rows[0];

            _dataProviderInfo.SetData(row);
        }

        private static void ShowTrace()
        {
            var frmListenerOutput = new frmListenerOutput();
            frmListenerOutput.Show();
        }

        /// <summary>
        /// Only text that parses to a number below 1 is rejected, for example "0" or "-3". Text
        /// that does not parse passes. Lookup size is checked before page size, so only the first
        /// failure is reported.
        /// </summary>
        private bool ValidateTextBoxes(out string message)
        {
            message = String.Empty;

            float f;
            if (float.TryParse(txtLookupSize.Text, out f) && f < 1)
            {
                message = "A lookup size of 0 is not allowed.";
                return false;
            }

            if (float.TryParse(txtPageSize.Text, out f) && f < 1)
            {
                message = "A page size of 0 is not allowed.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disposes the designer container's components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, positions them and wires the TextChanged, Click,
        /// Load and KeyDown handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtWebService = new TextBox();
            this.lblWebService = new Label();
            this.groupBox3 = new GroupBox();
            this.lblConcurrencyStatus = new Label();
            this.lblConcurrency = new Label();
            this.lblDBVersion = new Label();
            this.lblVersionHeader = new Label();
            this.lblStatusHeader = new Label();
            this.btnReconnect = new Button();
            this.lblStatus = new Label();
            this.lblDbHeader = new Label();
            this.lblVersion = new Label();
            this.groupBox2 = new GroupBox();
            this.cbSuppressJavascriptErrors = new CheckBox();
            this.txtLookupSize = new Int32TextBox();
            this.label2 = new Label();
            this.txtPageSize = new Int32TextBox();
            this.label1 = new Label();
            this.txtProxyPort = new TextBox();
            this.lblProxyPort = new Label();
            this.txtProxyName = new TextBox();
            this.lblProxyName = new Label();
            this.btnSave = new Button();
            this.grpClientInfo = new GroupBox();
            this.lblClientVersion = new Label();
            this.lblWarning = new Label();
            this.lblClientInfoHeader = new Label();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpClientInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtWebService
            // 
            this.txtWebService.Location = new Point(128, 19);
            this.txtWebService.Name = "txtWebService";
            this.txtWebService.Size = new Size(424, 21);
            this.txtWebService.TabIndex = 2;
            this.txtWebService.TextChanged += new EventHandler(this.WebServiceDetails_TextChanged);
            // 
            // lblWebService
            // 
            this.lblWebService.AutoSize = true;
            this.lblWebService.Location = new Point(14, 22);
            this.lblWebService.Name = "lblWebService";
            this.lblWebService.Size = new Size(93, 13);
            this.lblWebService.TabIndex = 1;
            this.lblWebService.Text = "Web Service URL:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblConcurrencyStatus);
            this.groupBox3.Controls.Add(this.lblConcurrency);
            this.groupBox3.Controls.Add(this.lblDBVersion);
            this.groupBox3.Controls.Add(this.lblVersionHeader);
            this.groupBox3.Controls.Add(this.lblStatusHeader);
            this.groupBox3.Controls.Add(this.btnReconnect);
            this.groupBox3.Controls.Add(this.lblStatus);
            this.groupBox3.Controls.Add(this.lblDbHeader);
            this.groupBox3.Controls.Add(this.lblVersion);
            this.groupBox3.Location = new Point(12, 147);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(558, 112);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Web Service Status";
            // 
            // lblConcurrencyStatus
            // 
            this.lblConcurrencyStatus.AutoSize = true;
            this.lblConcurrencyStatus.Location = new Point(125, 84);
            this.lblConcurrencyStatus.Name = "lblConcurrencyStatus";
            this.lblConcurrencyStatus.Size = new Size(73, 13);
            this.lblConcurrencyStatus.TabIndex = 18;
            this.lblConcurrencyStatus.Text = "lblConnStatus";
            // 
            // lblConcurrency
            // 
            this.lblConcurrency.AutoSize = true;
            this.lblConcurrency.Location = new Point(14, 84);
            this.lblConcurrency.Name = "lblConcurrency";
            this.lblConcurrency.Size = new Size(72, 13);
            this.lblConcurrency.TabIndex = 17;
            this.lblConcurrency.Text = "Concurrency:";
            // 
            // lblDBVersion
            // 
            this.lblDBVersion.AutoSize = true;
            this.lblDBVersion.Location = new Point(125, 66);
            this.lblDBVersion.Name = "lblDBVersion";
            this.lblDBVersion.Size = new Size(55, 13);
            this.lblDBVersion.TabIndex = 16;
            this.lblDBVersion.Text = "DBVersion";
            // 
            // lblVersionHeader
            // 
            this.lblVersionHeader.AutoSize = true;
            this.lblVersionHeader.Location = new Point(14, 48);
            this.lblVersionHeader.Name = "lblVersionHeader";
            this.lblVersionHeader.Size = new Size(94, 13);
            this.lblVersionHeader.TabIndex = 13;
            this.lblVersionHeader.Text = "Assembly Version:";
            // 
            // lblStatusHeader
            // 
            this.lblStatusHeader.AutoSize = true;
            this.lblStatusHeader.Location = new Point(14, 30);
            this.lblStatusHeader.Name = "lblStatusHeader";
            this.lblStatusHeader.Size = new Size(42, 13);
            this.lblStatusHeader.TabIndex = 9;
            this.lblStatusHeader.Text = "Status:";
            // 
            // btnReconnect
            // 
            this.btnReconnect.Location = new Point(464, 75);
            this.btnReconnect.Name = "btnReconnect";
            this.btnReconnect.Size = new Size(88, 22);
            this.btnReconnect.TabIndex = 19;
            this.btnReconnect.Text = "Reconnect";
            this.btnReconnect.UseVisualStyleBackColor = true;
            this.btnReconnect.Click += new EventHandler(this.btnReconnect_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = Color.DimGray;
            this.lblStatus.Location = new Point(125, 30);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(71, 13);
            this.lblStatus.TabIndex = 10;
            this.lblStatus.Text = "Disconnected";
            // 
            // lblDbHeader
            // 
            this.lblDbHeader.AutoSize = true;
            this.lblDbHeader.Location = new Point(14, 66);
            this.lblDbHeader.Name = "lblDbHeader";
            this.lblDbHeader.Size = new Size(95, 13);
            this.lblDbHeader.TabIndex = 15;
            this.lblDbHeader.Text = "Database Version:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(125, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(42, 13);
            this.lblVersion.TabIndex = 14;
            this.lblVersion.Text = "Version";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbSuppressJavascriptErrors);
            this.groupBox2.Controls.Add(this.txtLookupSize);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtPageSize);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtProxyPort);
            this.groupBox2.Controls.Add(this.lblProxyPort);
            this.groupBox2.Controls.Add(this.txtProxyName);
            this.groupBox2.Controls.Add(this.lblProxyName);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.txtWebService);
            this.groupBox2.Controls.Add(this.lblWebService);
            this.groupBox2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(558, 129);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Web Service Configuration";
            // 
            // cbSuppressJavascriptErrors
            // 
            this.cbSuppressJavascriptErrors.AutoSize = true;
            this.cbSuppressJavascriptErrors.Location = new Point(128, 44);
            this.cbSuppressJavascriptErrors.Name = "cbSuppressJavascriptErrors";
            this.cbSuppressJavascriptErrors.Size = new Size(319, 17);
            this.cbSuppressJavascriptErrors.TabIndex = 3;
            this.cbSuppressJavascriptErrors.Text = "Suppress JavaScript errors when using SAML2 authentication";
            this.cbSuppressJavascriptErrors.UseVisualStyleBackColor = true;
            this.cbSuppressJavascriptErrors.CheckedChanged += new EventHandler(this.WebServiceDetails_TextChanged);
            // 
            // txtLookupSize
            // 
            this.txtLookupSize.Location = new Point(388, 96);
            this.txtLookupSize.MaxLength = 8;
            this.txtLookupSize.Name = "txtLookupSize";
            this.txtLookupSize.Size = new Size(59, 21);
            this.txtLookupSize.TabIndex = 10;
            this.txtLookupSize.Text = "0";
            this.txtLookupSize.TextAlign = HorizontalAlignment.Right;
            this.txtLookupSize.Value = 0;
            this.txtLookupSize.TextChanged += new EventHandler(this.WebServiceDetails_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(322, 99);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Lookup Size:";
            // 
            // txtPageSize
            // 
            this.txtPageSize.Location = new Point(257, 96);
            this.txtPageSize.MaxLength = 8;
            this.txtPageSize.Name = "txtPageSize";
            this.txtPageSize.Size = new Size(59, 21);
            this.txtPageSize.TabIndex = 8;
            this.txtPageSize.Text = "0";
            this.txtPageSize.TextAlign = HorizontalAlignment.Right;
            this.txtPageSize.Value = 0;
            this.txtPageSize.TextChanged += new EventHandler(this.WebServiceDetails_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(198, 99);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Page Size:";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new Point(128, 96);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new Size(64, 21);
            this.txtProxyPort.TabIndex = 6;
            this.txtProxyPort.TextChanged += new EventHandler(this.WebServiceDetails_TextChanged);
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.Location = new Point(14, 99);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new Size(62, 13);
            this.lblProxyPort.TabIndex = 5;
            this.lblProxyPort.Text = "Proxy Port:";
            // 
            // txtProxyName
            // 
            this.txtProxyName.Location = new Point(128, 71);
            this.txtProxyName.Name = "txtProxyName";
            this.txtProxyName.Size = new Size(424, 21);
            this.txtProxyName.TabIndex = 4;
            this.txtProxyName.TextChanged += new EventHandler(this.WebServiceDetails_TextChanged);
            // 
            // lblProxyName
            // 
            this.lblProxyName.AutoSize = true;
            this.lblProxyName.Location = new Point(14, 74);
            this.lblProxyName.Name = "lblProxyName";
            this.lblProxyName.Size = new Size(94, 13);
            this.lblProxyName.TabIndex = 3;
            this.lblProxyName.Text = "Proxy Host Name:";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(464, 96);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(88, 22);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // grpClientInfo
            // 
            this.grpClientInfo.Controls.Add(this.lblClientVersion);
            this.grpClientInfo.Controls.Add(this.lblWarning);
            this.grpClientInfo.Controls.Add(this.lblClientInfoHeader);
            this.grpClientInfo.Location = new Point(12, 265);
            this.grpClientInfo.Name = "grpClientInfo";
            this.grpClientInfo.Size = new Size(558, 79);
            this.grpClientInfo.TabIndex = 20;
            this.grpClientInfo.TabStop = false;
            this.grpClientInfo.Text = "Client Information";
            // 
            // lblClientVersion
            // 
            this.lblClientVersion.AutoSize = true;
            this.lblClientVersion.Location = new Point(127, 26);
            this.lblClientVersion.Name = "lblClientVersion";
            this.lblClientVersion.Size = new Size(79, 13);
            this.lblClientVersion.TabIndex = 22;
            this.lblClientVersion.Text = "lblClientVersion";
            // 
            // lblWarning
            // 
            this.lblWarning.ForeColor = Color.Red;
            this.lblWarning.Location = new Point(13, 45);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(436, 31);
            this.lblWarning.TabIndex = 1;
            this.lblWarning.Text = "Warning: This Excel client version does not correspond to either the web service assembly version or database version.";
            this.lblWarning.Visible = false;
            // 
            // lblClientInfoHeader
            // 
            this.lblClientInfoHeader.AutoSize = true;
            this.lblClientInfoHeader.Location = new Point(13, 26);
            this.lblClientInfoHeader.Name = "lblClientInfoHeader";
            this.lblClientInfoHeader.Size = new Size(76, 13);
            this.lblClientInfoHeader.TabIndex = 21;
            this.lblClientInfoHeader.Text = "Client Version:";
            // 
            // frmDataProvider
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(582, 354);
            this.Controls.Add(this.grpClientInfo);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmDataProvider";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configure Data Provider";
            this.Load += new EventHandler(this.frmDataProvider_Load);
            this.KeyDown += new KeyEventHandler(this.frmDataProvider_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpClientInfo.ResumeLayout(false);
            this.grpClientInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
