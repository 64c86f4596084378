/*
 * Describes a chat session: owner, name, creation and last-activity times, persona and optional
 * files.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record ChatSession(
    Guid Id,
    Guid UserId,
    string Name,
    DateTimeOffset WhenCreated,
    DateTimeOffset WhenLastActivity,
    Guid PersonaId,
    string PersonaName,
    IReadOnlyList<File>? Files
);
