/*
 * Groups the chat message commands: Send posts content to a chat session and returns a
 * ChatMessageSendResult, while StreamCompletion yields a stream of strings for a given response
 * message.
 */
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Commands;

public static class ChatMessageCommand
{
    public record Send(Guid ChatSessionId, string Content) : ICommand<ChatMessageSendResult>;

    public record StreamCompletion(Guid ChatSessionId, Guid ResponseMessageId)
        : IStreamCommand<string>;
}
