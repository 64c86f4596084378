namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Describes the authoring role.
/// </summary>
public enum ChatAuthorRole
{
    Unknown = -1,
    /// <summary>
    /// System, User and Assistant take 0, 1 and 2, counting on from Unknown's -1.
    /// </summary>
    System,
    User,
    Assistant,
    /// <summary>The client's own error message; never sent by the server.</summary>
    Error = -2
}
