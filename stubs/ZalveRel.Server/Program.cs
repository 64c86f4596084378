// Stands in for the product's server (not in the repository and not to be had): it hosts the web client, stands in
// for the sign-in service (SignIn.cs) and answers the client's REST (RestApi.cs) and OData (OData.cs) requests from
// memory (Store.cs), with a stand-in language model (LanguageModel.cs).
// Start: dotnet run --project stubs/ZalveRel.Server -- --urls https://127.0.0.1:5443
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.OData;
using Microsoft.IdentityModel.Tokens;
using TELRIREX.ZalveRel.RestApi.Serialization;
using ZalveRel.Server;

var builder = WebApplication.CreateBuilder(args);
var signInOptions = builder.Configuration.GetSection("SignIn").Get<SignInOptions>()!;
var signIn = new SignIn(signInOptions);

// https on the address --urls names, with a certificate made now.
var certificate = CreateCertificate();
builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = certificate));

builder.Services.AddSingleton(signIn);
builder.Services.AddSingleton<Store>();
builder.Services.AddSingleton<LanguageModel>();
// The JSON the client reads and writes: 001's options (camelCase, enums as numbers, EmbeddingKey as a string).
builder.Services.ConfigureHttpJsonOptions(json => RestApiJsonSerializerOptions.Configure(json.SerializerOptions));
builder.Services.AddControllers().AddOData(odata => odata.EnableQueryFeatures(100).AddRouteComponents("api/odata", ODataModel.Build()));

builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme).AddJwtBearer(jwt =>
{
    jwt.MapInboundClaims = false;
    jwt.TokenValidationParameters = new TokenValidationParameters
    {
        IssuerSigningKey = signIn.Key,
        ValidAudience = signInOptions.Audience,
        // The issuer names the host the token was asked from: any host, this tenant.
        IssuerValidator = (issuer, _, _) => issuer.EndsWith($"/{signInOptions.Tenant}/v2.0") ? issuer
            : throw new SecurityTokenInvalidIssuerException($"Unknown issuer {issuer}"),
        NameClaimType = "name",
        RoleClaimType = "roles",
    };
});
// A signed-in user without the required role gets 403 (the client then shows "access denied").
builder.Services.AddAuthorizationBuilder().AddPolicy(Program.ApiPolicy, policy => policy.RequireRole(signInOptions.RequiredRole));

// The web client's files, also when the build output runs outside Development.
builder.WebHost.UseStaticWebAssets();

var app = builder.Build();

app.UseAuthentication();
app.UseAuthorization();

app.MapGet("/api/ClientConfiguration", (HttpRequest request) => Results.Json(new
{
    AzureAd = new
    {
        Authority = $"{request.Scheme}://{request.Host}/{signInOptions.Tenant}",
        signInOptions.ClientId,
        KnownAuthorities = new[] { request.Host.ToString() },
    },
    ServerApi = new { Scopes = signInOptions.ApiScope },
    ApplicationInsights = new { ConnectionString = "" },
}, new System.Text.Json.JsonSerializerOptions()));
signIn.Map(app);
RestApi.Map(app);
app.MapControllers();

// The web client.
app.MapStaticAssets();
app.MapFallbackToFile("index.html");

app.Run();

static X509Certificate2 CreateCertificate()
{
    using var key = RSA.Create(2048);
    var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    var names = new SubjectAlternativeNameBuilder();
    names.AddIpAddress(IPAddress.Loopback);
    names.AddDnsName("localhost");
    request.CertificateExtensions.Add(names.Build());
    request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], false));
    using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
    return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
}

public partial class Program
{
    public const string ApiPolicy = "Api";
}
