/*
 * Shows the given files as a row of badges, each with a file icon and the file's name, in name
 * order. Nothing at all is rendered when the list is empty.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using File = TELRIREX.ZalveRel.Client.ViewModels.File;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class ChatSessionFilesView : ComponentBase
{
    [Parameter]
    public IReadOnlyList<File> Files { get; set; } = [];

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // An empty list, including the default empty collection, emits no wrapper div.
        if (Files.Count > 0)
        {
            __builder.OpenElement(0, "div");

            // Sorting runs on every render and leaves the caller's list untouched; files with
            // duplicate names still get separate badges.
            foreach (var file in Files.OrderBy(x => x.Name))
            {
                __builder.OpenElement(1, "div");
                __builder.AddAttribute(2, "class", "badge text-bg-primary fs-6 mx-1 py-1 mw-100 text-truncate");
                __builder.OpenElement(3, "span");
                __builder.AddAttribute(4, "class", "bi bi-file-earmark-text");
                __builder.CloseElement();
                __builder.AddMarkupContent(5, "\r\n                ");
                __builder.AddContent(6, file.Name);
                __builder.CloseElement();
            }

            __builder.CloseElement();
        }
    }
}
