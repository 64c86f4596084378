/*
 * Pairs the sent user message with its response message.
 */
namespace TELRIREX.ZalveRel.Application.Models;

public record ChatMessageSendSuccessResult(ChatMessage UserMessage, ChatMessage ResponseMessage);
