/*
 * Renders an "Upload files" button above the upload list. The button is a styled label wrapping a
 * hidden InputFile, so clicking the label opens the browser's file picker. The picker's accepted
 * types, multi-select setting and disabled state are all read from the view model. The selected
 * files are forwarded to the captured FileUploadListView, which builds candidates and hands them
 * to the view model.
 */
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class FileUploadView : ViewModelViewBase<FileUploadList>
{
    private FileUploadListView? _fileUploadListView;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "label");
        // The label only looks disabled because of the dxbl-disabled class. The disabled parameter
        // on InputFile is what actually blocks file selection.
        __builder.AddAttribute(1, "class", "dxbl-btn dxbl-btn-primary dxbl-lg dxbl-btn-standalone " + (CanAddFiles ? "" : "dxbl-disabled"));
        __builder.AddMarkupContent(2, "<span class=\"dxbl-btn-caption\">Upload files</span>\r\n    ");
        __builder.OpenComponent<InputFile>(3);
        __builder.AddComponentParameter(4, "OnChange", EventCallback.Factory.Create<InputFileChangeEventArgs>(this, OnInputFileChange));
        __builder.AddComponentParameter(5, "hidden", "true");
        __builder.AddComponentParameter(6, "disabled", !CanAddFiles);
        __builder.AddComponentParameter(7, "accept", AcceptedFileTypes);
        // Multiple selection is allowed only when more than one file is permitted. For example, a
        // MaxFileCount of 1 gives a single-file picker.
        __builder.AddComponentParameter(8, "multiple", ViewModel.MaxFileCount > 1);
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.AddMarkupContent(9, "\r\n\r\n");

        __builder.OpenComponent<FileUploadListView>(10);
        __builder.AddComponentParameter(11, "CssClass", "pt-2 row g-2 row-cols-1 row-cols-xl-2 row-cols-xxl-3");
        __builder.AddComponentParameter(12, "ViewModel", ViewModel);
        // The reference is captured once the list view has rendered, and OnInputFileChange depends
        // on it.
        __builder.AddComponentReferenceCapture(13, component => _fileUploadListView = (FileUploadListView)component);
        __builder.CloseComponent();
    }

    private bool CanAddFiles => ViewModel.CanAddFiles;

    /// <summary>
    /// Only the dictionary keys are used. For example, keys ".pdf" and ".png" produce ".pdf,.png".
    /// </summary>
    private string AcceptedFileTypes => string.Join(',', ViewModel.AllowedFileExtensions.Keys);

    /// <summary>
    /// If no list view reference has been captured yet, the selection is ignored and a completed
    /// task is returned.
    /// </summary>
    private Task OnInputFileChange(InputFileChangeEventArgs e) => _fileUploadListView?.OnInputFileChange(e) ?? Task.CompletedTask;
}
