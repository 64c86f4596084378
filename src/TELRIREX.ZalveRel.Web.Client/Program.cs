/*
 * Starts the WebAssembly client. It downloads the server's client configuration into the host
 * configuration, then registers telemetry, UI components, MSAL sign-in, an authorized HttpClient,
 * the client service layers and an OData client, and runs the host. Calls to the server pass
 * through a handler chain that attaches an access token for URLs under the base address and tells
 * the browser to send cookies. The nested CustomAuthorizationMessageHandler is a token handler
 * that caches the last token, refreshes it shortly before expiry and drops it whenever the
 * authentication state changes.
 */
using System.Net.Http.Headers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.AspNetCore.Components.WebAssembly.Http;
using TELRIREX.ZalveRel.Client;
using TELRIREX.ZalveRel.ODataApi;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.Web.Client.Services;
using TELRIREX.ZalveRel.Client.Blazor;
using TELRIREX.ZalveRel.Web.Shared;
using TELRIREX.ZalveRel.Web.Shared.Services;
using DevExpress.Blazor;
using Microsoft.OData.Extensions.Client;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.OData.Client;
using BlazorApplicationInsights;
using DevExpress.Blazor.Configuration;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Authentication.WebAssembly.Msal.Models;

namespace TELRIREX.ZalveRel.Web.Client;

public class Program
{
    public static async Task Main(string[] args)
    {
        var builder = WebAssemblyHostBuilder.CreateDefault(args);
        builder.RootComponents.Add<App>("#app");
        builder.RootComponents.Add<HeadOutlet>("head::after");

        // Must finish before the registrations below, because the telemetry connection string and
        // the AzureAd and ServerApi sections are read from the JSON this call adds.
        await LoadClientConfiguration(builder);

        builder.Services.AddBlazorApplicationInsights(
            config => {
                config.ConnectionString = builder.Configuration.GetValue<string>("ApplicationInsights:ConnectionString");
            },
            async applicationInsights => {
                var telemetryItemInitializersForLogging = new BlazorApplicationInsights.Models.TelemetryItem() {
                    Tags = new Dictionary<string, object> {
                        { "ai.cloud.role", "SPA" },
                        { "ai.cloud.roleInstance", "Blazor Wasm" }
                    }
                };

                await applicationInsights.AddTelemetryInitializer(telemetryItemInitializersForLogging);
            });

        builder.Services.AddDevExpressBlazor(options => {
            options.BootstrapVersion = BootstrapVersion.v5;
            options.SizeMode = SizeMode.Medium;
        });

        // Supply HttpClient instances that include access tokens when making requests to the server project
        builder.Services.AddTransient<CookieHandler>();
        builder.Services.AddTransient<CustomBaseAddressAuthorizationMessageHandler>();
        // Handlers run in the order they are added: the token handler attaches the access token
        // first, then CookieHandler marks the request to carry browser credentials.
        builder.Services
            .AddHttpClient("Web.ServerAPI", client => client.BaseAddress = new Uri(builder.HostEnvironment.BaseAddress))
            .AddHttpMessageHandler<BaseAddressAuthorizationMessageHandler>()
            .AddHttpMessageHandler<CookieHandler>();
        // Any component or service that injects HttpClient gets this named client, with its base
        // address and both handlers; that includes the RestApiClient created below.
        builder.Services.AddScoped(sp => sp.GetRequiredService<IHttpClientFactory>().CreateClient("Web.ServerAPI"));

        builder.Services.AddMsalAuthentication(options => {
            builder.Configuration.Bind("AzureAd", options.ProviderOptions.Authentication);
            options.ProviderOptions.DefaultAccessTokenScopes.Add(builder.Configuration.GetSection("ServerApi")["Scopes"]!);
            // Sign-in sends the whole page to the identity provider and back through
            // /authentication/{action} instead of opening a popup.
            options.ProviderOptions.LoginMode = "redirect";
        });
        builder.Services.AddCascadingAuthenticationState();

        ConfigureClientCoreServices(builder.Services);
        ConfigureBlazorClientServices(builder.Services);
        ConfigureODataClient(builder);
        
        await builder.Build().RunAsync();
    }

    static async Task LoadClientConfiguration(WebAssemblyHostBuilder builder) {
        using var httpClient = new HttpClient {
            BaseAddress = new Uri(builder.HostEnvironment.BaseAddress)
        };

        // Get the server configuration and forward it on to the client
        using var response = await httpClient.GetAsync("/api/ClientConfiguration" + $"?ts={DateTime.UtcNow:yyyyMMddHHmm}");
        // A non-success status throws here; because Main awaits this method, the app then never
        // starts.
        response.EnsureSuccessStatusCode();
        using var stream = await response.Content.ReadAsStreamAsync();
        builder.Configuration
            .AddJsonStream(stream);
    }

    static void ConfigureClientCoreServices(IServiceCollection services) {
        services.AddClientCoreLayer();

        services.AddScoped<IClientContextProvider, TELRIREX.ZalveRel.Client.Services.ClientContextProvider>();
        services.AddScoped<IFileService, FileService>();
        services.AddScoped<TELRIREX.ZalveRel.Client.ViewModels.App>();
    }

    static void ConfigureBlazorClientServices(IServiceCollection services) {
        services.AddBlazorClientLayer();

        services.AddScoped<IAppState, AppState>();
        // Both IAppState interfaces resolve to one scoped AppState instance. The cast throws if
        // the first registration maps to a different type.
        services.AddScoped<TELRIREX.ZalveRel.Client.Blazor.Services.IAppState>(sp => (AppState)sp.GetRequiredService<IAppState>());
        services.AddScoped<IApiClient, ApiClient>();
        // The callback given to RestApiClient navigates to the access-denied view through the app
        // state and completes synchronously.
        services.AddScoped<IRestApiClient>(sp => new RestApiClient(sp.GetRequiredService<HttpClient>(), () => {
            sp.GetRequiredService<IAppState>().NavigateToAccessDenied();
            return Task.CompletedTask;
        }));
    }

    static void ConfigureODataClient(WebAssemblyHostBuilder builder) {
        // An absolute path replaces the base path, so with a base address ending in /app/ the
        // service root is still /api/odata on the same host.
        var odataServiceUri = new Uri(new Uri(builder.HostEnvironment.BaseAddress), "/api/odata");
        builder.Services
            .AddODataClient()
            .ConfigureODataClient(config => {
                config.BaseUri = odataServiceUri;
                // Sends OData requests through HttpClient so that the authorization message
                // handler added next can attach the token.
                config.HttpRequestTransportMode = HttpRequestTransportMode.HttpClient;
            })
            .AddHttpClient()
            .AddHttpMessageHandler<BaseAddressAuthorizationMessageHandler>();

        builder.Services.AddTransient<ODataContainer, BlazorODataContainer>(sp => sp.GetRequiredService<IODataClientFactory>().CreateClient<BlazorODataContainer>(odataServiceUri));
    }

    /// <summary>
    /// Attaches tokens only to URLs under the app's base URI. ConfigureHandler runs in the
    /// constructor, so any later configuration attempt throws.
    /// </summary>
    public class CustomBaseAddressAuthorizationMessageHandler : CustomAuthorizationMessageHandler
    {
        public CustomBaseAddressAuthorizationMessageHandler(IAccessTokenProvider provider, NavigationManager navigationManager)
            : base(provider, navigationManager)
        {
            ConfigureHandler(
                authorizedUrls: new[] { navigationManager.BaseUri }
                );
        }
    }

    public class CustomAuthorizationMessageHandler : DelegatingHandler, IDisposable {
        private readonly IAccessTokenProvider _provider;
        private readonly NavigationManager _navigation;
        /// <summary>
        /// Holds the delegate so it can be unsubscribed on dispose. It stays null when the provider
        /// is not an AuthenticationStateProvider.
        /// </summary>
        private readonly AuthenticationStateChangedHandler _authenticationStateChangedHandler;
        private AccessToken? _lastToken;
        private AuthenticationHeaderValue? _cachedHeader;
        private Uri[]? _authorizedUris;
        private AccessTokenRequestOptions? _tokenOptions;

        public CustomAuthorizationMessageHandler(IAccessTokenProvider provider, NavigationManager navigation) {
            _provider = provider;
            _navigation = navigation;

            // Clearing the cached token on every sign-in or sign-out change makes the next request
            // fetch a token for the current user.
            if (_provider is AuthenticationStateProvider asp) {
                _authenticationStateChangedHandler = _ => {
                    _lastToken = null;
                };
                asp.AuthenticationStateChanged += _authenticationStateChangedHandler;
            }
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) {
            var now = DateTimeOffset.Now;

            // ConfigureHandler must run before the first request; otherwise every send throws.
            if (_authorizedUris == null) {
                throw new InvalidOperationException(
                    $"The '{nameof(AuthorizationMessageHandler)}' is not configured. " +
                    $"Call 'ConfigureHandler' and provide a list of endpoint urls to attach the token to.");
            }

            // Requests outside the configured base URLs pass through unchanged, with no token and
            // no provider call.
            if (request.RequestUri != null && _authorizedUris.Any(uri => uri.IsBaseOf(request.RequestUri))) {
                // Refreshes five minutes before expiry: a cached token with four minutes left is
                // replaced, while one with six minutes left is reused with its cached header.
                if (_lastToken == null || now >= _lastToken.Expires.AddMinutes(-5)) {
                    var result = _tokenOptions == null
                        ? await _provider.RequestAccessToken()
                        : await _provider.RequestAccessToken(_tokenOptions);

                    if (result.TryGetToken(out var token)) {
                        _lastToken = token;
                        _cachedHeader = new AuthenticationHeaderValue("AzureAd", _lastToken.Value);
                    }
                    else {
                        // When no token can be obtained, the exception carries the navigation
                        // manager and the request result for the caller to act on.
                        throw new AccessTokenNotAvailableException(_navigation, result, _tokenOptions?.Scopes);
                    }
                }

                request.Headers.Authorization = _cachedHeader;
            }

            return await base.SendAsync(request, cancellationToken);
        }

        /// <summary>
        /// Callable once per instance. Each URL must be absolute or the Uri constructor throws, and
        /// an empty list throws ArgumentException. Token options are created only when scopes or a
        /// return URL are given; otherwise the provider's default request is used.
        /// </summary>
        public CustomAuthorizationMessageHandler ConfigureHandler(
            IEnumerable<string> authorizedUrls,
            IEnumerable<string>? scopes = null,
            string? returnUrl = null) {
            if (_authorizedUris != null) {
                throw new InvalidOperationException("Handler already configured.");
            }

            ArgumentNullException.ThrowIfNull(authorizedUrls, nameof(authorizedUrls));

            var uris = authorizedUrls.Select(uri => new Uri(uri, UriKind.Absolute)).ToArray();

            if (uris.Length == 0) {
                throw new ArgumentException("At least one URL must be configured.", nameof(authorizedUrls));
            }

            _authorizedUris = uris;

            string[]? scopesArray = scopes == null ? null : scopes.ToArray();

            if (scopesArray != null || returnUrl != null) {
                _tokenOptions = new AccessTokenRequestOptions() {
                    Scopes = scopesArray,
                    ReturnUrl = returnUrl
                };
            }

            return this;
        }

        /// <summary>
        /// Unsubscribes from authentication changes before base disposal, so the provider no longer
        /// references this handler.
        /// </summary>
        void IDisposable.Dispose() {
            if (_provider is AuthenticationStateProvider asp) {
                asp.AuthenticationStateChanged -= _authenticationStateChangedHandler;
            }

            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }

    public class CookieHandler : DelegatingHandler
    {
        /// <summary>
        /// Include makes the browser send its cookies with the request, including to other origins,
        /// alongside any Authorization header that earlier handlers set.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // https://learn.microsoft.com/en-us/aspnet/core/blazor/security/webassembly/standalone-with-azure-active-directory-b2c?view=aspnetcore-7.0#include-the-auth-cookie-with-request-messages-to-a-server-api
            request.SetBrowserRequestCredentials(BrowserRequestCredentials.Include);
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
