/*
 * Registers the browser-backed syntax highlighting, key-value storage and JS helper services into
 * a service collection, each with scoped lifetime, so every scope gets its own instances.
 */
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;

using Microsoft.Extensions.DependencyInjection;

namespace TELRIREX.ZalveRel.Client.Blazor;

public static class ClientBlazorSharedLayer
{
	public static void AddBlazorClientLayer(this IServiceCollection services)
	{
		services.AddScoped<IHighlightService, HighlightJs>();
		services.AddScoped<IKeyValueStore, BrowserLocalStorageKeyValueStore>();
		services.AddScoped<IJsUtils, JsUtils>();
	}
}
