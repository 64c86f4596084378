using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.ODataApi;
using TELRIREX.ZalveRel.RestApi.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.ObjectPool;

namespace TELRIREX.ZalveRel.Client
{
    public static class ClientCoreLayer
    {
        /// <summary>
        /// Singletons are shared by all users. Scoped services live per circuit in Blazor Server
        /// and for the whole app in WebAssembly, so App and the client context are per user
        /// session.
        /// </summary>
        public static void AddClientCoreLayer(this IServiceCollection services)
        {
            services.AddSingleton<IStringBuilderObjectPool, StringBuilderObjectPool>();
            services.AddSingleton<IMarkdownService, MarkdownService>();

            services.AddScoped<IClientContextProvider, ClientContextProvider>();
            services.AddScoped<IFileUpload, FileUpload>();
            // Register the root viewmodel as scoped. This will allow both the
            // shell and the inner page to resolve the same instance when injecting it.
            services.AddScoped<App>();
        }
    }
}
