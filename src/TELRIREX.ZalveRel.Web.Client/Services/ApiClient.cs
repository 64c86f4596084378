/*
 * Wraps the server's command and query endpoints for the client so callers work with typed results
 * instead of HTTP. Most methods POST a request object as JSON to a fixed endpoint through
 * SendAction or SendFunc. Both helpers share one serializer options instance and send a 403
 * response to the access-denied page through app state, while any other failure status throws. The
 * completion stream takes its own path: it reads the response body as it arrives and yields it
 * piece by piece. App state is resolved from the service provider only when it is first used.
 */
using TELRIREX.ZalveRel.Application;
using TELRIREX.ZalveRel.Application.Commands;
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Application.Queries;
using TELRIREX.ZalveRel.Application.Serialization;
using IClientContext = TELRIREX.ZalveRel.RestApi.Models.IClientContext;
using ClientContext = TELRIREX.ZalveRel.RestApi.Models.ClientContext;
using TELRIREX.ZalveRel.Web.Shared.Services;
using Microsoft.AspNetCore.Components.WebAssembly.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;

namespace TELRIREX.ZalveRel.Web.Client.Services;

internal class ApiClient : IApiClient
{
    private readonly IServiceProvider _serviceProvider;
    private readonly HttpClient _httpClient;

    /// <summary>
    /// Resolved on first access, so building an ApiClient doesn't need IAppState to be resolvable
    /// yet, and the lookup happens only when a 403 is handled.
    /// </summary>
    private readonly Lazy<IAppState> _appState;
    private readonly JsonSerializerOptions _jsonSerializerOptions;

    public ApiClient(
        IServiceProvider serviceProvider,
        HttpClient httpClient)
    {
        _serviceProvider = serviceProvider;
        _httpClient = httpClient;

        _appState = new Lazy<IAppState>(() => _serviceProvider.GetRequiredService<IAppState>());
        _jsonSerializerOptions = ZalveRelJsonSerializerOptions.Create();
    }

    private IAppState AppState => _appState.Value;

    /// <summary>
    /// Unlike the other calls, this is a GET through GetFromJsonAsync, so any failure status,
    /// including 403, surfaces as an exception instead of navigating.
    /// </summary>
    public async Task<IClientContext> GetClientContext(CancellationToken cancellationToken)
        => await _httpClient.GetFromJsonAsync<ClientContext>("/api/query/ClientContext", _jsonSerializerOptions, cancellationToken);

    /// <summary>
    /// No request is sent here; because SendGettingStringBuffer is an async iterator, the POST
    /// starts only when the caller begins enumerating.
    /// </summary>
    public IAsyncEnumerable<string> GetChatMessageCompletionStream(Guid chatSessionId, Guid responseMessageId, CancellationToken cancellationToken)
        => SendGettingStringBuffer(new ChatMessageCommand.StreamCompletion(chatSessionId, responseMessageId), cancellationToken);

    public async Task DeleteChatSession(Guid chatSessionId, CancellationToken cancellationToken)
        => await SendAction(
            "/api/command/ChatSession/Delete",
            new ChatSessionCommand.Delete(chatSessionId),
            cancellationToken);

    public async Task<string> RenameChatSession(Guid chatSessionId, string? name, CancellationToken cancellationToken)
        => await SendFunc<ChatSessionCommand.Rename, string>(
            "/api/command/ChatSession/Rename",
            new ChatSessionCommand.Rename(chatSessionId, name),
            cancellationToken);

    public async Task<ChatMessageSendResult> SendChatMessage(Guid chatSessionId, string content, CancellationToken cancellationToken)
        => await SendFunc<ChatMessageCommand.Send, ChatMessageSendResult>(
            "/api/command/ChatMessage/Send",
            new ChatMessageCommand.Send(chatSessionId, content),
            cancellationToken);

    public async Task<ChatSessionStartResult> StartChatSession(Guid personaId, string content, CancellationToken cancellationToken)
        => await SendFunc<ChatSessionCommand.Start, ChatSessionStartResult>(
            "/api/command/ChatSession/Start",
            new ChatSessionCommand.Start { PersonaId = personaId, Content = content },
            cancellationToken);

    public async Task<List<ChatMessage>> GetChatSessionMessageList(Guid chatSessionId, CancellationToken cancellationToken)
        => await SendFunc<ChatMessageQuery.List, List<ChatMessage>>(
            "/api/query/ChatMessage/List",
            new ChatMessageQuery.List { ChatSessionId = chatSessionId },
            cancellationToken);

    public async Task<ChatMessageStreamCompletionResult> GetChatMessageCompletionStreamResult(Guid responseMessageId, CancellationToken cancellationToken)
        => await SendFunc<ChatMessageQuery.StreamCompletionResult, ChatMessageStreamCompletionResult>(
            "/api/query/ChatMessage/StreamCompletionResult",
            new ChatMessageQuery.StreamCompletionResult(responseMessageId),
            cancellationToken);

    public async Task<List<ChatSession>> GetChatSessionList(CancellationToken cancellationToken)
        => await SendFunc<ChatSessionQuery.List, List<ChatSession>>(
            "/api/query/ChatSession/List",
            new ChatSessionQuery.List(),
            cancellationToken);

    public async Task<PersonaDetail> GetPersonaDetail(Guid personaId, CancellationToken cancellationToken)
        => await SendFunc<PersonaDetailQuery.Single, PersonaDetail>(
            "/api/query/PersonaDetail/Single",
            new PersonaDetailQuery.Single(personaId),
            cancellationToken);

    public async Task<List<PersonaInfo>> GetPersonaInfoList(CancellationToken cancellationToken)
        => await SendFunc<PersonaInfoQuery.List, List<PersonaInfo>>("/api/query/PersonaInfo/List", new PersonaInfoQuery.List(), cancellationToken);

    public async Task<int> GetTokenCount(string content, CancellationToken cancellationToken)
        => await SendFunc<TokenCountQuery.Text, int>("/api/query/TokenCount/Text", new TokenCountQuery.Text(content), cancellationToken);

    public async Task<UsageSummary> GetUsageSummary(CancellationToken cancellationToken)
        => await SendFunc<UsageSummaryQuery.Current, UsageSummary>("/api/query/UsageSummary/Current", new UsageSummaryQuery.Current(), cancellationToken);

    /// <summary>
    /// Shared by both send helpers, so every routed command or query reacts to 403 the same way.
    /// </summary>
    private void NavigateOnFailure() => AppState.NavigateToAccessDenied();

    private async Task SendAction<T>(string requestUri, T request, CancellationToken cancellationToken) where T : IRequest
    {
        using var response = await _httpClient.PostAsJsonAsync(requestUri, request, _jsonSerializerOptions, cancellationToken);
        if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
        {
            // The caller gets no exception for 403, so code after an awaited SendAction keeps
            // running as if the call succeeded.
            NavigateOnFailure();
            return;
        }
        // Any other status outside the 2xx range throws HttpRequestException to the caller.
        response.EnsureSuccessStatusCode();
    }

    private async Task<TResult> SendFunc<T, TResult>(string requestUri, T request, CancellationToken cancellationToken) where T : IRequest<TResult>
    {
        using var response = await _httpClient.PostAsJsonAsync(requestUri, request, _jsonSerializerOptions, cancellationToken);
        if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
        {
            NavigateOnFailure();
            // Callers receive default(TResult) after navigating. For example, GetTokenCount
            // returns 0, and list or detail calls return null.
            return default!;
        }
        response.EnsureSuccessStatusCode();

        // The body is read with the same options used to serialize the request, before the using
        // disposes the response.
        return await response.Content.ReadFromJsonAsync<TResult>(_jsonSerializerOptions, cancellationToken);
    }

    private async IAsyncEnumerable<string> SendGettingStringBuffer(ChatMessageCommand.StreamCompletion command, [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        // The request is built by hand rather than with PostAsJsonAsync because the streaming flag
        // below must be set on the message itself.
        using var request = new HttpRequestMessage(HttpMethod.Post, "/api/command/ChatMessage/StreamCompletion")
        {
            Content = JsonContent.Create(command, options: _jsonSerializerOptions)
        };

        // In the browser, this lets the body be read as it arrives instead of after the whole
        // response has been buffered.
        request.SetBrowserResponseStreamingEnabled(true);

        // ResponseHeadersRead returns as soon as the headers are in, so reading can overlap with
        // the server still writing.
        using var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

        // Unlike the other helpers, a 403 is not special-cased here and throws like any other
        // failure.
        response.EnsureSuccessStatusCode();

        // A one-char buffer means each yielded string holds exactly one UTF-16 unit. A character
        // outside the BMP therefore arrives as two separate strings, one for each half of its
        // surrogate pair.
        var chars = new char[1];
        using var httpResponseStream = await response.Content.ReadAsStreamAsync(cancellationToken);
        using var streamReader = new StreamReader(httpResponseStream, Encoding.UTF8);

        // ReadAsync returns 0 only at the end of the stream, which ends the loop and disposes the
        // reader, stream and response.
        while (await streamReader.ReadAsync(chars, 0, chars.Length) is int readChars and not 0)
        {
            // Checked between reads so a cancelled enumeration stops before yielding another
            // character.
            cancellationToken.ThrowIfCancellationRequested();
            yield return new string(chars, 0, readChars);
        }
    }
}
