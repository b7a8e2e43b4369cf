// Stand-in for the WebView2 browser engine (Microsoft.Web.WebView2): it navigates with HttpWebRequest and a
// cookie store, follows redirects, submits self-submitting forms and raises the navigation events frmSamlAuth uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class WebView2RuntimeNotFoundException : Exception
    {
    }

    public class CoreWebView2Environment
    {
        private static readonly Dictionary<string, CookieContainer> Profiles = new Dictionary<string, CookieContainer>();

        internal CookieContainer Cookies { get; private set; }

        /// <summary>
        /// A fixed string, unlike WebView2, which reports the version of the installed runtime.
        /// </summary>
        public static string GetAvailableBrowserVersionString() => "StandIn";

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder)
        {
            lock (Profiles)
            {
                var key = userDataFolder ?? string.Empty;
                if (!Profiles.TryGetValue(key, out var cookies)) Profiles[key] = cookies = new CookieContainer();
                return Task.FromResult(new CoreWebView2Environment { Cookies = cookies });
            }
        }
    }

    public class CoreWebView2Cookie
    {
        private readonly Cookie _cookie;

        internal CoreWebView2Cookie(Cookie cookie)
        {
            _cookie = cookie;
        }

        public string Name => _cookie.Name;

        /// <summary>
        /// Only the name, value, path and domain are copied; WebView2 also carries over the expiry
        /// and the HttpOnly and Secure flags.
        /// </summary>
        public Cookie ToSystemNetCookie() => new Cookie(_cookie.Name, _cookie.Value, _cookie.Path, _cookie.Domain);
    }

    public class CoreWebView2CookieManager
    {
        private readonly CookieContainer _cookies;

        internal CoreWebView2CookieManager(CookieContainer cookies)
        {
            _cookies = cookies;
        }

        public Task<List<CoreWebView2Cookie>> GetCookiesAsync(string uri)
        {
            var list = _cookies.GetCookies(new Uri(uri)).Cast<Cookie>().Select(c => new CoreWebView2Cookie(c)).ToList();
            return Task.FromResult(list);
        }
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public string Uri { get; internal set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2DOMContentLoadedEventArgs : EventArgs
    {
    }

    public class CoreWebView2
    {
        internal CoreWebView2(CookieContainer cookies)
        {
            Cookies = cookies;
            CookieManager = new CoreWebView2CookieManager(cookies);
        }

        internal CookieContainer Cookies { get; }

        public CoreWebView2CookieManager CookieManager { get; }

        public event EventHandler<CoreWebView2DOMContentLoadedEventArgs> DOMContentLoaded;

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;

        internal void RaiseNavigationStarting(Uri uri) =>
            NavigationStarting?.Invoke(this, new CoreWebView2NavigationStartingEventArgs { Uri = uri.AbsoluteUri });

        internal void RaiseDOMContentLoaded() => DOMContentLoaded?.Invoke(this, new CoreWebView2DOMContentLoadedEventArgs());
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
    }

    /// <summary>The page is shown as its text; a form that submits itself on load is submitted.</summary>
    public class WebView2 : Control, ISupportInitialize
    {
        private readonly TextBox _page = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        private Uri _source;
        private int _navigation;

        public WebView2()
        {
            Controls.Add(_page);
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor { get; set; }

        public double ZoomFactor { get; set; } = 1D;

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Uri Source
        {
            get => _source;
            // Setting Source before EnsureCoreWebView2Async fails here because CoreWebView2 is
            // still null; WebView2 instead starts its own initialization with a default
            // environment.
            set => Navigate(value, null);
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            // A null environment throws here, unlike WebView2, which creates a default
            // environment.
            CoreWebView2 = CoreWebView2 ?? new CoreWebView2(environment.Cookies);
            return Task.CompletedTask;
        }

        public void Stop() => _navigation++;

        public void NavigateToString(string htmlContent)
        {
            // The markup is shown as raw text and no navigation events are raised, unlike
            // WebView2, which renders the HTML and raises them.
            _navigation++;
            _page.Text = htmlContent;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private async void Navigate(Uri uri, string postBody)
        {
            int navigation = ++_navigation;
            bool success = false;
            string html = string.Empty;
            CoreWebView2.RaiseNavigationStarting(uri);
            try
            {
                for (int redirects = 0; redirects < 20; redirects++)
                {
                    var request = (HttpWebRequest)WebRequest.Create(uri);
                    request.AllowAutoRedirect = false;
                    request.CookieContainer = CoreWebView2.Cookies;
                    if (postBody != null)
                    {
                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        var body = Encoding.UTF8.GetBytes(postBody);
                        using (var stream = await request.GetRequestStreamAsync()) stream.Write(body, 0, body.Length);
                    }
                    HttpWebResponse response;
                    try { response = (HttpWebResponse)await request.GetResponseAsync(); }
                    catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
                    using (response)
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        html = await reader.ReadToEndAsync();
                        int status = (int)response.StatusCode;
                        if (status >= 300 && status < 400 && response.Headers["Location"] != null)
                        {
                            uri = new Uri(uri, response.Headers["Location"]);
                            postBody = null;
                            CoreWebView2.RaiseNavigationStarting(uri);
                            continue;
                        }
                        success = status < 400;
                    }
                    break;
                }
            }
            catch (WebException ex)
            {
                html = ex.Message;
            }
            if (navigation != _navigation) return;
            _source = uri;
            _page.Text = Regex.Replace(html, "<[^>]*>", " ").Trim();
            CoreWebView2.RaiseDOMContentLoaded();
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = success });
            if (navigation == _navigation && success) SubmitSelfSubmittingForm(uri, html);
        }

        private void SubmitSelfSubmittingForm(Uri page, string html)
        {
            // No script runs in this stub: a page's submit call is only spotted by this pattern,
            // whereas WebView2 executes the page's JavaScript.
            if (!Regex.IsMatch(html, @"forms\[0\]\.submit\(\)|\.submit\(\)", RegexOptions.IgnoreCase)) return;
            var form = Regex.Match(html, @"<form[^>]*action=""([^""]*)""[^>]*>(.*?)</form>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!form.Success) return;
            var fields = Regex.Matches(form.Groups[2].Value, @"<input[^>]*name=""([^""]*)""[^>]*value=""([^""]*)""", RegexOptions.IgnoreCase)
                .Cast<Match>()
                .Select(m => Uri.EscapeDataString(m.Groups[1].Value) + "=" + Uri.EscapeDataString(WebUtility.HtmlDecode(m.Groups[2].Value)));
            Navigate(new Uri(page, WebUtility.HtmlDecode(form.Groups[1].Value)), string.Join("&", fields));
        }
    }
}
