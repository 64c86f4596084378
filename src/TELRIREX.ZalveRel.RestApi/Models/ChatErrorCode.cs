namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Describes specific sub-errors for Chat Session messages.
/// </summary>
/// <remarks>Enum values describe a subset of the errors exposed by Azure Open AI.</remarks>
public enum ChatErrorCode
{
    /// <summary>Indicates an unknown error.</summary>
    UnknownError = -1,
    /// <summary>Indicates no chat completion response to prompt.</summary>
    NoResponse,
    /// <summary>Indicates no compatible Azure OpenAI endpoints where found.</summary>
    NoCompatibleEndpoints,
    /// <summary>Indicates the client request was invalid.</summary>
    /// <remarks>Does not contain the request payload: prompt, session data, file bytes, etc.</remarks>
    InvalidRequest,
    /// <summary>Indicates the service failed due to content filtering policy.</summary>
    /// <remarks>Does not contain the request payload: prompt, session data, file bytes, etc.</remarks>
    ContentFiltering,
    /// <summary>Indicates the service failed to chat completion due to rate limiting.</summary>
    Throttling,
    /// <summary>Indicates the service chat completion call timed out.</summary>
    RequestTimeout,
    /// <summary>Indicates the service request was too large.</summary>
    /// <remarks>Does not contain the request payload: prompt, session data, file bytes, etc.</remarks>
    RequestTooLarge,
    /// <summary>Indicates a downstream service failed with an unexpected error.</summary>
    /// <remarks>Does not contain the request payload: prompt, session data, file bytes, etc.</remarks>
    ServiceError,
    /// <summary>Indicates an invalid server configuration.</summary>
    InvalidConfiguration,
    /// <summary>Indicates the completion stream ended before the response was complete.</summary>
    StreamInterrupted
}
