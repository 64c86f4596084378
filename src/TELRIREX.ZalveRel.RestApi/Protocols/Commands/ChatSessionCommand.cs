/*
 * Command messages for chat sessions: Start yields either a start result or a chat error, Rename
 * yields a string, and Delete yields no value.
 */
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.RestApi.Protocols.Commands;

internal static class ChatSessionCommand
{
    /// <summary>
    /// Only PersonaId and Content are required; the name, extra embeddings and file ids default to
    /// null.
    /// </summary>
    public record Start(
        Guid PersonaId,
        string Content,
        string? Name = null,
        IReadOnlyList<EmbeddingKey>? AdditionalEmbeddings = null,
        IReadOnlyList<Guid>? Files = null
    ) : ICommand<Result<ChatSessionStartResult, ChatErrorInfo>>;

    public record Rename(Guid Id, string Name) : ICommand<string>;

    public record Delete(Guid Id) : ICommand;
}
