using System.Net;
using System.Reflection;
using Bunit;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Authentication.WebAssembly.Msal.Models;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OData.Client;
using Microsoft.OData.Extensions.Client;
using BlazorApplicationInsights;
using TELRIREX.ZalveRel.ODataApi;
using TELRIREX.ZalveRel.Web.Client.Services;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>
/// The server stand-in in process. Clients sign in through its own sign-in (authorize and token, with PKCE), and
/// <see cref="CreateClientContext"/> joins the client's services as Program.cs joins them.
/// </summary>
public sealed class ServerFixture : WebApplicationFactory<Program>
{
    public async Task<HttpClient> SignIn(string? user, Failures failures)
    {
        // Not following redirects (the sign-in reads them), and failing what the test asks to fail.
        var http = CreateDefaultClient(new Failures.Handler(failures));
        // The bearer token comes from the server's own sign-in; in StartTests a null user shows as
        // "Test User".
        var token = await global::ZalveRel.Server.SignIn.GetAccessTokenAsync(http, user);
        http.DefaultRequestHeaders.Authorization = new("Bearer", token);
        return http;
    }

    /// <summary>
    /// A bUnit context whose services are those Program.cs registers, with the signed-in HttpClient in place of the
    /// browser's "Web.ServerAPI" client and the OData client going to the same server.
    /// </summary>
    public async Task<BunitContext> CreateClientContext(string? user = null)
    {
        // The same Failures instance goes to every handler and into the services, so entries a
        // test adds later apply to every request that follows.
        var failures = new Failures();
        var http = await SignIn(user, failures);
        var context = new BunitContext();
        // In Loose mode, JS calls with no setup return defaults instead of throwing.
        context.JSInterop.Mode = JSRuntimeMode.Loose;
        var services = context.Services;
        // These methods are private and static. If one is renamed, GetMethod returns null and the
        // Invoke call throws.
        foreach (var configure in new[] { "ConfigureClientCoreServices", "ConfigureBlazorClientServices" })
        {
            typeof(TELRIREX.ZalveRel.Web.Client.Program)
                .GetMethod(configure, BindingFlags.NonPublic | BindingFlags.Static)!
                .Invoke(null, [services]);
        }
        // This registration comes after Program's, so resolving HttpClient gives the signed-in
        // client.
        services.AddScoped(_ => http);
        services.AddSingleton(failures);

        // "/api/odata" is an absolute path, so it replaces any path in the base address.
        var odataServiceUri = new Uri(http.BaseAddress!, "/api/odata");
        // The OData client reaches the in-process server through the same Failures handler and the
        // same bearer token.
        services.AddODataClient()
            .ConfigureODataClient(config => {
                config.BaseUri = odataServiceUri;
                config.HttpRequestTransportMode = HttpRequestTransportMode.HttpClient;
            })
            .AddHttpClient()
            .ConfigurePrimaryHttpMessageHandler(() => Server.CreateHandler())
            .AddHttpMessageHandler(() => new Failures.Handler(failures))
            .ConfigureHttpClient(client => client.DefaultRequestHeaders.Authorization = http.DefaultRequestHeaders.Authorization);
        // Transient, so each resolution creates a new container.
        services.AddTransient<ODataContainer, BlazorODataContainer>(sp => sp.GetRequiredService<IODataClientFactory>().CreateClient<BlazorODataContainer>(odataServiceUri));
        return context;
    }

    /// <summary>
    /// <see cref="CreateClientContext"/> with what Program.Main adds: telemetry, and MSAL sign-in configured from the
    /// server's /api/ClientConfiguration, its browser side answering that <paramref name="user"/> is signed in.
    /// </summary>
    public async Task<BunitContext> CreateAppContext(string? user = null)
    {
        var context = await CreateClientContext(user);
        // This request goes through CreateClient, without the bearer token.
        var configuration = new ConfigurationBuilder()
            .AddJsonStream(await CreateClient().GetStreamAsync("/api/ClientConfiguration"))
            .Build();
        context.Services.AddBlazorApplicationInsights();
        context.Services.AddMsalAuthentication(options => {
            configuration.Bind("AzureAd", options.ProviderOptions.Authentication);
            options.ProviderOptions.DefaultAccessTokenScopes.Add(configuration.GetSection("ServerApi")["Scopes"]!);
            options.ProviderOptions.LoginMode = "redirect";
        });
        // In place of bUnit's placeholder: the provider AddMsalAuthentication registers.
        context.Services.AddScoped<AuthenticationStateProvider, RemoteAuthenticationService<RemoteAuthenticationState, RemoteUserAccount, MsalProviderOptions>>();
        context.Services.AddCascadingAuthenticationState();
        context.Services.AddAuthorizationCore();
        context.Services.AddScoped<IAuthorizationService, DefaultAuthorizationService>();
        context.Services.AddScoped<IAuthorizationPolicyProvider, DefaultAuthorizationPolicyProvider>();
        // Without a user, the account is named "Test User", the same as the name the sign-in
        // gives.
        var account = new RemoteUserAccount { AdditionalProperties = new Dictionary<string, object> { ["name"] = user ?? "Test User" } };
        // Every getUser call answers with this account.
        context.JSInterop.Setup<RemoteUserAccount>("AuthenticationService.getUser", _ => true).SetResult(account);
        return context;
    }
}

/// <summary>
/// The request paths (their ends) that a test makes fail, with the status the server or the network then answers:
/// a client context's requests go through its <see cref="Handler"/>, and the context's services hold this.
/// </summary>
public sealed class Failures : Dictionary<string, HttpStatusCode>
{
    /// <summary>While set, requests wait until it completes (or they are canceled), as on a slow network.</summary>
    public Task? Hold { get; set; }

    public sealed class Handler(Failures failures) : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Without a Hold there is no wait. Cancellation ends the wait by throwing.
            await (failures.Hold ?? Task.CompletedTask).WaitAsync(cancellationToken);
            // The first entry whose key ends the path answers without reaching the server. The
            // default pair (Key null) means no match.
            return failures.FirstOrDefault(x => request.RequestUri!.AbsolutePath.EndsWith(x.Key)) is { Key: not null } failure
                ? new HttpResponseMessage(failure.Value) { RequestMessage = request }
                : await base.SendAsync(request, cancellationToken);
        }
    }
}

/// <summary>
/// Test classes in this collection share one server and do not run in parallel.
/// </summary>
[CollectionDefinition(nameof(ServerFixture))]
public class ServerCollection : ICollectionFixture<ServerFixture>
{
}
