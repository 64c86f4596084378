/*
 * Pairs the user's sent message with the response message returned for it.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record ChatMessageSendResult(
    ChatMessage UserMessage,
    ChatMessage ResponseMessage
);
