/*
 * Lazily imports one JS module from a URL and routes named function calls to it. The import
 * happens on the first call, with an optional init function run right after. DisposeAsync releases
 * the module reference and clears it, so a later call imports again.
 */
using System;
using System.Threading.Tasks;

using Microsoft.JSInterop;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

internal abstract class JsModuleBase : IAsyncDisposable
{
	readonly IJSRuntime _jsRuntime;
	readonly string _importUrl;
	readonly string? _initFunctionName;

	IJSObjectReference? _jsModule;

	protected JsModuleBase(IJSRuntime jsRuntime, string importUrl, string? initFunctionName = null)
	{
		_jsRuntime = jsRuntime;
		_importUrl = importUrl;
		_initFunctionName = initFunctionName;
	}

	public async ValueTask DisposeAsync()
	{
		if (_jsModule is not null)
		{
			await _jsModule.DisposeAsync();
			_jsModule = null;
		}
	}

	protected async ValueTask<TValue?> InvokeAsync<TValue>(string identifier, params object?[]? args)
	{
		await EnsureModuleImport();
		return await _jsModule!.InvokeAsync<TValue>(identifier, args);
	}

	protected async ValueTask InvokeVoidAsync(string identifier, params object?[]? args)
	{
		await EnsureModuleImport();
		await _jsModule!.InvokeVoidAsync(identifier, args);
	}

	async ValueTask EnsureModuleImport()
	{
		if (_jsModule is null)
		{
			var jsModule = await _jsRuntime.InvokeAsync<IJSObjectReference>("import", _importUrl);
			// The import awaits, so a concurrent first call may have stored its module meanwhile;
			// the duplicate is disposed and the stored one kept.
			if (_jsModule is not null)
			{
				// Another call imported the module meanwhile.
				await jsModule.DisposeAsync();
				return;
			}
			_jsModule = jsModule;
			if (_initFunctionName is not null)
				await _jsModule.InvokeVoidAsync(_initFunctionName);
		}
	}
}
