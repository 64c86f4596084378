/*
 * Wraps a scrollable element and moves it through IJsUtils calls on the held element reference.
 * OnScroll keeps the AutoScrollDown parameter in step with the user: an upward move turns it off,
 * and a downward move that reaches the bottom turns it back on. Each change is reported through
 * AutoScrollDownChanged. Callers can scroll at once, or call ScrollToBottomAfterRender so that
 * OnAfterRenderAsync scrolls after the next render.
 */
namespace TELRIREX.ZalveRel.Client.Blazor.Components;

using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

public partial class VerticalScrollView : ComponentBase
{
    [Inject] IJsUtils JsUtils { get; set; }

    [Parameter] public virtual string Id { get; set; } = Utils.GenerateUniqueId();
    [Parameter] public RenderFragment? ChildContent { get; set; }
    [Parameter] public string? CssClass { get; set; }
    [Parameter] public bool AutoScrollDown { get; set; }
    [Parameter] public EventCallback<bool> AutoScrollDownChanged { get; set; }

    /// <summary>
    /// Stays null until a reference is assigned, and each scroll helper does nothing while it lacks
    /// a value.
    /// </summary>
    ElementReference? _elementRef;
    /// <summary>
    /// Set by ScrollToBottomAfterRender, then cleared in OnAfterRenderAsync so that each request
    /// scrolls only once.
    /// </summary>
    bool _doScrollToBottomAfterRender;
    /// <summary>
    /// The last scrollTop that OnScroll saw; it starts at 0, so the first downward scroll reads as
    /// an increase.
    /// </summary>
    double _scrollTop = 0;

    /// <summary>
    /// Same as ScrollToBottomNow, but it does nothing unless AutoScrollDown is on.
    /// </summary>
    public async ValueTask AutoScrollToBottomNow()
    {
        if (AutoScrollDown && _elementRef is var elementRef && elementRef.HasValue)
        {
            try
            {
                await JsUtils.ScrollToBottom(elementRef.Value);
            }
            catch
            {
                // Ignore - maybe the element isn't rendered yet
            }
        }
    }

    /// <summary>
    /// Gives false, not null, when no element reference is held.
    /// </summary>
    public async ValueTask<bool?> IsScrolledToBottom()
        => _elementRef is var elementRef && elementRef.HasValue
            ? await JsUtils.IsElementScrolledToBottom(elementRef.Value)
            : false;

    public async ValueTask ScrollIntoView(ElementReference element, ScrollIntoViewOptions? options = null)
    {
        try
        {
            await JsUtils.ScrollIntoView(element, options);
        }
        catch
        {
            // Ignore - maybe the element isn't rendered yet
        }
    }

    /// <summary>
    /// Flags the scroll, then asks for a render, so the scroll runs after the DOM has been updated.
    /// </summary>
    public void ScrollToBottomAfterRender()
    {
        _doScrollToBottomAfterRender = true;
        this.StateHasChanged();
    }

    public async ValueTask ScrollToBottomNow()
    {
        if (_elementRef is var elementRef && elementRef.HasValue)
        {
            try
            {
                await JsUtils.ScrollToBottom(elementRef.Value);
            }
            catch
            {
                // Ignore - maybe the element isn't rendered yet
            }
        }
    }

    public async ValueTask ScrollToTopNow()
    {
        if (_elementRef is var elementRef && elementRef.HasValue)
        {
            try
            {
                await JsUtils.ScrollToTop(elementRef.Value);
            }
            catch
            {
                // Ignore - maybe the element isn't rendered yet
            }
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        // The first render is skipped, so a request made before it waits for a later render; the
        // flag is cleared before the await.
        if (!firstRender && _doScrollToBottomAfterRender)
        {
            _doScrollToBottomAfterRender = false;
            await ScrollToBottomNow();
        }
    }

    /// <summary>
    /// Example: old 100 and new 250 is a downward move, so auto-scroll turns on if the element is
    /// at its bottom. Old 250 and new 120 turns it off. Equal values return early, with no bottom
    /// check.
    /// </summary>
    async Task OnScroll()
    {
        if (_elementRef == null)
            return;

        double oldScrollTop = _scrollTop;
        // Stored before the comparison so the next event measures from this value, even when this
        // call returns early.
        double newScrollTop = _scrollTop = await JsUtils.GetScrollTop(_elementRef.Value);

        if (oldScrollTop == newScrollTop)
            return;

        if (newScrollTop > oldScrollTop)
        {
            if (!AutoScrollDown &&
                await JsUtils.IsElementScrolledToBottom(_elementRef.Value)) // Check if the user scrolled down to the end
                await SetAutoScrollDown(true);
        }
        else if (AutoScrollDown)
        {
            await SetAutoScrollDown(false);
        }
    }

    /// <summary>
    /// Only a real change updates the parameter and notifies the parent.
    /// </summary>
    async Task SetAutoScrollDown(bool value)
    {
        if (AutoScrollDown != value)
        {
            AutoScrollDown = value;
            if (AutoScrollDownChanged.HasDelegate)
                await AutoScrollDownChanged.InvokeAsync(value);
        }
    }
}
