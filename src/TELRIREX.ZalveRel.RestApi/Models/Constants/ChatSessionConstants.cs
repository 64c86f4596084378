namespace TELRIREX.ZalveRel.RestApi.Models.Constants;

/// <summary>
/// Constant values for chat session entities.
/// </summary>
public static class ChatSessionConstants
{
    /// <summary>
    /// The minimum length, inclusive, of chat session name values.
    /// </summary>
    public const int NameMinLength = 0;

    /// <summary>
    /// The maximum length, inclusive, of chat session name values.
    /// </summary>
    public const int NameMaxLength = 256;
}
