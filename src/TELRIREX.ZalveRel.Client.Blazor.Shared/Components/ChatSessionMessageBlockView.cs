/*
 * Renders one markdown block of a chat message as HTML and adds a copy button when the block can
 * be copied. A parameter update or a "Block" property change reformats the block and sets a flag.
 * The next OnAfterRenderAsync consumes that flag: it highlights the rendered element and tries to
 * move the copy button inside the first code element. Every render then asks the cascading scroll
 * view to auto-scroll to the bottom. Copying places both plain text and the rendered inner HTML on
 * the clipboard.
 */
using System.ComponentModel;
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using DevExpress.Blazor;
using Markdig.Renderers;
using Markdig.Syntax;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class ChatSessionMessageBlockView : ViewModelViewBase<ChatSessionMessageBlock>
{
    [CascadingParameter]
    private VerticalScrollView VerticalScrollView { get; set; } = default!;

    [Inject]
    private IMarkdownService MarkdownService { get; set; } = default!;

    [Inject]
    private IJsUtils JsUtils { get; set; } = default!;

    [Inject]
    private IHighlightService HighlightService { get; set; } = default!;

    private ElementReference? _outerDiv;
    private ElementReference? _contentDiv;
    private MarkupString _blockHtml;
    /// <summary>
    /// Set whenever the HTML is regenerated and cleared when highlighting starts, so highlighting
    /// runs once per new content rather than on every render.
    /// </summary>
    private bool _doHighlightAfterRender;

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        if (ViewModel.CanCopy)
        {
            __builder.OpenElement(0, "div");
            __builder.AddElementReferenceCapture(1, __value => this._outerDiv = __value);
            __builder.OpenComponent<CopyButton>(2);
            __builder.AddComponentParameter(3, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, this.OnClickCopy));
            __builder.AddComponentParameter(4, "CssClass", "rounded-0 float-end");
            __builder.AddComponentParameter(5, "CssStyle", "width:32px;height:32px;margin-top:-12px;margin-right:-12px;");
            __builder.AddComponentParameter(6, "SizeMode", DevExpress.Blazor.SizeMode.Large);
            __builder.CloseComponent();
            __builder.AddMarkupContent(7, "\r\n        ");
            __builder.OpenElement(8, "div");
            __builder.AddElementReferenceCapture(9, __value => this._contentDiv = __value);
            __builder.AddContent(10, this._blockHtml);
            __builder.CloseElement();
            __builder.CloseElement();
        }
        else
        {
            __builder.OpenElement(11, "div");
            __builder.AddElementReferenceCapture(12, __value => this._contentDiv = __value);
            __builder.AddContent(13, this._blockHtml);
            __builder.CloseElement();
        }
    }

    protected override void OnParametersSet()
    {
        base.OnParametersSet();
        FormatBlockAsHtml();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        // Also requires the content element to have been captured, which only happens once a
        // render has produced it.
        if (_doHighlightAfterRender && _contentDiv.HasValue)
        {
            _doHighlightAfterRender = false;
            await HighlightService.HighlightElement(_contentDiv.Value);

            if (ViewModel.CanCopy && _outerDiv.HasValue)
            {
                try
                {
                    // Both lookups are inside the try block, so any JS failure here leaves the
                    // button where it was and the method still reaches the scroll call.
                    var buttonElement = await JsUtils.QuerySelector(_outerDiv.Value, "button");
                    var bodyCopyElement = await JsUtils.QuerySelector(_contentDiv.Value, "pre code");

                    if (buttonElement != null && bodyCopyElement != null)
                    {
                        // Runs only when both a button and a "pre code" element exist, such as for
                        // a fenced code block; other blocks keep the button in the outer div.
                        await JsUtils.MoveElementInsideElementStart(buttonElement, bodyCopyElement);
                    }
                }
                catch
                {
                }
            }
        }

        // Runs after every render, not only after highlighting, so each render of the block
        // triggers the scroll view's AutoScrollToBottomNow.
        await VerticalScrollView.AutoScrollToBottomNow();
    }

    protected override void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of Block needs new HTML; other property names go straight to the base
        // handler's re-render decision.
        if (e.PropertyName == "Block")
        {
            FormatBlockAsHtml();
        }
        base.OnPropertyChanged(sender, e);
    }

    private void FormatBlockAsHtml()
    {
        // The service's output is wrapped as a MarkupString, so it is inserted as raw markup
        // rather than escaped text.
        _blockHtml = new MarkupString(MarkdownService.ToHtml(ViewModel.Block));
        _doHighlightAfterRender = true;
    }

    private async Task OnClickCopy(MouseEventArgs e)
    {
        // The plain text comes from the markdown block, trimmed, or is an empty string when the
        // service returns null. The HTML item is read from the live element, so it includes any
        // markup that highlighting added in the browser.
        var clipboardItemTextPlain = new JsClipboardItem("text/plain", MarkdownService.ToPlainText((LeafBlock)ViewModel.Block)?.Trim() ?? "");
        var bodyHtml = await JsUtils.GetInnerHtml(_contentDiv!.Value);
        var clipboardItemTextHtml = new JsClipboardItem("text/html", bodyHtml);
        await JsUtils.ClipboardCopy([clipboardItemTextPlain, clipboardItemTextHtml]);
    }
}
