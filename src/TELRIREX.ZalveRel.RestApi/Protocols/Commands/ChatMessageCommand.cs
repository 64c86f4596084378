/*
 * Groups chat-message operations as positional records whose ids and content travel as data; each
 * interface's type argument names the command's result, often a Result pairing a value with
 * ChatErrorInfo.
 */
namespace TELRIREX.ZalveRel.RestApi.Protocols.Commands
{
    using TELRIREX.ZalveRel.RestApi.Models;

    internal static class ChatMessageCommand
    {
        public record RegenerateAssistantMessage(Guid ChatSessionId, Guid AssistantMessageId) : ICommand<Result<ChatMessage, ChatErrorInfo>>;

        public record ResendUserMessage(Guid ChatSessionId, Guid UserMessageId, string Content) : ICommand<Result<ChatMessageSendResult, ChatErrorInfo>>;

        public record Send(Guid ChatSessionId, string Content) : ICommand<Result<ChatMessageSendResult, ChatErrorInfo>>;

        /// <summary>
        /// Uses the non-generic ICommand, so no result type is declared.
        /// </summary>
        public record SetActiveSuccessor(Guid ChatSessionId, Guid ChatMessageId, Guid ChatMessageSuccessorId) : ICommand;

        public record SetUserFeedback(Guid ChatMessageId, UserFeedback UserFeedback) : ICommand<UserFeedback>;

        /// <summary>
        /// Uses IStreamCommand with string in place of a single result type.
        /// </summary>
        public record StreamCompletion(Guid ChatSessionId, Guid ResponseMessageId) : IStreamCommand<string>;
    }
}
