/*
 * Result of sending a message: an optional success and optional error.
 */
namespace TELRIREX.ZalveRel.Application.Models;

public record ChatMessageSendResult(ChatMessageSendSuccessResult? Success, ChatErrorInfo? Error);
