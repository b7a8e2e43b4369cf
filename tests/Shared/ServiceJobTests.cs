/*
 * Runs the shared library's forms and helpers against the replacement service. Each test first
 * calls Use on the fixture with options for version, concurrency, sign-in mode or token lifetime,
 * then works the forms as a user would. Credentials and lookup size live in static UserSettings
 * shared by all tests, so the constructor resets them and tests that change other shared state set
 * it back before they end. Open shows a lookup combo and returns its drop-down for the filter and
 * query tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;
using Xunit;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Shared
{
    /// <summary>The shared library's own jobs against the replacement service: connect, sign in, filter, pick from a lookup.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class ServiceJobTests
    {
        private readonly CaltaliaServiceFixture _service;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test.
        /// </summary>
        public ServiceJobTests(CaltaliaServiceFixture service)
        {
            _service = service;
            UserSettings.Credentials = null;
            UserSettings.DefaultLookUpSize = 1000;
        }

        [Fact]
        public void DataProviderShowsVersionsSavesSettingsReconnectsAndOpensTheTrace()
        {
            // The version passed to the service equals the form's client version, and concurrency
            // is off, which the labels below report.
            var url = _service.Use("--version", "2.5.0.0", "--concurrency", "false");
            int reconnects = 0;
            using (var form = new frmDataProvider(new Credentials(), (s, e) => reconnects++, ApplicationId.Power) { ClientVersion = "2.5.0.0" })
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("Connected", form.Find<Label>("lblStatus").Text);
                Assert.Equal("2.5.0.0", form.Find<Label>("lblVersion").Text);
                Assert.Equal("2.5.0.0", form.Find<Label>("lblDBVersion").Text);
                Assert.Equal("Disabled", form.Find<Label>("lblConcurrencyStatus").Text);
                Assert.False(form.Find<Label>("lblWarning").Visible);
                Assert.Equal(url, form.Find<TextBox>("txtWebService").Text);

                // Saving writes the typed service address and page size into UserSettings;
                // reconnecting then calls the callback once and no longer reports Connected.
                var elsewhere = "http://127.0.0.1:9/caltalia/Integration/Service.asmx";
                form.Find<TextBox>("txtWebService").Text = elsewhere;
                form.Find<TextBox>("txtPageSize").Text = "25";
                form.Find<Button>("btnSave").PerformClick();
                Assert.Equal(elsewhere, UserSettings.VelrilixIntegration_WebService);
                Assert.Equal(25, UserSettings.DefaultPageSize);

                form.Find<Button>("btnReconnect").PerformClick();
                Assert.Equal(1, reconnects);
                Assert.NotEqual("Connected", form.Find<Label>("lblStatus").Text);

                // Ctrl+Shift+D opens the trace listener window, which shows text written through
                // Trace afterwards.
                FormDriver.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.D));
                var trace = Application.OpenForms.OfType<frmListenerOutput>().Single();
                Trace.WriteLine("traced line");
                Assert.Contains("traced line", trace.Find<TextBox>("txtOutput").Text);
                trace.Close();
            }
        }

        [Fact]
        public void SuppressingCertificateErrorsTrustsTheServicesOwnRequestsNotTheWholeProcess()
        {
            _service.Use();
            // The settings object is reached through reflection on Properties.Settings.Default;
            // the finally block sets the flag back because it is shared process state.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(UserSettings).Assembly
                .GetType("Velrilix.Caltalia.Integration.Excel.Shared.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["SuppressCertificateErrors"] = true;
            try
            {
                Assert.NotNull(Helper.ReturnDsFromString(Helper.GetWebService(new Credentials(), ApplicationId.Power).GetVersionInfo()));
                // The call above succeeds, yet the process-wide certificate callback stays null,
                // so the setting acts on the service's own requests only.
                Assert.Null(ServicePointManager.ServerCertificateValidationCallback);
            }
            finally
            {
                settings["SuppressCertificateErrors"] = false;
            }
        }

        [Fact]
        public void BasicSignInAsksForCredentialsAndRetriesTheCall()
        {
            // Under basic sign-in the handler fills and confirms the credentials dialog whenever
            // it opens. Afterwards the same Credentials object holds the user name and can make
            // another call without the dialog.
            _service.Use("--auth", "basic");
            var credentials = new Credentials();
            using (FormDriver.OnOpen<frmCredentials>(f =>
            {
                f.Find<TextBox>("txtUserName").Text = "jdoe";
                f.Find<TextBox>("txtPassword").Text = "letmein";
                f.Find<Button>("btnOK").PerformClick();
            }))
            using (var form = new frmDataProvider(credentials, null, ApplicationId.Power) { ClientVersion = "1.0.0.0" })
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("Connected", form.Find<Label>("lblStatus").Text);
            }
            Assert.Equal("jdoe", credentials.UserName);
            Assert.NotNull(Helper.ReturnDsFromString(Helper.GetWebService(credentials, ApplicationId.Power).GetLocations()));
        }

        [Fact]
        public void SamlSignInCapturesTheTokenAndRenewsIt()
        {
            // Tokens live 28 seconds here. GetUserCredentials signs in, records the JWT status and
            // stores the object in UserSettings.
            var url = _service.Use("--auth", "saml", "--token-seconds", "28");
            var credentials = new Credentials();
            try
            {
                Helper.GetUserCredentials(credentials);

                Assert.True(credentials.IsSaml);
                Assert.Equal(HttpStatusCode.OK, credentials.JwtStatusCode);
                Assert.Equal("jdoe", credentials.UserName);
                Assert.Same(credentials, UserSettings.Credentials);
                var token = credentials.CookieContainer.GetCookies(new Uri(url))[SamlHelper.CookieName].Value;
                // Renewal counts as done only once the cookie with the SAML name holds a value
                // other than the first token.
                Func<bool> renewed = () => credentials.CookieContainer.GetCookies(new Uri(url)).Cast<Cookie>().Any(c => c.Name == SamlHelper.CookieName && c.Value != token);
                Assert.NotNull(Helper.ReturnDsFromString(Helper.GetWebService(credentials, ApplicationId.Power).GetVersionInfo()));

                // Polls every 200 ms for at most 15 seconds, then checks that a call still
                // succeeds with the new token.
                var waited = Stopwatch.StartNew();
                while (!renewed() && waited.Elapsed.TotalSeconds < 15)
                    Thread.Sleep(200);
                Assert.True(renewed());
                Assert.Equal(HttpStatusCode.OK, credentials.JwtStatusCode);
                Assert.NotNull(Helper.ReturnDsFromString(Helper.GetWebService(credentials, ApplicationId.Power).GetVersionInfo()));
            }
            finally
            {
                // The renewal timer is static, so it is switched off here to keep it from acting
                // during later tests.
                SamlHelper.JwtRenewalTimer.Enabled = false;
                UserSettings.Credentials = null;
            }
        }

        [Fact]
        public void SignInIsRefusedWithoutValidCredentialsOrToken()
        {
            // A wrong password keeps being refused: the dialog opens three times before the form
            // gives up, shows a red status and reports one false to the status callback.
            _service.Use("--auth", "basic");
            int asked = 0;
            var statuses = new List<bool>();
            using (FormDriver.OnOpen<frmCredentials>(f =>
            {
                asked++;
                f.Find<TextBox>("txtUserName").Text = "jdoe";
                f.Find<TextBox>("txtPassword").Text = "wrong";
                f.Find<Button>("btnOK").PerformClick();
            }))
            using (var form = new frmDataProvider(new Credentials(), null, statuses.Add, ApplicationId.Power) { ClientVersion = "1.0.0.0" })
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(3, asked);
                Assert.Equal(Color.Red, form.Find<Label>("lblStatus").ForeColor);
                Assert.NotEmpty(form.Find<Label>("lblStatus").Text);
                Assert.Equal(new[] { false }, statuses);
            }

            // Under SAML, fresh credentials that never signed in get a WebException with status
            // 401.
            _service.Use("--auth", "saml");
            var refused = Assert.Throws<WebException>(() => Helper.GetWebService(new Credentials(), ApplicationId.Power).GetVersionInfo());
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)refused.Response).StatusCode);
        }

        [Fact]
        public void FilterDialogAppliesRestoresAndClearsTheSheetFilter()
        {
            // The filter dialog creates one text box per filter field after txtLocation, named by
            // the field itself.
            _service.Use();
            var sti = new SheetTrackerItem { EntityName = "Asset" };
            using (var form = new frmFilter(new Credentials(), sti, ApplicationId.Power))
            {
                form.Show();
                var boxes = form.Find<Panel>("pnlFilterControls").Controls.OfType<TextBox>().Select(t => t.Name).ToList();
                Assert.Equal(new[] { "txtLocation", "Asset Name", "Asset Type", "Asset Operational Status", "Cabinet Name", "Serial Number", "Purchase Date", "Weight" }, boxes);
                var tree = form.Find<TreeView>("tvwLocations");
                var london = tree.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal("London DC (LDN)", london.Text);
                tree.SelectedNode = london;
                // A double-click on a tree node picks it as the filter location; [NULL] in Serial
                // Number asks for rows where that field is empty.
                FormDriver.Raise(tree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(london, MouseButtons.Left, 2, 0, 0));
                form.Find<TextBox>("Asset Type").Text = "Server";
                form.Find<TextBox>("Serial Number").Text = "[NULL]";
                form.Find<Button>("btnApplyFilter").PerformClick();
                Assert.Equal(DialogResult.Yes, form.DialogResult);
            }
            // The dialog stores both the shown location name and its path, and the path together
            // with FilterCriteria is what the service query uses.
            Assert.Equal("London DC (LDN)", sti.FilterLocation);
            Assert.Equal("World/Europe/London DC", sti.UniqueFilterLocation);
            var rows = Helper.ReturnDsFromString(Helper.GetWebService(new Credentials(), ApplicationId.Power)
                .GetDataByFilterWithoutLookups(sti.EntityName, sti.UniqueFilterLocation, sti.FilterCriteria.OuterXml, null, 0, 0, null)).Tables[0];
            Assert.Equal(new[] { "SRV-LDN-02" }, rows.Rows.Cast<DataRow>().Select(r => r["Asset Name"]));

            // Reopening with the same tracker item restores the saved values. Clear resets them to
            // empty and the location to World, and applying that leaves the criteria with no child
            // nodes.
            using (var form = new frmFilter(new Credentials(), sti, ApplicationId.Power))
            {
                form.Show();
                Assert.Equal("Server", form.Find<TextBox>("Asset Type").Text);
                Assert.Equal("[NULL]", form.Find<TextBox>("Serial Number").Text);
                Assert.Equal("London DC (LDN)", form.Find<TextBox>("txtLocation").Text);
                form.Find<Button>("btnClear").PerformClick();
                Assert.Equal("", form.Find<TextBox>("Asset Type").Text);
                Assert.Equal("World", form.Find<TextBox>("txtLocation").Text);
                form.Find<Button>("btnApplyFilter").PerformClick();
            }
            Assert.Equal("World", sti.UniqueFilterLocation);
            Assert.Empty(sti.FilterCriteria.DocumentElement.ChildNodes);
        }

        [Fact]
        public void DropDownFiltersByLocationCabinetAndTextPagesAndPicks()
        {
            _service.Use();
            var lookUpSize = UserSettings.DefaultLookUpSize;
            // A lookup size of 2 makes pages of two items, so paging and the cabinets' load-more
            // entry both show.
            UserSettings.DefaultLookUpSize = 2;
            using (var host = new Form())
            {
                var combo = new CustomComboBox(new Credentials(), ApplicationId.Power, "Asset Name", "Asset", CustomComboType.Asset);
                var drop = Open(host, combo);
                var cabinets = drop.Find<ComboBox>("cbCabinet");
                Assert.Equal(new object[] { "LDN-A01", "LDN-A02", "Load more cabinets" }, cabinets.Items.Cast<object>());

                var tree = drop.Find<TreeView>("tvLocationTree");
                var london = tree.Nodes[0].Nodes[0].Nodes[0];
                tree.SelectedNode = london;
                string location = null;
                combo.LocationChanged += (s, e) => location = combo.LocationFilter;
                // Picking London raises LocationChanged with the location path and reloads the
                // cabinet list. Both London cabinets fit on one page, so the load-more entry is
                // gone.
                FormDriver.Raise(tree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(london, MouseButtons.Left, 2, 0, 0));
                Assert.Equal("World/Europe/London DC", location);
                Assert.Equal(new object[] { "LDN-A01", "LDN-A02" }, cabinets.Items.Cast<object>());

                var items = drop.Find<ListBox>("lbItems");
                var next = drop.Find<Button>("bNext");
                // A search without a filter fills the first page and enables Next; the second page
                // shows the next two items and a page label of 2.
                drop.Find<Button>("bSearch").PerformClick();
                Assert.Equal(new object[] { "SRV-LDN-01", "SRV-LDN-02" }, items.Items.Cast<object>());
                Assert.True(next.Enabled);
                next.PerformClick();
                Assert.Equal(new object[] { "CH-LDN-01", "CH-LDN-02" }, items.Items.Cast<object>());
                Assert.Equal("2", drop.Find<Label>("lPage").Text);

                // Limiting the search to cabinet LDN-A01 and the text SRV leaves two items, one
                // page, so Next is disabled.
                cabinets.Text = "LDN-A01";
                drop.Find<TextBox>("tbFilter").Text = "SRV";
                drop.Find<Button>("bSearch").PerformClick();
                Assert.Equal(new object[] { "SRV-LDN-01", "SRV-LDN-02" }, items.Items.Cast<object>());
                Assert.False(next.Enabled);

                Assert.True(drop.Visible);
                // Selecting an item copies its text into the combo, closes the drop-down and
                // exposes the item's value, not its text, as SelectedValue.
                items.SelectedIndex = 1;
                Assert.Equal("SRV-LDN-02", combo.Text);
                Assert.False(drop.Visible);
                Assert.Equal("102", drop.SelectedValue);
            }
            // The lookup size is restored only if the test gets this far; the constructor resets
            // it for the next test anyway.
            UserSettings.DefaultLookUpSize = lookUpSize;
        }

        [Fact]
        public void DropDownAsksTheTypedQueryOfItsComboType()
        {
            _service.Use();
            // Each entry gives a combo type, the field it shows and the items its query is
            // expected to return, in order and separated by spaces.
            var expected = new[]
            {
                Tuple.Create(CustomComboType.NetworkAssetCombo, "Asset Name", "NET-LDN-01 NET-FRA-01 NET-DAL-01"),
                Tuple.Create(CustomComboType.ChassisAssetCombo, "Asset Name", "CH-LDN-01 CH-FRA-01"),
                Tuple.Create(CustomComboType.MountedAssetCombo, "Asset Name", "SRV-LDN-01 SRV-LDN-02 CH-LDN-01 CH-LDN-02 NET-LDN-01 PDU-LDN-01 SRV-FRA-01 CH-FRA-01 NET-FRA-01 UPS-FRA-01 SRV-DAL-01 NET-DAL-01"),
                Tuple.Create(CustomComboType.ServerHostAssetCombo, "Host Name", "host-ldn-01 host-ldn-02 host-fra-01 host-dal-01"),
                Tuple.Create(CustomComboType.ServerAndChassisAssetsWithEquipItemsCombo, "Asset Name", "CH-LDN-01 SRV-FRA-01"),
                Tuple.Create(CustomComboType.ServerAndChassisAssetsCombo, "Asset Name", "SRV-LDN-01 SRV-LDN-02 CH-LDN-01 CH-LDN-02 SRV-FRA-01 CH-FRA-01 SRV-DAL-01"),
                Tuple.Create(CustomComboType.PowerProviderAsset, "Asset Name", "UPS-FRA-01"),
                Tuple.Create(CustomComboType.PowerConsumerAsset, "Asset Name", "SRV-LDN-01 SRV-LDN-02 SRV-FRA-01 SRV-DAL-01"),
                Tuple.Create(CustomComboType.PduProviderAsset, "Asset Name", "PDU-LDN-01"),
            };
            // Every combo type gets a fresh host form, disposed after its check, so no drop-down
            // carries over.
            foreach (var type in expected)
            using (var host = new Form())
            {
                var drop = Open(host, new CustomComboBox(new Credentials(), ApplicationId.Power, type.Item2, "Asset", type.Item1));
                drop.NetworkMaterialType = "Network";
                // The three power combo types need their parameters set before searching;
                // PduProviderAsset is set through the consumer setter.
                if (type.Item1 == CustomComboType.PowerProviderAsset) drop.SetPowerProviderParameters(5, null);
                if (type.Item1 == CustomComboType.PowerConsumerAsset) drop.SetPowerConsumerParameters(1, null);
                if (type.Item1 == CustomComboType.PduProviderAsset) drop.SetPowerConsumerParameters(4, null);
                drop.Find<Button>("bSearch").PerformClick();
                Assert.Equal(type.Item3, string.Join(" ", drop.Find<ListBox>("lbItems").Items.Cast<object>()));
            }
        }

        /// <summary>Shows the combo and opens its drop-down as a click on its arrow would.</summary>
        private static ucLocationFilterDropDown Open(Form host, CustomComboBox combo)
        {
            // The combo needs a shown form to create its handle. The message loop is then pumped
            // ten times so that the drop-down can open and load before its control is read.
            host.Controls.Add(combo);
            host.Show();
            combo.DroppedDown = true;
            for (int i = 0; i < 10; i++) Application.DoEvents();
            return (ucLocationFilterDropDown)combo.DropDownControl;
        }
    }
}
