// Stand-in for the BlazorApplicationInsights package, written from this repository's callers:
// the telemetry calls of the start and the sign-in page are written to the log.
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using BlazorApplicationInsights.Interfaces;
using BlazorApplicationInsights.Models;

namespace BlazorApplicationInsights.Models
{
    public class TelemetryItem
    {
        public Dictionary<string, object>? Tags { get; set; }
    }
}

namespace BlazorApplicationInsights.Interfaces
{
    public interface IApplicationInsights
    {
        Task AddTelemetryInitializer(TelemetryItem telemetryItem);

        Task SetAuthenticatedUserContext(string authenticatedUserId);

        Task ClearAuthenticatedUserContext();
    }
}

namespace BlazorApplicationInsights
{
    public class Config
    {
        public string? ConnectionString { get; set; }
    }

    public static class IServiceCollectionExtensions
    {
        public static IServiceCollection AddBlazorApplicationInsights(this IServiceCollection services, Action<Config>? configure = null, Func<IApplicationInsights, Task>? onInit = null)
        {
            var config = new Config();
            configure?.Invoke(config);
            services.AddSingleton<IApplicationInsights>(sp => new ApplicationInsights(sp.GetRequiredService<ILogger<ApplicationInsights>>(), config, onInit));
            return services;
        }
    }

    public class ApplicationInsights(ILogger<ApplicationInsights> logger, Config config, Func<IApplicationInsights, Task>? onInit) : IApplicationInsights
    {
        private bool _initialized;

        internal async Task Initialize()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            logger.LogInformation("Telemetry initialized (connection string set: {IsSet})", !string.IsNullOrEmpty(config.ConnectionString));
            if (onInit != null)
            {
                await onInit(this);
            }
        }

        /// <summary>
        /// This stub only logs the tags. The package hands the initializer to the Application
        /// Insights JavaScript SDK in the browser.
        /// </summary>
        public Task AddTelemetryInitializer(TelemetryItem telemetryItem)
        {
            logger.LogInformation("Telemetry initializer: {Tags}", string.Join(", ", telemetryItem.Tags ?? []));
            return Task.CompletedTask;
        }

        public Task SetAuthenticatedUserContext(string authenticatedUserId)
        {
            logger.LogInformation("Telemetry user: {User}", authenticatedUserId);
            return Task.CompletedTask;
        }

        public Task ClearAuthenticatedUserContext()
        {
            logger.LogInformation("Telemetry user cleared");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Runs the initialization given to AddBlazorApplicationInsights once the app renders.
    /// </summary>
    public class ApplicationInsightsInit : ComponentBase
    {
        [Parameter] public bool IsWasmStandalone { get; set; }

        [Inject] private IApplicationInsights ApplicationInsights { get; set; } = default!;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender && ApplicationInsights is ApplicationInsights applicationInsights)
            {
                await applicationInsights.Initialize();
            }
        }
    }
}
