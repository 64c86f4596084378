/*
 * Declares asynchronous operations for loading client context, managing chat sessions and their
 * messages, reading personas, counting tokens and reading usage totals. Each member returns a Task
 * or an IAsyncEnumerable and takes a cancellation token that defaults to none. The two using
 * aliases bind IClientContext and ChatMessage to the namespaces they name, so the namespace
 * imports above cannot change which types those names refer to.
 */
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Blazor.Services;
using IClientContext = TELRIREX.ZalveRel.RestApi.Models.IClientContext;
using ChatMessage = TELRIREX.ZalveRel.Application.Models.ChatMessage;

namespace TELRIREX.ZalveRel.Web.Shared.Services;

public interface IApiClient
{
    Task<IClientContext>
        GetClientContext(CancellationToken cancellationToken = default);

    /// <summary>
    /// Produces the response as an async stream of string pieces, read with await foreach, and
    /// needs both the session id and the id of the response message being produced.
    /// </summary>
    IAsyncEnumerable<string>
        GetChatMessageCompletionStream(
            Guid chatSessionId,
            Guid responseMessageId,
            CancellationToken cancellationToken = default);

    Task
        DeleteChatSession(
            Guid chatSessionId,
            CancellationToken cancellationToken = default);

    Task<string>
        RenameChatSession(
            Guid chatSessionId,
            string? name = null,
            CancellationToken cancellationToken = default);

    Task<ChatMessageSendResult>
        SendChatMessage(
            Guid chatSessionId,
            string content,
            CancellationToken cancellationToken = default);

    Task<ChatSessionStartResult>
        StartChatSession(
            Guid personaId,
            string content,
            CancellationToken cancellationToken = default);
    
    Task<List<ChatMessage>>
        GetChatSessionMessageList(
            Guid chatSessionId,
            CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes only the response message id, unlike the streaming call, which also needs the session
    /// id.
    /// </summary>
    Task<ChatMessageStreamCompletionResult>
        GetChatMessageCompletionStreamResult(
            Guid responseMessageId,
            CancellationToken cancellationToken = default);

    Task<List<ChatSession>>
        GetChatSessionList(
            CancellationToken cancellationToken = default);

    Task<PersonaDetail>
        GetPersonaDetail(
            Guid personaId,
            CancellationToken cancellationToken = default);

    Task<List<PersonaInfo>>
        GetPersonaInfoList(
            CancellationToken cancellationToken = default);

    Task<int>
        GetTokenCount(
            string content,
            CancellationToken cancellationToken = default);

    Task<UsageSummary>
        GetUsageSummary(
            CancellationToken cancellationToken = default);
}
