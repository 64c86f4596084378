/*
 * Holds a user's feedback traits and optional comment, plus a comment length constant, and decides
 * whether the feedback is empty.
 */
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Models;

public record UserFeedback(UserFeedbackTraits Traits, [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] string? Comment)
{
    public static class Constants
    {
        public const int CommentMaxLength = 200;
    }

    public static bool IsEmpty(UserFeedback? userFeedback) =>
        userFeedback is null || IsEmpty(userFeedback.Traits, userFeedback.Comment);

    /// <summary>
    /// Here `or` groups inside the pattern before `&amp;&amp;` applies. So Negative with "  " is
    /// empty, while Negative with text is not.
    /// </summary>
    public static bool IsEmpty(UserFeedbackTraits traits, string? comment) =>
        traits is UserFeedbackTraits.Negative or UserFeedbackTraits.None && string.IsNullOrWhiteSpace(comment);
}
