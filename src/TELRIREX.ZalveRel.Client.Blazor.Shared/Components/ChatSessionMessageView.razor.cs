/*
 * Code-behind for one chat message. It reads the bound ChatSessionMessage view model to choose the
 * icon, badge and background CSS classes by author role, and to format the timestamp in local
 * time. The copy button puts the message on the clipboard as plain text and HTML through the
 * injected JS helper. After renders where the message has no blocks yet, it asks the enclosing
 * VerticalScrollView to scroll to the bottom.
 */
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

/// <summary>
/// Represents a view component that displays a chat session message.
/// </summary>
public partial class ChatSessionMessageView : ViewModelViewBase<ChatSessionMessage>
{
    /// <summary>
    /// The <see cref="VerticalScrollView"/> that contains this view.
    /// </summary>
    [CascadingParameter]
    private VerticalScrollView VerticalScrollView { get; set; } = null!;

    /// <summary>
    /// The <see cref="IJsUtils"/> service.
    /// </summary>
    [Inject]
    private IJsUtils JsUtils { get; set; } = null!;

    /// <summary>
    /// A reference to the DOM element containing the message content. Used for copying the message to the clipboard.
    /// </summary>
    private ElementReference? _contentElementRef;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        // This check runs after every render, not only the first, so each render while Blocks is
        // empty triggers another scroll to the bottom.
        if (ViewModel.Blocks.Count == 0)
        {
            await VerticalScrollView.AutoScrollToBottomNow();
        }
    }

    private (string FormattedTime, string FormattedDateTime) GetFormattedTimestamp()
    {
        var localTime = ViewModel.Timestamp.ToLocalTime();
        // "t" gives only the short time for a message from today, and "g" gives the short date
        // plus time for older ones. "Today" is judged against DateTime.Now.Date on the local
        // clock.
        string formattedTime = localTime.ToString(localTime.Date == DateTime.Now.Date ? "t" : "g");
        // "G" adds the date and the time with seconds, for a fuller form alongside the shorter
        // one.
        string formattedDateTime = localTime.ToString("G");

        return (formattedTime, formattedDateTime);
    }

    private async Task OnCopyClick(MouseEventArgs e)
    {
        // With no captured content element there is no HTML to read, so the whole copy is skipped.
        if (_contentElementRef is null) return;

        // Two formats are written so a paste target can pick one: the raw Content text, and the
        // inner HTML of the rendered content element.
        var items = new JsClipboardItem[]
        {
            new JsClipboardItem("text/plain", ViewModel.Content),
            new JsClipboardItem("text/html", await JsUtils.GetInnerHtml(_contentElementRef.Value)),
        };
        await JsUtils.ClipboardCopy(items);
    }

    /// <summary>
    /// Roles not listed get an empty class string.
    /// </summary>
    private string AuthorIconCssClass
        => ViewModel.AuthorRole switch
        {
            ChatAuthorRole.User => "bi bi-person",
            ChatAuthorRole.Assistant => "bi bi-robot",
            ChatAuthorRole.System => "bi bi-cpu",
            ChatAuthorRole.Unknown => "bi bi-question",
            _ => "",
        };

    /// <summary>
    /// Unknown has no case here, so it gets no badge class even though AuthorIconCssClass gives it
    /// an icon.
    /// </summary>
    private string AuthorIconContainerCssClass
        => ViewModel.AuthorRole switch
        {
            ChatAuthorRole.User => "authorbadge-user",
            ChatAuthorRole.Assistant => "authorbadge-assistant",
            ChatAuthorRole.System => "authorbadge-system",
            _ => ""
        };

    /// <summary>
    /// System messages get a red background at 25% opacity. Unlisted roles get no background class.
    /// </summary>
    private string BackgroundCssClass
        => ViewModel.AuthorRole switch
        {
            ChatAuthorRole.User => "bg-white",
            ChatAuthorRole.Assistant => "bg-light",
            ChatAuthorRole.System => "bg-danger bg-opacity-25",
            _ => ""
        };
}
