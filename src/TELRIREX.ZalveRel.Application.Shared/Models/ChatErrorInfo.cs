/*
 * Carries a chat error code, a message and a retryable flag.
 */
namespace TELRIREX.ZalveRel.Application.Models;

public record ChatErrorInfo(
    ChatErrorCode ErrorCode,
    string Message,
    bool IsRetryable);
