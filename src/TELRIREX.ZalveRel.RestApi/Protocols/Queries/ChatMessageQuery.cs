/*
 * Declares query records for chat messages: all messages of one session, one message by id, and
 * the streamed completion result or error for a response message.
 */
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.RestApi.Protocols.Queries;

internal static class ChatMessageQuery
{
    public record List(Guid ChatSessionId) : IQuery<List<ChatMessage>>;

    public record Single(Guid Id) : IQuery<ChatMessage>;

    public record StreamCompletionResult(Guid ResponseMessageId) : IQuery<Result<ChatMessageCompletionStreamResult, ChatErrorInfo>>;
}
