using System;
using System.Collections.Immutable;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// The user-input constructor leaves Id and ChatSessionId as Guid.Empty and stamps Timestamp with
/// the current UTC time.
/// </summary>
public record ChatMessage(
    Guid Id,
    Guid ChatSessionId,
    DateTimeOffset Timestamp,
    ChatAuthorRole AuthorRole,
    IImmutableList<EmbeddingContentRef>? EmbeddingContentRefs = null)
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChatMessage"/> class from user input.
    /// </summary>
    /// <param name="authorRole">Author role of <see cref="ChatMessage"/>.</param>
    /// <param name="content">Content of the message.</param>
    public ChatMessage(ChatAuthorRole authorRole, string content)
        : this(Guid.Empty, Guid.Empty, DateTimeOffset.UtcNow, authorRole, content, null)
    {
    }

    /// <summary>
    /// Instantiates a <see cref="ChatMessage"/> from deserialized data.
    /// </summary>
    [JsonConstructor]
    public ChatMessage(
        Guid id,
        Guid chatSessionId,
        DateTimeOffset timestamp,
        ChatAuthorRole authorRole,
        string content,
        IImmutableList<EmbeddingContentRef>? embeddingContentRefs = null)
        : this(id, chatSessionId, timestamp, authorRole, embeddingContentRefs)
    {
        // Content is not a positional member, so it is set here after chaining to the primary
        // constructor.
        Content = content;
    }

    /// <summary>
    /// Defaults to empty so an instance built through the primary constructor never holds null
    /// content.
    /// </summary>
    public string Content { get; set; } = "";
}
