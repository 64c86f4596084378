namespace TELRIREX.ZalveRel.Client.ViewModels;

/// <summary>
/// The state of the chat view, from no session to a session with messages.
/// </summary>
public enum ChatSessionMode
{
    /// <summary>No chat session: the persona list with the selected persona's greeting.</summary>
    PersonaList,
    /// <summary>A new chat session with a given persona, before its first message.</summary>
    ChatSessionStart,
    /// <summary>A chat session with its messages.</summary>
    ChatSession
}
