using TELRIREX.ZalveRel.Models;

namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Extensions for <see cref="ChatAuthorRole"/>.
/// </summary>
public static class ChatAuthorRoleExtensions
{
    /// <summary>
    /// Convert a <see cref="ChatAuthorRole"/> to <see cref="ChatSessionMessageAuthorRole"/>.
    /// </summary>
    /// <param name="this"><see cref="ChatAuthorRole"/></param>
    /// <returns><see cref="ChatSessionMessageAuthorRole"/></returns>
    public static ChatSessionMessageAuthorRole ToChatSessionMessageAuthorRole(this ChatAuthorRole @this)
    {
        // Any role outside System, User and Assistant, such as an undefined cast integer, throws
        // InvalidOperationException instead of falling back to a default role.
        return @this switch
        {
            ChatAuthorRole.System    => ChatSessionMessageAuthorRole.System,
            ChatAuthorRole.User      => ChatSessionMessageAuthorRole.User,
            ChatAuthorRole.Assistant => ChatSessionMessageAuthorRole.Assistant,
            _ => throw new InvalidOperationException($"unable to convert {nameof(ChatAuthorRole)} value {@this} to an equivalent {nameof(ChatSessionMessageAuthorRole)}")
        };
    }
}
