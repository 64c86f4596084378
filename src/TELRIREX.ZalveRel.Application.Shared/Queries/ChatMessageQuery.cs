/*
 * Groups the chat message queries: List returns a session's messages, Single returns one message
 * by id, and StreamCompletionResult returns the completion result for a response message id.
 */
using System.Collections.Generic;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Queries;

public static class ChatMessageQuery
{
    public class List : IQuery<List<ChatMessage>>
    {
        public Guid ChatSessionId { get; init; }
    }

    public record Single(Guid Id) : IQuery<ChatMessage>;

    public record StreamCompletionResult(Guid ResponseMessageId) : IQuery<ChatMessageStreamCompletionResult>;
}
