// Stand-in replacement for the asset-management web service that the shared library's Service.cs (a SoapHttpClientProtocol) calls,
// and for its sign-in: SOAP at /caltalia/Integration/Service.asmx, the sign-in endpoints under
// /caltalia/Integration/api/odata/auth/, the SAML gateway /caltalia/auth.aspx and a stand-in identity provider
// (/caltalia/idp.aspx) that signs the first user of Users.csv in at once.
//
//   dotnet CaltaliaService.dll --urls http://127.0.0.1:5080 [--auth anonymous|basic|saml] [--concurrency true|false]
//       [--imperial true|false] [--token-seconds N] [--version X] [--data FOLDER]
//
// anonymous: every call is let in. basic: SOAP calls need HTTP Basic credentials of Users.csv, else 401 with a
// Basic challenge. saml: SOAP calls need the CALTALIA_JWT cookie that auth.aspx sets after the identity provider.
using System.Collections.Concurrent;
using System.Data;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using CaltaliaService;
using SoapCore;

var options = new Options();
for (int i = 0; i + 1 < args.Length; i++)
{
    switch (args[i])
    {
        case "--auth": options.Auth = args[++i].ToLowerInvariant(); break;
        case "--concurrency": options.Concurrency = bool.Parse(args[++i]); break;
        case "--imperial": options.Imperial = bool.Parse(args[++i]); break;
        case "--token-seconds": options.TokenSeconds = int.Parse(args[++i]); break;
        case "--version": options.Version = args[++i]; break;
        case "--data": options.Folder = args[++i]; break;
    }
}

var store = Store.Load(Path.Combine(options.Folder, "Data"));
var users = Store.ReadCsv(Path.Combine(options.Folder, "Users.csv")).Rows.Cast<DataRow>()
    .ToDictionary(r => (string)r["UserName"], r => (string)r["Password"], StringComparer.OrdinalIgnoreCase);
var tokens = new ConcurrentDictionary<string, (string User, DateTime Expires)>();
const string cookieName = "CALTALIA_JWT";
var json = new JsonSerializerOptions();

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<IService>(new Service(store, options));
var app = builder.Build();

// The client may send the cookie twice (the copy taken from the browser and the renewed one): any valid one signs in.
string SignedInToken(HttpContext context) =>
    context.Request.Headers.Cookie.SelectMany(header => header.Split(';'))
        .Select(pair => pair.Trim().Split('=', 2))
        .Where(pair => pair.Length == 2 && pair[0] == cookieName && tokens.TryGetValue(pair[1], out var entry) && entry.Expires > DateTime.UtcNow)
        .Select(pair => pair[1]).FirstOrDefault();

string SignedInUser(HttpContext context) => SignedInToken(context) is string token ? tokens[token].User : null;

bool BasicUser(HttpContext context)
{
    var header = context.Request.Headers.Authorization.ToString();
    if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return false;
    var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(':', 2);
    return pair.Length == 2 && users.TryGetValue(pair[0], out var password) && password == pair[1];
}

IResult Token(HttpContext context, string user)
{
    var token = Guid.NewGuid().ToString("N");
    tokens[token] = (user, DateTime.UtcNow.AddSeconds(options.TokenSeconds));
    context.Response.Cookies.Append(cookieName, token, new CookieOptions { Path = "/", HttpOnly = true });
    return Results.Json(new { UserName = user, Remaining = options.TokenSeconds }, json);
}

app.Use(async (context, next) =>
{
    if (context.Request.Path.StartsWithSegments("/caltalia/Integration/Service.asmx"))
    {
        bool allowed = options.Auth == "basic" ? BasicUser(context) : options.Auth != "saml" || SignedInUser(context) != null;
        if (!allowed)
        {
            context.Response.StatusCode = StatusCodes.Status401Unauthorized;
            if (options.Auth == "basic") context.Response.Headers.WWWAuthenticate = "Basic realm=\"Caltalia\"";
            return;
        }
    }
    await next();
});

((IApplicationBuilder)app).UseSoapEndpoint<IService>("/caltalia/Integration/Service.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);

app.MapGet("/caltalia/Integration/api/odata/auth/IsReady", (HttpContext context) =>
{
    if (options.Auth != "saml")
        return Results.Json(new { ConfiguredAuthenticationMode = options.Auth == "basic" ? "Basic" : "Anonymous" }, json);
    var root = $"{context.Request.Scheme}://{context.Request.Host}/caltalia/";
    var user = SignedInUser(context);
    var remaining = user == null ? 0 : (int)(tokens[SignedInToken(context)].Expires - DateTime.UtcNow).TotalSeconds;
    return Results.Json(new
    {
        ConfiguredAuthenticationMode = "saml2",
        SamlOptions = new { Method = "Post", ExternalAuthenticationUrl = root + "idp.aspx" },
        AuthenticationDetails = user == null ? null : new { UserName = user, Remaining = remaining }
    }, json);
});

app.MapGet("/caltalia/Integration/api/odata/auth/RequestTokenExtension", (HttpContext context) =>
{
    var user = SignedInUser(context);
    if (user == null) return Results.Unauthorized();
    tokens.TryRemove(SignedInToken(context), out _);
    return Token(context, user);
});

// The SAML gateway: a GET sends the browser to the identity provider, the provider's POST signs in.
app.MapGet("/caltalia/auth.aspx", (HttpContext context) =>
{
    var request = Convert.ToBase64String(Encoding.UTF8.GetBytes($"<AuthnRequest AssertionConsumerServiceURL=\"{context.Request.Scheme}://{context.Request.Host}/caltalia/auth.aspx\"/>"));
    return Results.Redirect("/caltalia/idp.aspx?SAMLRequest=" + Uri.EscapeDataString(request));
});

app.MapPost("/caltalia/auth.aspx", async (HttpContext context) =>
{
    var form = await context.Request.ReadFormAsync();
    string user = null;
    try
    {
        var response = XDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(form["SAMLResponse"].ToString())));
        user = response.Descendants("NameID").Select(n => n.Value).FirstOrDefault();
    }
    catch (FormatException) { }
    catch (System.Xml.XmlException) { }
    if (user == null || !users.ContainsKey(user))
        return Results.Content("<html><body>The sign-in was refused.</body></html>", "text/html", Encoding.UTF8, StatusCodes.Status403Forbidden);
    Token(context, user);
    return Results.Content($"<html><body>Signed in as {WebUtility.HtmlEncode(user)}.</body></html>", "text/html");
});

// The stand-in identity provider: it signs the first user in at once and posts the SAMLResponse back.
app.MapGet("/caltalia/idp.aspx", (HttpContext context) =>
{
    var user = users.Keys.First();
    var acs = $"{context.Request.Scheme}://{context.Request.Host}/caltalia/auth.aspx";
    try
    {
        var request = XDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(context.Request.Query["SAMLRequest"].ToString())));
        acs = (string)request.Root.Attribute("AssertionConsumerServiceURL") ?? acs;
    }
    catch (FormatException) { }
    catch (System.Xml.XmlException) { }
    var assertion = Convert.ToBase64String(Encoding.UTF8.GetBytes(
        $"<Response><Assertion><Subject><NameID>{WebUtility.HtmlEncode(user)}</NameID></Subject></Assertion></Response>"));
    var html = "<html><body onload=\"document.forms[0].submit()\">" +
               $"<form method=\"post\" action=\"{WebUtility.HtmlEncode(acs)}\"><input type=\"hidden\" name=\"SAMLResponse\" value=\"{assertion}\"/>" +
               "</form>" +
               "<script>document.forms[0].submit()</script></body></html>";
    return Results.Content(html, "text/html");
});

app.Run();
