namespace TELRIREX.ZalveRel.Models;

/// <summary>
/// Describes the authoring role of a chat session message.
/// </summary>
public enum ChatSessionMessageAuthorRole
{
    /// <summary>
    /// Values run 0, 1 and 2, so System is the default value.
    /// </summary>
    System,
    User,
    Assistant
}
