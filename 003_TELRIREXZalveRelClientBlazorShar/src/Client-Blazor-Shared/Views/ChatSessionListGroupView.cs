using TELRIREX.ZalveRel.Client.ViewModels;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class ChatSessionListGroupView : ViewModelViewBase<ChatSessionListGroup>
{
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        if (ViewModel.ChatSessions.Count > 0)
        {
            __builder.OpenElement(0, "li");
            __builder.AddAttribute(1, "class", "my-4");
            __builder.OpenElement(2, "h5");
            __builder.AddAttribute(3, "class", "list-group-header border-bottom border-secondary pb-1 mb-1");
            __builder.AddContent(4, ViewModel.Name);
            __builder.CloseElement();
            __builder.OpenElement(5, "ul");
            __builder.AddAttribute(6, "class", "list-group list-group-flush gap-1");
            foreach (var session in ViewModel.ChatSessions)
            {
                __builder.OpenComponent<ChatSessionListItemView>(7);
                __builder.AddComponentParameter(8, "ViewModel", session);
                __builder.SetKey(session);
                __builder.CloseComponent();
            }

            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
