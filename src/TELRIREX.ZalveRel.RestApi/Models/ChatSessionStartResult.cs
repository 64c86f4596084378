/*
 * Holds the new session, an optional system message, the user message and the response.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record ChatSessionStartResult(
    ChatSession ChatSession,
    ChatMessage? SystemMessage,
    ChatMessage UserMessage,
    ChatMessage ResponseMessage
);
