/*
 * Shows a file upload list as a grid with one FileUploadListItemView per item. It also turns an
 * InputFile change event into upload candidates and passes them to the view model. If the list is
 * empty, it renders nothing at all.
 */
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class FileUploadListView : ViewModelViewBase<FileUploadList>
{
    [Parameter]
    public string CssClass { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (ViewModel.Count > 0)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", CssClass);
            foreach (var item in ViewModel.Items)
            {
                __builder.OpenElement(2, "div");
                __builder.AddAttribute(3, "class", "col");
                __builder.OpenComponent<FileUploadListItemView>(4);
                __builder.AddComponentParameter(5, "ViewModel", item);
                // Keying each item component by its view model lets Blazor keep the same component
                // instance for an item when others are added or removed. Without the key, Blazor
                // would match instances by position.
                __builder.SetKey(item);
                __builder.CloseComponent();
                __builder.CloseElement();
            }
            __builder.CloseElement();
        }
    }

    public async Task OnInputFileChange(InputFileChangeEventArgs e)
    {
        // GetMultipleFiles throws if more files are selected than its limit, so int.MaxValue
        // removes the limit here. OpenReadStream is passed as a method group rather than called,
        // so no stream is opened at this point. Select is lazy and is only enumerated by AddFiles.
        IEnumerable<FileUploadCandidate> candidates = e.GetMultipleFiles(int.MaxValue).Select(x => new FileUploadCandidate(x.Name, x.Size, x.OpenReadStream));
        await ViewModel.AddFiles(candidates, default);
    }
}
