namespace TELRIREX.ZalveRel.ODataApi.BusinessObjects.Constants;

/// <summary>
/// Constant values for persona and persona builder entities.
/// </summary>
public static class PersonaConstants
{
    /// <summary>
    /// The maximum length, inclusive, of persona name values.
    /// </summary>
    public const int NameMaxLength = 256;

    /// <summary>
    /// The maximum length, inclusive, of persona description values.
    /// </summary>
    public const int DescriptionMaxLength = 1024;

    /// <summary>
    /// The maximum length, inclusive, of persona system prompt (instructions) values.
    /// </summary>
    public const int SystemPromptMaxLength = 16384;
}
