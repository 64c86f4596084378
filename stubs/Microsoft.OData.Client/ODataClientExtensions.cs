// Stands in for Microsoft.OData.Extensions.Client, written from this repository's caller (006 Program.cs):
// AddODataClient().ConfigureODataClient(...).AddHttpClient() and IODataClientFactory.CreateClient<T>(uri).
// Every request of a created context goes through IHttpClientFactory.CreateClient(name), so the message
// handlers added to that named HttpClient (the sign-in token handler) apply to OData calls.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Microsoft.OData.Client;

namespace Microsoft.OData.Extensions.Client;

public interface IODataClientBuilder
{
    string Name { get; }
    IServiceCollection Services { get; }
}

public interface IODataClientFactory
{
    T CreateClient<T>(Uri serviceRoot, string name) where T : DataServiceContext;
}

public static class ODataClientServiceCollectionExtensions
{
    public static IODataClientBuilder AddODataClient(this IServiceCollection services, string name = "")
    {
        services.AddHttpClient();
        services.AddOptions();
        services.TryAddSingleton<IODataClientFactory, ODataClientFactory>();
        return new ODataClientBuilder(name, services);
    }

    public static IODataClientBuilder ConfigureODataClient(this IODataClientBuilder builder, Action<DataServiceContext> configure)
    {
        builder.Services.Configure<ODataClientOptions>(builder.Name, o => o.Configurations.Add(configure));
        return builder;
    }

    /// <summary>The named HttpClient (name = builder.Name) the builder's contexts send through.</summary>
    public static IHttpClientBuilder AddHttpClient(this IODataClientBuilder builder) => builder.Services.AddHttpClient(builder.Name);
}

public static class ODataClientFactoryExtensions
{
    public static T CreateClient<T>(this IODataClientFactory factory, Uri serviceRoot) where T : DataServiceContext
        => factory.CreateClient<T>(serviceRoot, Options.DefaultName);
}

sealed record ODataClientBuilder(string Name, IServiceCollection Services) : IODataClientBuilder;

sealed class ODataClientOptions
{
    public List<Action<DataServiceContext>> Configurations { get; } = [];
}

sealed class ODataClientFactory(IOptionsMonitor<ODataClientOptions> options, IHttpClientFactory httpClientFactory) : IODataClientFactory
{
    public T CreateClient<T>(Uri serviceRoot, string name) where T : DataServiceContext
    {
        var context = (T)Activator.CreateInstance(typeof(T), serviceRoot)!;
        foreach (var configure in options.Get(name).Configurations) configure(context);
        context.HttpClientSource = () => httpClientFactory.CreateClient(name);
        return context;
    }
}
