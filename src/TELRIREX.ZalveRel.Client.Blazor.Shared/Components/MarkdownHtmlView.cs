/*
 * Converts a Markdown string to HTML using the injected markdown service and renders the result as
 * raw markup. A null Markdown renders nothing.
 */
using TELRIREX.ZalveRel.Client.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class MarkdownHtmlView : ComponentBase
{
    [Parameter]
    public string? Markdown { get; set; }

    [Inject]
    private IMarkdownService MarkdownService { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (Markdown != null)
        {
            // MarkupString makes Blazor insert the HTML as markup instead of HTML-encoding it as
            // text.
            __builder.AddContent(0, new MarkupString(MarkdownService.RenderMarkdownToHtml(Markdown)));
        }
    }
}
