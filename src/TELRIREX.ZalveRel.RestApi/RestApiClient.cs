/*
 * Wraps an HttpClient as a typed client for a chat, persona, file and token-count API. Every query
 * and command goes out as a JSON POST, except the client-context lookup, which is a GET. Most
 * public methods build a request record and pass it with a route to one of the two Post helpers.
 * These serialize with the shared options, check the status and, on 403 Forbidden, run the
 * optional access-denied callback instead of throwing. Two methods stream, one yielding response
 * text in small chunks and one yielding ingestion statuses parsed from a JSON array; both pass
 * through an overridable hook and throw on any unsuccessful status. File upload uses start, chunk
 * and finalize calls, with add-by-hash as a separate path.
 */
using TELRIREX.ZalveRel.RestApi.Models;
using TELRIREX.ZalveRel.RestApi.Protocols;
using TELRIREX.ZalveRel.RestApi.Protocols.Commands;
using TELRIREX.ZalveRel.RestApi.Protocols.Queries;
using TELRIREX.ZalveRel.RestApi.Serialization;
using System.Net;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using File = TELRIREX.ZalveRel.RestApi.Models.File;

namespace TELRIREX.ZalveRel.RestApi;

public class RestApiClient : IRestApiClient
{
   protected readonly HttpClient _httpClient;
   /// <summary>
   /// Runs when the server answers 403 Forbidden, and in GetClientContext also when the body
   /// deserializes to null; when it is null, those cases just return default or null.
   /// </summary>
   protected readonly Func<Task>? _onAccessDenied;
   /// <summary>
   /// Set once in the constructor and used for every request and response body, so both directions
   /// use the same settings.
   /// </summary>
   protected readonly JsonSerializerOptions _jsonSerializerOptions;

   public RestApiClient(HttpClient httpClient, Func<Task>? onAccessDenied = null)
   {
      _httpClient = httpClient;
      _onAccessDenied = onAccessDenied;
      _jsonSerializerOptions = RestApiJsonSerializerOptions.Instance;
   }

   public virtual async Task<IClientContext?> GetClientContext(CancellationToken cancellationToken)
   {
      try
      {
         // GetFromJsonAsync throws HttpRequestException for a non-success status; a 403 is caught
         // below, while any other status, a network failure or a JSON error propagates to the
         // caller.
         var clientContext = await _httpClient.GetFromJsonAsync<ClientContext>(ApiRoutes.Queries.ClientContext, _jsonSerializerOptions, cancellationToken);
         // A body of JSON null is handled the same as a 403: the callback runs and null is
         // returned, so callers see one outcome for both.
         if (clientContext is null)
         {
            if (_onAccessDenied != null)
            {
               await _onAccessDenied();
            }
            return null;
         }
         return clientContext;
      }
      catch (HttpRequestException ex) when(ex.StatusCode == HttpStatusCode.Forbidden)
      {
         if (_onAccessDenied != null)
         {
            await _onAccessDenied();
         }
         return null;
      }
   }

   public async Task<List<ChatSession>> GetChatSessionList(CancellationToken cancellationToken)
   {
      return await Post<ChatSessionQuery.List, List<ChatSession>>(
         ApiRoutes.Queries.ChatSession.List,
         new ChatSessionQuery.List(),
         cancellationToken);
   }

   public async Task<List<ChatMessage>> GetChatSessionMessageList(Guid chatSessionId, CancellationToken cancellationToken)
   {
      return await Post<ChatMessageQuery.List, List<ChatMessage>>(
         ApiRoutes.Queries.ChatMessage.List,
         new ChatMessageQuery.List(chatSessionId),
         cancellationToken);
   }

   public async Task<Result<ChatSessionStartResult, ChatErrorInfo>?> StartChatSession(Guid personaId, string content, IReadOnlyList<Guid> fileIds, CancellationToken cancellationToken)
   {
      // The two nulls fill positional parameters of the Start record that this method always
      // leaves null; fileIds are passed through as given.
      return await Post<ChatSessionCommand.Start, Result<ChatSessionStartResult, ChatErrorInfo>>(
         ApiRoutes.Commands.ChatSession.Start,
         new ChatSessionCommand.Start(personaId, content, null, null, fileIds),
         cancellationToken);
   }

   public async Task<Result<ChatMessageSendResult, ChatErrorInfo>?> SendChatMessage(Guid chatSessionId, string content, CancellationToken cancellationToken)
   {
      return await Post<ChatMessageCommand.Send, Result<ChatMessageSendResult, ChatErrorInfo>>(
         ApiRoutes.Commands.ChatMessage.Send,
         new ChatMessageCommand.Send(chatSessionId, content),
         cancellationToken);
   }

   public async Task<Result<ChatMessage, ChatErrorInfo>?> RegenerateAssistantMessage(Guid chatSessionId, Guid assistantMessageId, CancellationToken cancellationToken = default)
   {
      return await Post<ChatMessageCommand.RegenerateAssistantMessage, Result<ChatMessage, ChatErrorInfo>>(
         ApiRoutes.Commands.ChatMessage.RegenerateAssistantMessage,
         new ChatMessageCommand.RegenerateAssistantMessage(chatSessionId, assistantMessageId),
         cancellationToken);
   }

   public async Task<Result<ChatMessageSendResult, ChatErrorInfo>?> ResendUserMessage(Guid chatSessionId, Guid userMessageId, string content, CancellationToken cancellationToken)
   {
      return await Post<ChatMessageCommand.ResendUserMessage, Result<ChatMessageSendResult, ChatErrorInfo>>(
         ApiRoutes.Commands.ChatMessage.ResendUserMessage,
         new ChatMessageCommand.ResendUserMessage(chatSessionId, userMessageId, content),
         cancellationToken);
   }

   public async Task SetChatMessageActiveSuccessor(Guid chatSessionId, Guid chatMessageId, Guid chatMessageSuccessorId, CancellationToken cancellationToken)
   {
      // Uses the Post overload that has no response body, so a 403 is swallowed after the callback
      // and the caller cannot tell it apart from success.
      await Post<ChatMessageCommand.SetActiveSuccessor>(
         ApiRoutes.Commands.ChatMessage.SetActiveSuccessor,
         new ChatMessageCommand.SetActiveSuccessor(chatSessionId, chatMessageId, chatMessageSuccessorId),
         cancellationToken);
   }

   public async Task<UserFeedback> SetChatMessageUserFeedback(Guid chatMessageId, UserFeedback userFeedback, CancellationToken cancellationToken)
   {
      return await Post<ChatMessageCommand.SetUserFeedback, UserFeedback>(
         ApiRoutes.Commands.ChatMessage.SetUserFeedback,
         new ChatMessageCommand.SetUserFeedback(chatMessageId, userFeedback),
         cancellationToken);
   }

   public virtual async IAsyncEnumerable<string> GetChatMessageCompletionStream(Guid chatSessionId, Guid responseMessageId, [EnumeratorCancellation] CancellationToken cancellationToken)
   {
      // The using declarations live in the iterator's state, so request, response, stream and
      // reader are disposed when enumeration ends or the caller disposes the enumerator early.
      using var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, ApiRoutes.Commands.ChatMessage.StreamCompletion);
      var request = new ChatMessageCommand.StreamCompletion(chatSessionId, responseMessageId);
      httpRequestMessage.Content = JsonContent.Create(request, options: _jsonSerializerOptions);
      ConfigureHttpRequestMessageForStreamingResponse(httpRequestMessage);
      // ResponseHeadersRead lets SendAsync return as soon as headers arrive, so text can be
      // yielded while the server is still writing; the default would buffer the whole body first.
      using var httpResponse = await _httpClient.SendAsync(httpRequestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
      // Any non-success status, 403 included, throws here; the access-denied callback is not used
      // on this path.
      httpResponse.EnsureSuccessStatusCode();
      // Each yielded string holds at most 8 chars; for a reply "Hello, world!" the caller might
      // see "Hello, w" then "orld!", but a read can return fewer chars, so chunk boundaries are
      // not fixed.
      var buffer = new char[8];
      using var httpContentStream = await httpResponse.Content.ReadAsStreamAsync(cancellationToken);
      // StreamReader keeps decoder state between reads, so a UTF-8 byte sequence split across
      // network reads still decodes to the right character.
      using var streamReader = new StreamReader(httpContentStream, Encoding.UTF8);

      int charsRead;
      while ((charsRead = await streamReader.ReadAsync(buffer.AsMemory(), cancellationToken)) != 0)
      {
         // Checked again after each read, so a cancellation requested between chunks stops before
         // the next yield.
         cancellationToken.ThrowIfCancellationRequested();
         // A new string is built per chunk because the same buffer is overwritten by the next
         // read.
         yield return new string(buffer, 0, charsRead);
      }
   }

   public async Task<Result<ChatMessageCompletionStreamResult, ChatErrorInfo>?> GetChatMessageCompletionStreamResult(Guid responseMessageId, CancellationToken cancellationToken)
   {
      return await Post<ChatMessageQuery.StreamCompletionResult, Result<ChatMessageCompletionStreamResult, ChatErrorInfo>>(
         ApiRoutes.Queries.ChatMessage.StreamCompletionResult,
         new ChatMessageQuery.StreamCompletionResult(responseMessageId),
         cancellationToken);
   }

   public async Task<string> RenameChatSession(Guid chatSessionId, string name, CancellationToken cancellationToken)
   {
      return await Post<ChatSessionCommand.Rename, string>(
         ApiRoutes.Commands.ChatSession.Rename,
         new ChatSessionCommand.Rename(chatSessionId, name),
         cancellationToken);
   }

   public async Task DeleteChatSession(Guid chatSessionId, CancellationToken cancellationToken)
   {
      await Post<ChatSessionCommand.Delete>(
         ApiRoutes.Commands.ChatSession.Delete,
         new ChatSessionCommand.Delete(chatSessionId),
         cancellationToken);
   }

   public async Task<File> FileAddByHash(string fileName, ReadOnlyMemory<byte> sha256Hash, CancellationToken cancellationToken)
   {
      return await Post<FileCommand.AddByHash, File>(
         ApiRoutes.Commands.File.AddByHash,
         new FileCommand.AddByHash(fileName, sha256Hash),
         cancellationToken);
   }

   /// <summary>
   /// Begins the chunked upload; the Guid later given to the chunk and finalize calls identifies
   /// the upload they belong to.
   /// </summary>
   public async Task<Result<FileChunkedUploadSession, FileUploadError>?> FileChunkedUploadStart(string fileName, long size, CancellationToken cancellationToken)
   {
      return await Post<FileCommand.ChunkedUploadStart, Result<FileChunkedUploadSession, FileUploadError>>(
         ApiRoutes.Commands.File.ChunkedUploadStart,
         new FileCommand.ChunkedUploadStart(fileName, size),
         cancellationToken);
   }

   public async Task<Result<Unit, FileUploadError>?> FileChunkedUploadChunk(Guid id, long offset, ReadOnlyMemory<byte> data, CancellationToken cancellationToken)
   {
      // Unit as the success type means a successful chunk carries no value; only the error side
      // has content.
      return await Post<FileCommand.ChunkedUploadChunk, Result<Unit, FileUploadError>>(
         ApiRoutes.Commands.File.ChunkedUploadChunk,
         new FileCommand.ChunkedUploadChunk(id, offset, data),
         cancellationToken);
   }

   public async Task<Result<File, FileUploadError>?> FileChunkedUploadFinalize(Guid id, ReadOnlyMemory<byte> sha256Hash, CancellationToken cancellationToken)
   {
      // Sends the upload id with a SHA-256 hash; success carries the resulting File, failure a
      // FileUploadError.
      return await Post<FileCommand.ChunkedUploadFinalize, Result<File, FileUploadError>>(
         ApiRoutes.Commands.File.ChunkedUploadFinalize,
         new FileCommand.ChunkedUploadFinalize(id, sha256Hash),
         cancellationToken);
   }

   public virtual async IAsyncEnumerable<IngestionStatus> FileIngest(Guid fileId, [EnumeratorCancellation] CancellationToken cancellationToken)
   {
      using var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, ApiRoutes.Commands.File.Ingest);
      // Same streaming setup as GetChatMessageCompletionStream: the hook runs before sending, a
      // headers-only completion lets items flow as they arrive, and any failed status throws.
      httpRequestMessage.Content = JsonContent.Create(new FileCommand.Ingest(fileId), options: _jsonSerializerOptions);
      ConfigureHttpRequestMessageForStreamingResponse(httpRequestMessage);
      using var httpResponse = await _httpClient.SendAsync(httpRequestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
      httpResponse.EnsureSuccessStatusCode();
      using var httpContentStream = await httpResponse.Content.ReadAsStreamAsync(cancellationToken);

      // DeserializeAsyncEnumerable reads the body as a top-level JSON array and yields each
      // element once it is parsed, so statuses appear before the response ends; null elements are
      // dropped below.
      var asyncEnumerable = JsonSerializer.DeserializeAsyncEnumerable<IngestionStatus>(httpContentStream, _jsonSerializerOptions, cancellationToken);
      await foreach (var item in asyncEnumerable)
      {
         if (item is not null)
         {
            yield return item;
         }
      }
   }

   public async Task<List<Persona>> GetPersonaList(CancellationToken cancellationToken)
   {
      return await Post<PersonaQuery.List, List<Persona>>(
         ApiRoutes.Queries.Persona.List,
         new PersonaQuery.List(),
         cancellationToken);
   }

   public async Task<Persona> GetPersona(Guid personaId, CancellationToken cancellationToken)
   {
      return await Post<PersonaQuery.Single, Persona>(
         ApiRoutes.Queries.Persona.Single,
         new PersonaQuery.Single(personaId),
         cancellationToken);
   }

   public async Task<PersonaDetail> GetPersonaDetail(Guid personaId, CancellationToken cancellationToken)
   {
      return await Post<PersonaQuery.Detail, PersonaDetail>(
         ApiRoutes.Queries.Persona.Detail,
         new PersonaQuery.Detail(personaId),
         cancellationToken);
   }

   public async Task<int?> GetTokenCount(string content, CancellationToken cancellationToken)
   {
      // With int? as the result type, a 204 or a 403 yields null rather than 0.
      return await Post<TokenCountQuery.Text, int?>(
         ApiRoutes.Queries.TokenCount.Text,
         new TokenCountQuery.Text(content),
         cancellationToken);
   }

   /// <summary>
   /// For commands with no reply body: a 2xx status succeeds, a 403 runs the callback and returns
   /// normally, and any other failure status throws HttpRequestException.
   /// </summary>
   protected virtual async Task Post<T>(string requestUri, T request, CancellationToken cancellationToken)
   {
      try
      {
         using var httpResponse = await _httpClient.PostAsJsonAsync(requestUri, request, _jsonSerializerOptions, cancellationToken);
         httpResponse.EnsureSuccessStatusCode();
      }
      catch (HttpRequestException ex) when(ex.StatusCode == HttpStatusCode.Forbidden)
      {
         if (_onAccessDenied != null)
         {
            await _onAccessDenied();
         }
      }
   }

   /// <summary>
   /// Shared by all typed query and command calls. A 204 returns default without reading the body,
   /// and a 403 runs the callback and then returns default. For reference and nullable result types
   /// that default is null, so callers may receive null on either path. Other error statuses and
   /// deserialization errors propagate.
   /// </summary>
   protected virtual async Task<TResult?> Post<T, TResult>(string requestUri, T request, CancellationToken cancellationToken)
   {
      try
      {
         using var httpResponse = await _httpClient.PostAsJsonAsync(requestUri, request, _jsonSerializerOptions, cancellationToken);
         httpResponse.EnsureSuccessStatusCode();

         // Checked after EnsureSuccessStatusCode because 204 counts as success there, and reading
         // JSON from its empty body would throw.
         if (httpResponse.StatusCode == HttpStatusCode.NoContent)
         {
            return default;
         }

         return await httpResponse.Content.ReadFromJsonAsync<TResult>(_jsonSerializerOptions, cancellationToken);
      }
      catch (HttpRequestException ex) when(ex.StatusCode == HttpStatusCode.Forbidden)
      {
         if (_onAccessDenied != null)
         {
            await _onAccessDenied();
         }
         return default;
      }
   }

   /// <summary>
   /// Empty hook for subclasses, called on each streaming request after its content is set and
   /// before it is sent, so a subclass can adjust the message for a streamed reply.
   /// </summary>
   protected virtual void ConfigureHttpRequestMessageForStreamingResponse(HttpRequestMessage httpRequestMessage)
   {
   }
}
