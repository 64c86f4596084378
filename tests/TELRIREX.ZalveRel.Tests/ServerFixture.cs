using System.Reflection;
using Bunit;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OData.Client;
using Microsoft.OData.Extensions.Client;
using TELRIREX.ZalveRel.ODataApi;
using TELRIREX.ZalveRel.Web.Client.Services;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>
/// The server stand-in in process. Clients sign in through its own sign-in (authorize and token, with PKCE), and
/// <see cref="CreateClientContext"/> joins the client's services as Program.cs joins them.
/// </summary>
public sealed class ServerFixture : WebApplicationFactory<Program>
{
    public async Task<HttpClient> SignIn(string? user = null)
    {
        var http = CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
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
        var http = await SignIn(user);
        var context = new BunitContext();
        context.JSInterop.Mode = JSRuntimeMode.Loose;
        var services = context.Services;
        foreach (var configure in new[] { "ConfigureClientCoreServices", "ConfigureBlazorClientServices" })
        {
            typeof(TELRIREX.ZalveRel.Web.Client.Program)
                .GetMethod(configure, BindingFlags.NonPublic | BindingFlags.Static)!
                .Invoke(null, [services]);
        }
        services.AddScoped(_ => http);

        var odataServiceUri = new Uri(http.BaseAddress!, "/api/odata");
        services.AddODataClient()
            .ConfigureODataClient(config => {
                config.BaseUri = odataServiceUri;
                config.HttpRequestTransportMode = HttpRequestTransportMode.HttpClient;
            })
            .AddHttpClient()
            .ConfigurePrimaryHttpMessageHandler(() => Server.CreateHandler())
            .ConfigureHttpClient(client => client.DefaultRequestHeaders.Authorization = http.DefaultRequestHeaders.Authorization);
        services.AddTransient<ODataContainer, BlazorODataContainer>(sp => sp.GetRequiredService<IODataClientFactory>().CreateClient<BlazorODataContainer>(odataServiceUri));
        return context;
    }
}

[CollectionDefinition(nameof(ServerFixture))]
public class ServerCollection : ICollectionFixture<ServerFixture>
{
}
