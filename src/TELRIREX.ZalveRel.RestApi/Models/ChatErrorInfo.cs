namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Represents chat error information.
/// </summary>
/// <param name="ErrorCode">Error code.</param>
/// <param name="Message">Error message.</param>
/// <param name="IsRetryable">Indicates whether the error is retryable.</param>
public record ChatErrorInfo
(
    ChatErrorCode ErrorCode,
    string        Message,
    bool          IsRetryable
);
