/*
 * Renders a named group of chat sessions as a level-1 list entry: a muted heading followed by a
 * nested list with one item view for each entry in Items.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class ChatSessionListGroupView :
        ViewModelViewBase<ChatSessionListGroup>
    {
        #region Rendering
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "li");
            builder.AddAttribute(1, "aria-level", "1");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "p-1 text-muted");
            builder.AddContent(4, ViewModel.Name);
            builder.CloseElement();

            builder.OpenElement(5, "ul");
            builder.AddAttribute(6, "class", "cslv-group list-group");

            foreach (ChatSessionListGroupItem item in ViewModel.Items)
            {
                builder.OpenComponent<ChatSessionListGroupItemView>(7);
                builder.AddComponentParameter(8, "ViewModel", item);
                // Keying by the item object lets Blazor reuse each item view and its captured
                // state when items are inserted, removed or reordered.
                builder.SetKey(item);
                builder.CloseComponent();
            }

            builder.CloseElement();
            builder.CloseElement();
        }
        #endregion
    }
}
