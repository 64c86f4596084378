/*
 * Turns a Markdown fenced code block into HTML and shows it, then runs the highlighter on the
 * rendered element after the DOM holds the new markup. Conversion and highlighting rerun only when
 * a different Block instance arrives. The copy action puts both a plain-text and an HTML version
 * of the block on the clipboard.
 */
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;
using TELRIREX.ZalveRel.Client.Services;
using Markdig.Syntax;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

public partial class FencedTextBlock : ComponentBase
{
    [Parameter] public FencedCodeBlock? Block { get; set; }
    [Parameter] public bool ShowCopyButton { get; set; }

    [Inject] private IMarkdownService MarkdownService { get; set; } = null!;
    [Inject] private IJsUtils JsUtils { get; set; } = null!;
    [Inject] private IHighlightService HighlightService { get; set; } = null!;

    private ElementReference? _outerDiv;
    private ElementReference? _contentDiv;
    private MarkupString _html = new("");
    private IFencedBlock? _htmlBlock = null; // track what's been used to populate _html
    private bool _doHighlightAfterRender;

    protected override void OnParametersSet()
    {
        base.OnParametersSet();

        // This is a reference comparison, so re-rendering with the same Block object skips the
        // Markdown conversion and the highlighting.
        if(_htmlBlock != Block)
        {
            _htmlBlock = Block;
            if(_htmlBlock != null)
            {
                _html = new(MarkdownService.ToHtml(Block!));
                _doHighlightAfterRender = true;
            }
            else
            {
                _html = new("");
                _doHighlightAfterRender = false;
            }
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        // _contentDiv is unset until the element has been rendered, so the flag stays raised until
        // a render where it exists.
        if (_doHighlightAfterRender && _contentDiv is not null)
        {
            await HighlightService.HighlightElement(_contentDiv.Value);
            // Clearing the flag keeps later renders from highlighting the same content again.
            _doHighlightAfterRender = false;
        }
    }

    private async Task OnCopyClicked(MouseEventArgs e)
    {
        // Null plain text becomes an empty string, so the text/plain entry is always present.
        var textItem = new JsClipboardItem("text/plain", MarkdownService.ToPlainText(Block)?.Trim() ?? "");
        // The HTML is read from the live element rather than _html, so it reflects the DOM as it
        // currently stands.
        var htmlContent = await JsUtils.GetInnerHtml(_contentDiv!.Value);
        var htmlItem = new JsClipboardItem("text/html", htmlContent);
        await JsUtils.ClipboardCopy([textItem, htmlItem]);
    }
}
