using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System.Collections.Generic;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

/// <summary>
/// Most operations come in pairs, taking either an element id or an ElementReference. An
/// ElementReference only points at a DOM node once the component has rendered, so earlier calls can
/// fail; VerticalScrollView catches and ignores errors around them.
/// </summary>
public interface IJsUtils
{
    /// <summary>
    /// Copy to clipboard a collection of text and image items.
    /// </summary>
    /// <param name="clipboardItems">The collection of text and image items</param>
    ValueTask ClipboardCopy(IEnumerable<JsClipboardItem> clipboardItems);

    /// <summary>
    /// Copy the content of an element to the clipboard.
    /// </summary>
    /// <param name="elementReference">The reference of the element to copy</param>
    ValueTask ClipboardCopyElementContent(ElementReference elementReference);

    /// <summary>
    /// Copy text to clipboard.
    /// </summary>
    /// <param name="text">The text to copy</param>
    ValueTask ClipboardCopyText(string text);

    /// <summary>
    /// Gets a client Height of a HTML element.
    /// </summary>
    /// <param name="elementId">The id of the element</param>
    /// <returns>The client Height of the element referenced by elementId</returns>
    ValueTask<int> GetClientHeight(string elementId);

    /// <summary>
    /// Gets a client Height of a HTML element.
    /// </summary>
    /// <param name="elementReference">The address of the element for which to get the value</param>
    /// <returns>The client Height of the element referenced by elementReference</returns>
    ValueTask<int> GetClientHeight(ElementReference elementReference);

    /// <summary>
    /// Gets a JavaScript property of a HTML element.
    /// </summary>
    /// <param name="elementId">The id of the element</param>
    /// <param name="propertyName">The name of the property we want the value from</param>
    /// <returns>The value of propertyName</returns>
    ValueTask<T> GetElementProperty<T>(string elementId, string propertyName);

    /// <summary>
    /// Gets a JavaScript property of a HTML element.
    /// </summary>
    /// <param name="elementReference">The address of the element for which to get the value</param>
    /// <param name="propertyName">The name of the property we want the value from</param>
    /// <returns>The value of propertyName</returns>
    ValueTask<T> GetElementProperty<T>(ElementReference elementReference, string propertyName);

    /// <summary>
    /// Gets the inner HTML of an element.
    /// </summary>
    /// <param name="elementReference">The address of the element for which to get the inner HTML.</param>
    /// <returns>The inner HTML of the element referenced by elementReference. </returns>
    ValueTask<string> GetInnerHtml(ElementReference elementReference);

    /// <summary>
    /// Gets a scroll Height of a HTML element.
    /// </summary>
    /// <param name="elementId">The id of the element</param>
    /// <returns>The scroll Height of the element referenced by elementId</returns>
    ValueTask<int> GetScrollHeight(string elementId);

    /// <summary>
    /// Gets a scroll Height of a HTML element.
    /// </summary>
    /// <param name="elementReference">The address of the element for which to get the value</param>
    /// <returns>The scroll Height of the element referenced by elementReference</returns>
    ValueTask<int> GetScrollHeight(ElementReference elementReference);

    /// <summary>
    /// Gets a scroll top of a html element.
    /// </summary>
    /// <param name="elementId">The id of the element</param>
    /// <returns>The scrolled pixels of the element referenced by elementId</returns>
    ValueTask<double> GetScrollTop(string elementId);

    /// <summary>
    /// Gets a scroll top of a html element.
    /// </summary>
    /// <param name="elementReference">The address of the element for which to get the value</param>
    /// <returns>The scrolled pixels of the element referenced by elementReference</returns>
    ValueTask<double> GetScrollTop(ElementReference elementReference);

    /// <summary>
    /// Adds text at the current caret position of an input, textarea or it's first input child.
    /// </summary>
    /// <param name="elementId">The id of the element for which to add text during focus.</param>
    /// <param name="text">The text to add.</param>
    ValueTask InsertAtCaret(string elementId, string text);

    /// <summary>
    /// Adds text at the current caret position of an input, textarea or it's first input child.
    /// </summary>
    /// <param name="elementReference">The address of the element for which to add text during focus.</param>
    /// <param name="text">The text to add.</param>
    ValueTask InsertAtCaret(ElementReference elementReference, string text);

    /// <summary>
    /// Determines if an element is overflowing.
    /// </summary>
    /// <param name="elementId">The id of the element to check</param>
    /// <returns>True, if the element is overflowing and false if it doesn't.</returns>
    ValueTask<bool> IsElementOverflowing(string elementId);

    /// <summary>
    /// Determines if an element is overflowing.
    /// </summary>
    /// <param name="elementReference">The address of the element to check.</param>
    /// <returns>True, if the element is overflowing and false if it doesn't.</returns>
    ValueTask<bool> IsElementOverflowing(ElementReference elementReference);

    /// <summary>
    /// Determines if an element is scrolled to its bottom point.
    /// </summary>
    /// <param name="elementId">The id of the element to check</param>
    /// <returns>True, if the element is scrolled to its bottom point and false if it isn't.</returns>
    ValueTask<bool> IsElementScrolledToBottom(string elementId);

    /// <summary>
    /// Determines if an element is scrolled to its bottom point.
    /// </summary>
    /// <param name="elementReference">The address of the element to check.</param>
    /// <returns>True, if the element is scrolled to its bottom point and false if it isn't.</returns>
    ValueTask<bool> IsElementScrolledToBottom(ElementReference elementReference);

    /// <summary>
    /// Moves a HTML Element to another DOM element
    /// </summary>
    /// <param name="source">The source Element reference</param>
    /// <param name="dest">The destination parent DOM element</param>
    ValueTask MoveElementInsideElementStart(IJSObjectReference source, IJSObjectReference dest);

    /// <summary>
    /// Get the first dom element using the given CSS selector.
    /// </summary>
    /// <param name="selectors">The CSS selectors to match.</param>
    ValueTask<IJSObjectReference> QuerySelector(string selectors);

    /// <summary>
    /// Get the first dom element using the given CSS selector.
    /// </summary>
    /// <param name="elementId">The id of the element to start the query at.</param>
    /// <param name="selectors">The CSS selectors to match.</param>
    ValueTask<IJSObjectReference> QuerySelector(string elementId, string selectors);

    /// <summary>
    /// Get the first dom element using the given CSS selector.
    /// </summary>
    /// <param name="elementReference">The address of the element to start the query at.</param>
    /// <param name="selectors">The CSS selectors to match.</param>
    ValueTask<IJSObjectReference> QuerySelector(ElementReference elementReference, string selectors);

    /// <summary>
    /// Scrolls the specified element into view
    /// </summary>
    /// <param name="options">Define options for scrolling into view</param>
    /// <param name="elementId">The id for the element to scroll to</param>
    ValueTask ScrollIntoView(string elementId, ScrollIntoViewOptions? options = null);

    /// <summary>
    /// Scrolls the specified element into view
    /// </summary>
    /// <param name="options">Define options for scrolling into view</param>
    /// <param name="elementReference">The element to scroll to</param>
    ValueTask ScrollIntoView(ElementReference elementReference, ScrollIntoViewOptions? options = null);

    /// <summary>
    /// Scrolls the last element into view
    /// </summary>
    /// <param name="elementId">The id for the element to scroll down</param>
    ValueTask ScrollToBottom(string elementId);

    /// <summary>
    /// Scrolls the last element into view
    /// </summary>
    /// <param name="elementReference">The element to scroll down</param>
    ValueTask ScrollToBottom(ElementReference elementReference);

    /// <summary>
    /// Scrolls the first element into view
    /// </summary>
    /// <param name="elementId">The id for the element to scroll to the top</param>
    ValueTask ScrollToTop(string elementId);

    /// <summary>
    /// Scrolls the first element into view
    /// </summary>
    /// <param name="elementReference">The element to scroll to the top</param>
    ValueTask ScrollToTop(ElementReference elementReference);

    /// <summary>
    /// Simulates backspace for the specified element
    /// </summary>
    /// <param name="elementId">The id for the element we want to backspace into</param>
    ValueTask SimulateBackspace(string elementId);

    /// <summary>
    /// Simulates backspace for the specified element
    /// </summary>
    /// <param name="elementReference">The element we want to backspace into</param>
    ValueTask SimulateBackspace(ElementReference elementReference);

    /// <summary>
    /// Sets a JavaScript property of a HTML element.
    /// </summary>
    /// <param name="elementId">The id of the element</param>
    /// <param name="propertyName">The name of the property we want to set</param>
    /// <param name="propertyValue">The value to set the property to</param>
    ValueTask SetElementProperty(string elementId, string propertyName, object propertyValue);

    /// <summary>
    /// Sets a JavaScript property of a HTML element.
    /// </summary>
    /// <param name="elementReference">The address of the element for which to set the value</param>
    /// <param name="propertyName">The name of the property we want to set</param>
    /// <param name="propertyValue">The value to set the property to</param>
    ValueTask SetElementProperty(ElementReference elementReference, string propertyName, object propertyValue);
}
