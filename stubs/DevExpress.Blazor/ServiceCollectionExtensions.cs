// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.

using DevExpress.Blazor.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace DevExpress.Blazor;

public static class DevExpressServiceCollectionExtensions
{
    /// <summary>Registers the configured <see cref="GlobalOptions"/>. The components need no services.</summary>
    public static IServiceCollection AddDevExpressBlazor(this IServiceCollection services, Action<GlobalOptions>? configure = null)
    {
        var options = new GlobalOptions();
        configure?.Invoke(options);
        services.AddSingleton(options);
        return services;
    }
}
