/*
 * Forwards DOM helper operations to functions of a cache-busted JS module, which JsModuleBase
 * imports lazily without an init function. Most operations have two overloads, one naming the
 * element by id string and one by ElementReference. Both call the same JS function, which receives
 * either form as its first argument. Results are deserialized by the interop layer into each
 * method's declared return type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;

using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

internal class JsUtils : JsModuleBase, IJsUtils
{
	/// <summary>
	/// The cache buster adds a minute-resolution timestamp to the URL as each instance is
	/// constructed, so a new minute yields a URL the browser has not cached.
	/// </summary>
	public JsUtils(IJSRuntime jsRuntime)
		: base(jsRuntime, WwwRoot.Script("JsUtils.js", appendCacheBuster: true))
	{
	}

	public async ValueTask ClipboardCopy(IEnumerable<JsClipboardItem> clipboardItems)
	{
		// ToArray enumerates the input once. A JsClipboardItem array converts to object?[], so it
		// becomes the params array itself and each item reaches the JS function as a separate
		// argument; an empty input passes none.
		var jsClipboardItems = clipboardItems.ToArray();

		await InvokeVoidAsync("clipboardCopyTypeContentPairs", jsClipboardItems);
	}

	public async ValueTask ClipboardCopyElementContent(ElementReference elementReference)
	{
		await InvokeVoidAsync("clipboardCopyElementContent", elementReference);
	}

	public async ValueTask ClipboardCopyText(string text)
	{
		await InvokeVoidAsync("clipboardCopyText", text);
	}

	/// <summary>
	/// Heights are read as int, while the scroll offsets below use double because the DOM reports
	/// scrollTop as a possibly fractional number.
	/// </summary>
	public async ValueTask<int> GetClientHeight(string elementId)
	{
		return await InvokeAsync<int>("getClientHeight", elementId);
	}

	public async ValueTask<int> GetClientHeight(ElementReference elementReference)
	{
		return await InvokeAsync<int>("getClientHeight", elementReference);
	}

	/// <summary>
	/// T must match the shape of the property value JS returns; a JSON null yields default.
	/// </summary>
	public async ValueTask<T?> GetElementProperty<T>(string elementId, string propertyName)
	{
		return await InvokeAsync<T?>("getElementProperty", elementId, propertyName);
	}

	public async ValueTask<T?> GetElementProperty<T>(ElementReference elementReference, string propertyName)
	{
		return await InvokeAsync<T?>("getElementProperty", elementReference, propertyName);
	}

	public async ValueTask<string> GetInnerHtml(ElementReference elementReference)
	{
		return await InvokeAsync<string>("getInnerHtml", elementReference);
	}

	public async ValueTask<int> GetScrollHeight(string elementId)
	{
		return await InvokeAsync<int>("getScrollHeight", elementId);
	}

	public async ValueTask<int> GetScrollHeight(ElementReference elementReference)
	{
		return await InvokeAsync<int>("getScrollHeight", elementReference);
	}

	public async ValueTask<double> GetScrollTop(string elementId)
	{
		return await InvokeAsync<double>("getScrollTop", elementId);
	}

	public async ValueTask<double> GetScrollTop(ElementReference elementReference)
	{
		return await InvokeAsync<double>("getScrollTop", elementReference);
	}

	public async ValueTask InsertAtCaret(string elementId, string text)
	{
		await InvokeVoidAsync("insertAtCaret", elementId, text);
	}

	public async ValueTask InsertAtCaret(ElementReference elementReference, string text)
	{
		await InvokeVoidAsync("insertAtCaret", elementReference, text);
	}

	/// <summary>
	/// The overflow test itself runs in JS; only its boolean result crosses back.
	/// </summary>
	public async ValueTask<bool> IsElementOverflowing(string elementId)
	{
		return await InvokeAsync<bool>("isElementOverflowing", elementId);
	}

	public async ValueTask<bool> IsElementOverflowing(ElementReference elementReference)
	{
		return await InvokeAsync<bool>("isElementOverflowing", elementReference);
	}

	public async ValueTask<bool> IsElementScrolledToBottom(string elementId)
	{
		return await InvokeAsync<bool>("isElementScrolledToBottom", elementId);
	}

	public async ValueTask<bool> IsElementScrolledToBottom(ElementReference elementReference)
	{
		return await InvokeAsync<bool>("isElementScrolledToBottom", elementReference);
	}

	/// <summary>
	/// Both arguments are JS object references, such as those QuerySelector returns, not ids or
	/// ElementReference values.
	/// </summary>
	public async ValueTask MoveElementInsideElementStart(IJSObjectReference source, IJSObjectReference dest)
	{
		await InvokeVoidAsync("moveElementInsideElementStart", source, dest);
	}

	public async ValueTask<IJSObjectReference?> QuerySelector(string selectors)
	{
		return await InvokeAsync<IJSObjectReference?>("document.querySelector", selectors);
	}

	/// <summary>
	/// These overloads search within the given element; the nullable result lets the JS side report
	/// no match.
	/// </summary>
	public async ValueTask<IJSObjectReference?> QuerySelector(string elementId, string selectors)
	{
		return await InvokeAsync<IJSObjectReference?>("jsUtilsQuerySelector", elementId, selectors);
	}

	public async ValueTask<IJSObjectReference?> QuerySelector(ElementReference elementReference, string selectors)
	{
		return await InvokeAsync<IJSObjectReference?>("jsUtilsQuerySelector", elementReference, selectors);
	}

	/// <summary>
	/// The options object serializes through its string properties, so JS receives values such as
	/// behavior "smooth" and block "start".
	/// </summary>
	public async ValueTask ScrollIntoView(string elementId, ScrollIntoViewOptions options)
	{
		await InvokeVoidAsync("scrollIntoView", elementId, options);
	}

	public async ValueTask ScrollIntoView(ElementReference elementReference, ScrollIntoViewOptions options)
	{
		await InvokeVoidAsync("scrollIntoView", elementReference, options);
	}

	public async ValueTask ScrollToBottom(string elementId)
	{
		await InvokeVoidAsync("scrollToBottom", elementId);
	}

	public async ValueTask ScrollToBottom(ElementReference elementReference)
	{
		await InvokeVoidAsync("scrollToBottom", elementReference);
	}

	public async ValueTask ScrollToTop(string elementId)
	{
		await InvokeVoidAsync("scrollToTop", elementId);
	}

	public async ValueTask ScrollToTop(ElementReference elementReference)
	{
		await InvokeVoidAsync("scrollToTop", elementReference);
	}

	/// <summary>
	/// propertyValue is serialized by the interop layer, so it must be representable as JSON.
	/// </summary>
	public async ValueTask SetElementProperty(string elementId, string propertyName, object? propertyValue)
	{
		await InvokeVoidAsync("setElementProperty", elementId, propertyName, propertyValue);
	}

	public async ValueTask SetElementProperty(ElementReference elementReference, string propertyName, object? propertyValue)
	{
		await InvokeVoidAsync("setElementProperty", elementReference, propertyName, propertyValue);
	}

	/// <summary>
	/// Each overload forwards only the element; any text change happens on the JS side.
	/// </summary>
	public async ValueTask SimulateBackspace(string elementId)
	{
		await InvokeVoidAsync("simulateBackspace", elementId);
	}

	public async ValueTask SimulateBackspace(ElementReference elementReference)
	{
		await InvokeVoidAsync("simulateBackspace", elementReference);
	}
}
