// Stands in for the product's sign-in service (Entra ID; not to be had here): a small OpenID Connect provider on
// the server's own origin that signs in the test user of appsettings.json without asking for a password
// (shared/notes/hosting-and-sign-in.md says what MSAL needs of it). Access tokens are JWTs for the API.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

namespace ZalveRel.Server;

public sealed class SignInUser
{
    public string Name { get; set; } = "";
    public Guid Id { get; set; }
    public string[] Roles { get; set; } = [];
}

public sealed class SignInOptions
{
    public string Tenant { get; set; } = "";
    public string ClientId { get; set; } = "";
    public string ApiScope { get; set; } = "";
    public string RequiredRole { get; set; } = "";
    public List<SignInUser> Users { get; set; } = [];
    /// <summary>The API's token audience: the scope without its last segment.</summary>
    public string Audience => ApiScope[..ApiScope.LastIndexOf('/')];
}

public sealed class SignIn(SignInOptions options)
{
    sealed record Grant(SignInUser User, string Scope, string? Nonce, string RedirectUri, string CodeChallenge);

    readonly ConcurrentDictionary<string, Grant> _codes = new();
    readonly ConcurrentDictionary<string, Grant> _refreshTokens = new();

    public SymmetricSecurityKey Key { get; } = new(RandomNumberGenerator.GetBytes(32));

    static string Origin(HttpRequest request) => $"{request.Scheme}://{request.Host}";
    string Authority(HttpRequest request) => $"{Origin(request)}/{options.Tenant}";
    public string Issuer(HttpRequest request) => $"{Authority(request)}/v2.0";

    public void Map(IEndpointRouteBuilder app)
    {
        var tenant = app.MapGroup($"/{options.Tenant}");
        tenant.MapGet("/v2.0/.well-known/openid-configuration", (HttpRequest request) => Results.Json(new Dictionary<string, object>
        {
            ["issuer"] = Issuer(request),
            ["authorization_endpoint"] = $"{Authority(request)}/oauth2/v2.0/authorize",
            ["token_endpoint"] = $"{Authority(request)}/oauth2/v2.0/token",
            ["end_session_endpoint"] = $"{Authority(request)}/oauth2/v2.0/logout",
            ["jwks_uri"] = $"{Authority(request)}/discovery/v2.0/keys", // never fetched by MSAL, so not served
            ["response_types_supported"] = new[] { "code" },
            ["subject_types_supported"] = new[] { "public" },
            ["id_token_signing_alg_values_supported"] = new[] { "HS256" },
            ["code_challenge_methods_supported"] = new[] { "S256" },
        }));
        tenant.MapGet("/oauth2/v2.0/authorize", Authorize);
        tenant.MapPost("/oauth2/v2.0/token", Token);
        tenant.MapGet("/oauth2/v2.0/logout", (string? post_logout_redirect_uri, string? state) =>
            post_logout_redirect_uri is null ? Results.Text("Signed out.")
                : Results.Redirect(QueryHelpers.AddQueryString(post_logout_redirect_uri, "state", state ?? "")));
    }

    /// <summary>Signs in the user named by login_hint (name or id), else the first user, and redirects with a code.</summary>
    IResult Authorize(HttpRequest request, string client_id, string redirect_uri, string response_type, string? scope, string? state, string? nonce,
        string? code_challenge, string? code_challenge_method, string? login_hint)
    {
        if (client_id != options.ClientId) return Results.BadRequest("unknown client_id");
        if (response_type != "code" || code_challenge is null || code_challenge_method != "S256")
            return Results.BadRequest("response_type=code with an S256 code_challenge is required");
        if (!Uri.TryCreate(redirect_uri, UriKind.Absolute, out var redirect) || redirect.Authority != request.Host.Value)
            return Results.BadRequest("redirect_uri must be on this server");
        var user = options.Users.Find(u => string.Equals(u.Name, login_hint, StringComparison.OrdinalIgnoreCase) || u.Id.ToString() == login_hint)
            ?? options.Users[0];
        var code = Random();
        _codes[code] = new Grant(user, scope ?? "", nonce, redirect_uri, code_challenge);
        return Results.Redirect($"{redirect_uri}#code={code}&state={Uri.EscapeDataString(state ?? "")}");
    }

    async Task<IResult> Token(HttpRequest request)
    {
        var form = await request.ReadFormAsync();
        Grant? grant;
        if (form["grant_type"] == "authorization_code")
        {
            if (!_codes.TryRemove(form["code"].ToString(), out grant)) return Error("unknown or used code");
            var challenge = Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(form["code_verifier"].ToString())));
            if (challenge != grant.CodeChallenge) return Error("code_verifier does not match the code_challenge");
            if (form["redirect_uri"] != grant.RedirectUri) return Error("redirect_uri differs from the authorize request");
        }
        else if (form["grant_type"] == "refresh_token")
        {
            if (!_refreshTokens.TryRemove(form["refresh_token"].ToString(), out grant)) return Error("unknown refresh_token");
            grant = grant with { Nonce = null };
        }
        else return Error("unsupported grant_type", "unsupported_grant_type");
        if (form["client_id"] != options.ClientId) return Error("unknown client_id", "invalid_client");

        var refreshToken = Random();
        _refreshTokens[refreshToken] = grant;
        var user = grant.User;
        var now = DateTime.UtcNow;
        var handler = new JsonWebTokenHandler();
        string Jwt(string audience, Dictionary<string, object> claims) => handler.CreateToken(new SecurityTokenDescriptor
        {
            Issuer = Issuer(request), Audience = audience, IssuedAt = now, NotBefore = now, Expires = now.AddHours(1), Claims = claims,
            SigningCredentials = new SigningCredentials(Key, SecurityAlgorithms.HmacSha256),
        });
        var identity = new Dictionary<string, object>
        {
            ["sub"] = user.Id.ToString(), ["oid"] = user.Id.ToString(), ["tid"] = options.Tenant, ["name"] = user.Name,
            ["preferred_username"] = user.Name.Replace(' ', '.').ToLowerInvariant() + "@zalverel.example",
        };
        var idClaims = new Dictionary<string, object>(identity);
        if (grant.Nonce != null) idClaims["nonce"] = grant.Nonce;
        var apiScopes = grant.Scope.Split(' ', StringSplitOptions.RemoveEmptyEntries).Where(s => s.StartsWith("api://")).ToArray();
        return Results.Json(new Dictionary<string, object>
        {
            ["token_type"] = "Bearer",
            ["scope"] = apiScopes.Length > 0 ? string.Join(' ', apiScopes) : grant.Scope,
            ["expires_in"] = 3600,
            ["access_token"] = Jwt(options.Audience, new(identity)
            {
                ["roles"] = user.Roles, ["scp"] = string.Join(' ', apiScopes.Select(s => s[(s.LastIndexOf('/') + 1)..])),
            }),
            ["id_token"] = Jwt(options.ClientId, idClaims),
            ["refresh_token"] = refreshToken,
        });
    }

    static IResult Error(string description, string error = "invalid_grant")
        => Results.Json(new { error, error_description = description }, statusCode: 400);

    static string Random() => Base64UrlEncoder.Encode(RandomNumberGenerator.GetBytes(32));

    /// <summary>
    /// For tests (WebApplicationFactory): signs in through the same authorize and token endpoints the browser uses,
    /// over the given client, which must not follow redirects. Returns the access token for the API.
    /// </summary>
    public static async Task<string> GetAccessTokenAsync(HttpClient client, string? loginHint = null)
    {
        var configuration = JsonDocument.Parse(await client.GetStringAsync("/api/ClientConfiguration")).RootElement;
        var authority = configuration.GetProperty("AzureAd").GetProperty("Authority").GetString()!;
        var clientId = configuration.GetProperty("AzureAd").GetProperty("ClientId").GetString()!;
        var scope = configuration.GetProperty("ServerApi").GetProperty("Scopes").GetString() + " openid profile offline_access";
        var redirectUri = new Uri(client.BaseAddress!, "/authentication/login-callback").ToString();
        var verifier = Random();
        var challenge = Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)));
        var authorize = QueryHelpers.AddQueryString($"{authority}/oauth2/v2.0/authorize", new Dictionary<string, string?>
        {
            ["client_id"] = clientId, ["redirect_uri"] = redirectUri, ["response_type"] = "code", ["response_mode"] = "fragment",
            ["scope"] = scope, ["state"] = "test", ["nonce"] = Random(), ["code_challenge"] = challenge,
            ["code_challenge_method"] = "S256", ["login_hint"] = loginHint,
        });
        using var redirect = await client.GetAsync(authorize);
        var fragment = QueryHelpers.ParseQuery(redirect.Headers.Location?.Fragment.TrimStart('#')
            ?? throw new InvalidOperationException($"The authorize endpoint answered {(int)redirect.StatusCode}, not a redirect (the client must not follow redirects)."));
        using var token = await client.PostAsync($"{authority}/oauth2/v2.0/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code", ["client_id"] = clientId, ["code"] = fragment["code"].ToString(),
            ["code_verifier"] = verifier, ["redirect_uri"] = redirectUri, ["scope"] = scope,
        }));
        token.EnsureSuccessStatusCode();
        return JsonDocument.Parse(await token.Content.ReadAsStringAsync()).RootElement.GetProperty("access_token").GetString()!;
    }
}
