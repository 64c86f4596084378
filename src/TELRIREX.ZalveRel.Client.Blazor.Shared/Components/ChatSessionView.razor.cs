using TELRIREX.ZalveRel.Client.ViewModels;
using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

/// <summary>
/// Represents a view for a chat session.
/// </summary>
public partial class ChatSessionView : ViewModelViewBase<ChatSession>
{
    /// <summary>
    /// Stays null until the input view has rendered.
    /// </summary>
    private ChatSessionInputView? _chatSessionInputView;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        // Focus moves back to the input after every render of the session view, not only the
        // first.
        if (_chatSessionInputView is not null)
        {
            await _chatSessionInputView.FocusAsync();
        }
    }

    // Returns a raw render method of a fragment that encapsulates how to render the chat history container.
    private RenderFragment RenderChatMessageContainer(string heightClass)
    {
        // In persona list mode with a greeting, the container also gets a minimum height and a
        // border. For example, "h-50" becomes "h-50 w-100 min-height-chat border".
        string cssClass = ViewModel.Mode == ChatSessionMode.PersonaList && ViewModel.GreetingMessage is not null
            ? $"{heightClass} w-100 min-height-chat border"
            : $"{heightClass} w-100";

        return RenderChatMessageContainerCore(cssClass);
    }
}
