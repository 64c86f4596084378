/*
 * Renders one file upload entry as a card: the file name, a status line with an icon, cancel and
 * delete buttons, and a thin progress bar. The status text and icon come from GetStateContent,
 * which maps the view model's current upload status to a CSS icon class and a message. The two
 * buttons are built by AddCommandButton, which takes a starting sequence number and uses the next
 * six numbers after it. The progress bar is shown only while the view model reports it is busy.
 */
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class FileUploadListItemView : ViewModelViewBase<FileUploadListItem>
{
    [Parameter]
    public string CssClass { get; set; } = "";

    /// <summary>
    /// The sequence numbers must stay the same on every render, because Blazor uses them to match
    /// old and new render output when diffing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        // Caller-supplied classes are added after the fixed ones. An empty CssClass leaves a
        // trailing space, which the browser ignores.
        __builder.AddAttribute(1, "class", "d-flex flex-column border bg-body-tertiary h-100 " + CssClass);

        __builder.OpenElement(2, "div");
        __builder.AddAttribute(3, "class", "flex-fill px-2 pt-1");

        __builder.OpenElement(4, "h5");
        __builder.AddAttribute(5, "class", "mb-0 text-truncate");
        // The name is also used as the title, so the full name shows on hover when text-truncate
        // cuts it short.
        __builder.AddAttribute(6, "title", ViewModel.Name);
        __builder.AddContent(7, ViewModel.Name);
        __builder.CloseElement();
        __builder.AddMarkupContent(8, "\r\n        ");

        __builder.OpenElement(9, "div");
        __builder.AddAttribute(10, "class", "w-100 d-flex flex-row column-gap-3 align-items-center");

        // The status is evaluated once per render, so the tooltip and the visible message always
        // agree.
        var (stateIconCssClass, stateMessage) = GetStateContent();
        __builder.OpenElement(11, "h6");
        __builder.AddAttribute(12, "class", "mb-0 w-100 text-truncate lh-lg");
        __builder.AddAttribute(13, "title", stateMessage);
        __builder.OpenElement(14, "span");
        __builder.AddAttribute(15, "class", stateIconCssClass);
        __builder.CloseElement();
        __builder.AddContent(16, " ");
        __builder.AddContent(17, stateMessage);
        __builder.CloseElement();
        __builder.AddMarkupContent(18, "\r\n            ");

        // AddCommandButton uses sequence, sequence+1 … sequence+6. Starting at 19, the cancel
        // button takes 19 to 25, which is why the next literal is 26. The delete button at 27
        // takes 27 to 33, and the progress bar then starts at 34.
        AddCommandButton(__builder, 19, ViewModel.CancelCommand, "bi bi-sign-stop");
        __builder.AddMarkupContent(26, "\r\n            ");
        AddCommandButton(__builder, 27, ViewModel.DeleteCommand, "bi bi-trash");

        __builder.CloseElement();
        __builder.CloseElement();

        // Math.Round uses round-half-to-even by default. For example, 42.6 becomes 43, giving
        // "43%" and "width:43%;", while 42.5 becomes 42.
        var percentComplete = Math.Round(ViewModel.PercentComplete);
        var percentCompleteText = $"{percentComplete}%";
        var percentCompleteWidthStyle = "width:" + percentCompleteText + ";";

        __builder.OpenElement(34, "div");
        // While not busy, the "hidden" class replaces "progress", so the bar stays in the markup
        // but is not shown.
        __builder.AddAttribute(35, "class", "w-100 " + (ViewModel.IsBusy ? "progress" : "hidden"));
        __builder.AddAttribute(36, "role", "progressbar");
        __builder.AddAttribute(37, "aria-valuenow", percentComplete);
        __builder.AddAttribute(38, "aria-valuemin", "0");
        __builder.AddAttribute(39, "aria-valuemax", "100");
        __builder.AddAttribute(40, "style", "height: 3px;");
        __builder.OpenElement(41, "div");
        __builder.AddAttribute(42, "class", "progress-bar bg-primary");
        __builder.AddAttribute(43, "style", percentCompleteWidthStyle);
        __builder.CloseElement();
        __builder.CloseElement();

        __builder.CloseElement();
    }

    /// <summary>
    /// VisibleMode IfCanExecute ties visibility to the command. Cancel and delete each appear only
    /// when their command can currently execute.
    /// </summary>
    private static void AddCommandButton(RenderTreeBuilder builder, int sequence, IAsyncRelayCommand command, string iconCssClass)
    {
        builder.OpenComponent<CommandButton>(sequence);
        builder.AddComponentParameter(sequence + 1, "Command", command);
        builder.AddComponentParameter(sequence + 2, "CssClass", "py-0");
        builder.AddComponentParameter(sequence + 3, "IconCssClass", iconCssClass);
        builder.AddComponentParameter(sequence + 4, "RenderStyle", ButtonRenderStyle.Light);
        builder.AddComponentParameter(sequence + 5, "RenderStyleMode", ButtonRenderStyleMode.Text);
        builder.AddComponentParameter(sequence + 6, "VisibleMode", CommandCondition.IfCanExecute);
        builder.CloseComponent();
    }

    /// <summary>
    /// Type patterns never match null, so a null status falls through to the discard arm, as does
    /// any status type not listed. Working and Error show the message they carry; the other cases
    /// use fixed text.
    /// </summary>
    private (string, string) GetStateContent() => ViewModel.Status switch
    {
        FileUploadStatus.Unstarted => ("bi bi-hourglass-top text-success", "Unstarted"),
        FileUploadStatus.Working working => ("bi bi-upload text-success", working.Message),
        FileUploadStatus.Canceling => ("bi bi-clock", "Canceling..."),
        FileUploadStatus.Canceled => ("bi bi-x", "Canceled"),
        FileUploadStatus.Completed => ("bi bi-check-circle-fill text-success", "Ready"),
        FileUploadStatus.Error error => ("bi bi-exclamation-circle text-danger", error.Message),
        _ => ("bi bi-bug text-danger", "An unknown error has occurred.")
    };
}
