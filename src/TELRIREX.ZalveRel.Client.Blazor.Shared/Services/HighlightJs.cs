/*
 * Exposes syntax highlighting by calling a JS module's highlightAll and highlightElement
 * functions.
 */
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

internal class HighlightJs : JsModuleBase, IHighlightService
{
	/// <summary>
	/// The module is imported on first use, and after each import its initJsModule function runs.
	/// </summary>
	public HighlightJs(IJSRuntime jsRuntime)
		: base(jsRuntime, WwwRoot.Script("HighlightJs.js"), "initJsModule")
	{
	}

	public async ValueTask HighlightAll() =>
		await InvokeVoidAsync("highlightAll");

	public async ValueTask HighlightElement(ElementReference elementReference) =>
		await InvokeVoidAsync("highlightElement", elementReference);
}
