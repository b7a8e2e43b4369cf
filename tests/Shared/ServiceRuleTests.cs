using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Velrilix.Caltalia.Integration.Excel.Shared.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService;
using Xunit;

namespace Velrilix.Caltalia.Integration.Excel.Tests.Shared
{
    /// <summary>The replacement service's rules that 001's jobs rest on, asked through 001's client.</summary>
    [Collection(CaltaliaServiceCollection.Name)]
    public class ServiceRuleTests
    {
        private readonly CaltaliaServiceFixture _service;

        public ServiceRuleTests(CaltaliaServiceFixture service)
        {
            _service = service;
            UserSettings.Credentials = null;
        }

        private Service Client()
        {
            _service.Use();
            return Helper.GetWebService(new Credentials(), ApplicationId.Power);
        }

        private static string[] Names(string result) =>
            Helper.ReturnDsFromString(result).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Asset Name"]).ToArray();

        [Fact]
        public void FilterKeywordsTestForAValueAndRepeatedElementsAreAlternatives()
        {
            var client = Client();
            const string types = "<Asset_x0020_Type>Server</Asset_x0020_Type><Asset_x0020_Type>Chassis</Asset_x0020_Type>";
            Assert.Equal(new[] { "SRV-LDN-02", "CH-FRA-01" },
                Names(client.GetDataByFilterWithoutLookups("Asset", null, "<Filter>" + types + "<Serial_x0020_Number>[NULL]</Serial_x0020_Number></Filter>", null, 0, 0, null)));
            Assert.Equal(new[] { "SRV-LDN-01", "CH-LDN-01", "CH-LDN-02", "SRV-FRA-01", "SRV-DAL-01" },
                Names(client.GetDataByFilterWithoutLookups("Asset", null, "<Filter>" + types + "<Serial_x0020_Number>[NOT_NULL]</Serial_x0020_Number></Filter>", null, 0, 0, null)));
        }

        [Fact]
        public void LocationTakesItsWholeSubtree()
        {
            var client = Client();
            Assert.Equal(new[] { "SRV-FRA-01", "CH-FRA-01", "NET-FRA-01", "UPS-FRA-01" },
                Names(client.GetDataByFilterWithoutLookups("Asset", "World/Europe/Frankfurt DC", null, null, 0, 0, null)));
            Assert.Equal(10, Names(client.GetDataByFilterWithoutLookups("Asset", "World/Europe", null, null, 0, 0, null)).Length);
            Assert.Equal(12, Names(client.GetDataByFilterWithoutLookups("Asset", "World", null, null, 0, 0, null)).Length);
        }

        [Fact]
        public void RowCountZeroGivesAllRowsAndSkipCountIsARowOffset()
        {
            var client = Client();
            Assert.Equal(12, Names(client.GetDataWithoutLookups("Asset", 0, 0)).Length);
            Assert.Equal(new[] { "SRV-DAL-01", "NET-DAL-01" }, Names(client.GetDataWithoutLookups("Asset", 5, 10)));
            Assert.Equal(new[] { "CH-LDN-02", "NET-LDN-01" }, Names(client.GetDataWithoutLookups("Asset", 2, 3)));
        }

        [Fact]
        public void SignInIsRefusedWithoutValidCredentialsOrToken()
        {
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

            _service.Use("--auth", "saml");
            var refused = Assert.Throws<WebException>(() => Helper.GetWebService(new Credentials(), ApplicationId.Power).GetVersionInfo());
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)refused.Response).StatusCode);
        }
    }
}
