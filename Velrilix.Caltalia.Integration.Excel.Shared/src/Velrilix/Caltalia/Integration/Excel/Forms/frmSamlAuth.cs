/*
 * Window hosting WebView2 to complete a SAML login. On Load it probes for the WebView2 runtime and
 * starts InitializeAsync, which opens a browser profile under the temp folder. If that profile
 * already holds the JWT cookie for auth.aspx, the cookie is copied into the caller's
 * CookieContainer and the form closes with OK at once. Otherwise it navigates to Url, and
 * NavigationCompleted waits for a later navigation to land on auth.aspx. It then either copies the
 * cookie and closes with OK, or shows Unauthorized in the browser. The caller reads JwtStatusCode
 * and the container it passed in.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Velrilix.Caltalia.Integration.Excel.Forms
{
    public class frmSamlAuth : Form
    {
        /// <summary>
        /// Set on Load from the root URL. Navigations are compared with it ignoring case.
        /// </summary>
        private string _authUrlToDetect;
        /// <summary>
        /// Once set, the navigation handlers stop overwriting the error text in the status label.
        /// </summary>
        private bool LockStatus;
        /// <summary>
        /// Null until the first navigation completes. A landing on auth.aspx is acted on only after
        /// an earlier completion, so when Url is itself auth.aspx its first load is only recorded.
        /// </summary>
        private string _prevUrl = null;
        /// <summary>
        /// The caller's container, which receives the JWT cookie.
        /// </summary>
        private readonly CookieContainer _cookieContainer;
        private System.ComponentModel.IContainer components = null;
        private StatusStrip ssStatus;
        private ToolStripStatusLabel tsStatusLabel;
        private ToolStripProgressBar tsProgress;
        private WebView2 webView;

        /// <summary>
        /// Leaves both Url and the container null.
        /// </summary>
        public frmSamlAuth() : this(null, null) { }
        public Uri Url { get; set; }
        public HttpStatusCode JwtStatusCode { get; set; }

        public frmSamlAuth(string url, CookieContainer cookieContainer)
        {
            Url = url == null ? null : new Uri(url);
            _cookieContainer = cookieContainer;
          
            InitializeComponent();
        }

        private void frmSamlAuth_Load(object sender, EventArgs e)
        {
            try
            {
                // Used only as a probe: it throws WebView2RuntimeNotFoundException when the
                // runtime is missing.
                CoreWebView2Environment.GetAvailableBrowserVersionString();
            }
            catch (WebView2RuntimeNotFoundException)
            {
                MessageBox.Show(
                    "Caltalia is configured to use SAML2 authentication. Please install the Microsoft Edge WebView2 Runtime.");
                webView.Hide();
                webView.Stop();
                webView.Dispose();
                Close();
                return;
            }

            // Same address CheckSamlAuth gives for IdPs that use Post.
            _authUrlToDetect = UserSettings.VelrilixIntegration_RootUrl + "auth.aspx";
            Cursor.Current = Cursors.WaitCursor;
            tsProgress.Value = 0;
            tsProgress.Maximum = 100;
            LockStatus = false;

            // Not awaited, so Load returns and the cursor resets before the browser is ready.
            InitializeAsync();

            Cursor.Current = Cursors.Default;
        }

        private async void InitializeAsync()
        {
            // A fixed profile folder keeps cookies between runs, which lets the check below skip
            // the login.
            string tempFolderPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Caltalia.BDM.WebView2");

            CoreWebView2Environment environment =
                await CoreWebView2Environment.CreateAsync(null, tempFolderPath);

            await webView.EnsureCoreWebView2Async(environment);

            // Check if already authenticated previously in the webView
            var cookies = await webView.CoreWebView2.CookieManager.GetCookiesAsync(_authUrlToDetect);
            // The name match here is case-sensitive, unlike SamlHelper.GetCookie.
            foreach (var c in cookies)
            {
                if (c.Name == SamlHelper.CookieName)
                {
                    // Add existing cookie from browser
                    _cookieContainer.Add(c.ToSystemNetCookie());
                    JwtStatusCode = HttpStatusCode.OK;
                    DialogResult = DialogResult.OK;
                    webView.Hide();
                    webView.Stop();
                    Close();
                    webView.Dispose();
                    return;
                }
            }

            // register for events
            this.webView.CoreWebView2.DOMContentLoaded += WebView_DOMContentLoaded;
            // Handlers are attached only after the cookie check, so the early-close path never
            // receives them. Setting Source afterwards starts the first navigation.
            this.webView.NavigationCompleted += WebView_NavigationCompleted;
            this.webView.CoreWebView2.NavigationStarting += CoreWebView2_NavigationStarting;

            this.webView.Source = Url;
          
        }

        private async System.Threading.Tasks.Task<Cookie> GetSamlCookieFromUrl()
        {
            // ConfigureAwait(true) keeps the continuation on the UI thread, where the webView is
            // used.
            var task = webView.CoreWebView2.CookieManager.GetCookiesAsync(_authUrlToDetect).ConfigureAwait(true);
            var cookies = await task;
            foreach (var c in cookies)
            {
                if (c.Name == SamlHelper.CookieName)
                {
                    return c.ToSystemNetCookie();
                }
            }

            return null;
        }

        /// <summary>
        /// Example with Url = auth.aspx: the first completion records it; the IdP page records
        /// itself; the return to auth.aspx then reads the cookie.
        /// </summary>
        private async void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            var myUri = this.webView.Source;
            if ((_prevUrl != null) && 
                (string.Compare(this.webView.Source.ToString(), _authUrlToDetect, true) == 0))
            {
                // Reset, so a later landing on auth.aspx needs another page in between before it
                // is acted on.
                _prevUrl = null;
                var samlResponse = await GetSamlCookieFromUrl().ConfigureAwait(true);

                // A failed navigation skips the cookie handling and is only recorded as the
                // previous URL.
                if (e.IsSuccess)
                {
                    if (samlResponse != null)
                    {
                        _cookieContainer.Add(samlResponse);
                        JwtStatusCode = HttpStatusCode.OK;
                        DialogResult = DialogResult.OK;
                        webView.Hide();
                        webView.Stop();
                        Close();
                        webView.Dispose();
                        return;
                    }
                    // if e.IsSuccess == true body.innerHTML did not return a valid Response from the SAML2 IdP with our JWT
                    JwtStatusCode = HttpStatusCode.Unauthorized;
                    // No JWT cookie after a successful landing: the result is Unauthorized, and
                    // LockStatus keeps this message on screen.
                    tsStatusLabel.Text = string.Format("Empty Saml Response Cookie in " + myUri);
                    LockStatus = true;
                    this.webView.Stop();
                    // Replaces the page with the status text "Unauthorized".
                    this.webView.NavigateToString(JwtStatusCode.ToString());
                    return;
                      
                }
            }
            _prevUrl = myUri.AbsoluteUri;
        }

        private void WebView_DOMContentLoaded(object sender, CoreWebView2DOMContentLoadedEventArgs e)
        {
            // The progress bar shows only 0 while loading and 100 when done, then hides.
            tsProgress.Value = 100;
            tsProgress.Visible = false;
            if (!LockStatus) tsStatusLabel.Text = "Completed loading page...";
        }

        private void CoreWebView2_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            tsProgress.Value = 0;
            tsProgress.Visible = true;
            // Shows the target of each navigation unless an error message is locked in.
            if (!LockStatus) tsStatusLabel.Text = string.Format("Loading: {0}", e.Uri);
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
        /// Designer layout: a status strip with a right-aligned progress bar and a label, a webView
        /// anchored to all four sides, and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.ssStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).BeginInit();
            this.SuspendLayout();
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProgress,
            this.tsStatusLabel});
            this.ssStatus.Location = new System.Drawing.Point(0, 479);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(800, 22);
            this.ssStatus.TabIndex = 1;
            this.ssStatus.Text = "statusStrip1";
            // 
            // tsProgress
            // 
            this.tsProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsProgress.Name = "tsProgress";
            this.tsProgress.Size = new System.Drawing.Size(100, 16);
            // 
            // tsStatusLabel
            // 
            this.tsStatusLabel.Name = "tsStatusLabel";
            this.tsStatusLabel.Size = new System.Drawing.Size(76, 17);
            this.tsStatusLabel.Text = "Status Label: ";
            // 
            // webView
            // 
            this.webView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webView.CreationProperties = null;
            this.webView.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView.Location = new System.Drawing.Point(0, 4);
            this.webView.MinimumSize = new System.Drawing.Size(20, 20);
            this.webView.Name = "webView";
            this.webView.Size = new System.Drawing.Size(800, 472);
            this.webView.TabIndex = 3;
            this.webView.ZoomFactor = 1D;
            // 
            // frmSamlAuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 501);
            this.Controls.Add(this.webView);
            this.Controls.Add(this.ssStatus);
            this.Name = "frmSamlAuth";
            this.ShowIcon = false;
            this.Text = "SAML Authentication";
            this.Load += new System.EventHandler(this.frmSamlAuth_Load);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
