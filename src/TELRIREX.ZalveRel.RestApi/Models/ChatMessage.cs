/*
 * Holds one chat message with optional links to the ids of the messages before and after it.
 * System.Text.Json builds it through the marked constructor, and optional members are left out of
 * the output when null. Id, timestamp and author role are fixed once created, while links,
 * content, references and feedback stay settable, as the mutable relations interface allows.
 */
using System.Text.Json.Serialization;
using TELRIREX.ZalveRel.Models;

namespace TELRIREX.ZalveRel.RestApi.Models;

public record ChatMessage : IChatSessionMessageRelationsMutable
{
    [JsonConstructor]
    public ChatMessage(Guid id,
        DateTimeOffset timestamp,
        Guid? predecessorId,
        Guid? successorId,
        ChatAuthorRole authorRole,
        string content,
        IReadOnlyList<EmbeddingContentRef>? embeddingContentRefs,
        UserFeedback? userFeedback)
    {
        Id = id;
        Timestamp = timestamp;
        PredecessorId = predecessorId;
        SuccessorId = successorId;
        AuthorRole = authorRole;
        Content = content;
        EmbeddingContentRefs = embeddingContentRefs;
        UserFeedback = userFeedback;
    }

    public Guid Id { get; init; }
    public DateTimeOffset Timestamp { get; init; }

    /// <summary>
    /// A message with no predecessor is serialized without this field rather than with a null
    /// value.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Guid? PredecessorId { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Guid? SuccessorId { get; set; }

    public ChatAuthorRole AuthorRole { get; init; }
    public string Content { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<EmbeddingContentRef>? EmbeddingContentRefs { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public UserFeedback? UserFeedback { get; set; }
}
