/*
 * Code-behind for one persona list entry. A click runs the item's SelectCommand. After a render, a
 * selected item asks the cascading VerticalScrollView to smoothly scroll its element into view.
 */
using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;
using TELRIREX.ZalveRel.Client.ViewModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

/// <summary>
/// Represents a view for a chat session persona list item.
/// </summary>
public partial class ChatSessionPersonaListItemView : ViewModelViewBase<ChatSessionPersonaListItem>
{
    /// <summary>
    /// The <see cref="VerticalScrollView"/> that contains this view.
    /// </summary>
    [CascadingParameter]
    public VerticalScrollView VerticalScrollView { get; set; } = null!;

    private ElementReference? _elementRef;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        // This runs after every render, so a selected item is scrolled to again each time it
        // re-renders. The null checks skip the scroll when the element or the scroll view is
        // missing.
        if (ViewModel.IsSelected && _elementRef is not null && VerticalScrollView is not null)
        {
            // Nearest alignment asks for the smallest scroll that brings the element into view.
            await VerticalScrollView.ScrollIntoView(
                _elementRef.Value,
                new ScrollIntoViewOptions
                {
                    Behavior = ScrollBehavior.Smooth,
                    Block = ScrollIntoViewAlignment.Nearest
                });
        }
    }

    /// <summary>
    /// The command runs with a null parameter, and its task is returned so the click handler awaits
    /// it.
    /// </summary>
    private Task OnClick(MouseEventArgs args)
        => ViewModel.SelectCommand.ExecuteAsync(null);
}
