namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Describes explicit feedback on chat messages.
/// </summary>
/// <remarks>Bit flags indicate an binary evaluation, with clarifying traits</remarks>
[Flags]
public enum UserFeedbackTraits
{
    /// <summary>
    /// No traits are set. Trait bits combine freely, and because Negative uses the top bit, any
    /// combination containing it is a negative int.
    /// </summary>
    None = 0,
    /// <summary>Factually correct.</summary>
    Accuracy = 1 << 0,
    /// <summary>Clear and specific in addressing the question.</summary>
    Clarity = 1 << 1,
    /// <summary>Provides all necessary details without unnecessary information.</summary>
    Completeness = 1 << 2,
    /// <summary>Directly pertinent to the query, with no extraneous information.</summary>
    Relevance = 1 << 3,
    /// <summary>Message was deemed negative marking for deletion and retraining.</summary>
    Negative = 1 << 31,
}
