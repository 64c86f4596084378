using TELRIREX.ZalveRel.RestApi.Models;
using File = TELRIREX.ZalveRel.RestApi.Models.File;

namespace TELRIREX.ZalveRel.RestApi;

/// <summary>Describes the interface used to access the ZalveRel REST API.</summary>
/// <remarks>
/// For details of the API implementations, reference the OpenAPI specification at http(s)://0.0.0.0/openapi/ or
/// use the Swagger UI at http(s)://0.0.0.0/swagger.
/// </remarks>
public interface IRestApiClient
{
    /// <summary>Invokes the 'ClientContext' query command. </summary>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<IClientContext> GetClientContext(CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatSession.List' query command. </summary>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<List<ChatSession>> GetChatSessionList(CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatMessage.List' query command. </summary>
    /// <param name="chatSessionId">Service parameter 'ChatSessionId'. Uniquely identifies the associated chat session.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<List<ChatMessage>> GetChatSessionMessageList(Guid chatSessionId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatSession.Start' command. </summary>
    /// <param name="personaId">Service argument 'PersonaId'. The persona id to build the session on.</param>
    /// <param name="content">Service argument 'Content'. The chat message content.</param>
    /// <param name="fileIds">Service argument 'FileIds'. The Ids of any included files.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Result<ChatSessionStartResult, ChatErrorInfo>?> StartChatSession(Guid personaId, string content, IReadOnlyList<Guid> fileIds, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatMessage.Send' command. </summary>
    /// <param name="chatSessionId">Service argument 'ChatSessionId'. Uniquely identifies the associated chat session.</param>
    /// <param name="content">Service argument 'Content'. The chat message content.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Result<ChatMessageSendResult, ChatErrorInfo>?> SendChatMessage(Guid chatSessionId, string content, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatMessage.RegenerateAssistantMessage' command. </summary>
    /// <param name="chatSessionId">Service argument 'ChatSessionId'. Uniquely identifies the associated chat session.</param>
    /// <param name="assistantMessageId">Service argument 'AssistantMessageId'. Uniquely identifies the associated assistant message.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Result<ChatMessage, ChatErrorInfo>?> RegenerateAssistantMessage(Guid chatSessionId, Guid assistantMessageId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatMessage.ResendUserMessage' command. </summary>
    /// <param name="chatSessionId">Service argument 'ChatSessionId'. Uniquely identifies the associated chat session.</param>
    /// <param name="userMessageId">Service argument 'UserMessageId'. Uniquely identifies the associated user message.</param>
    /// <param name="content">Service argument 'Content'. The chat message content</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Result<ChatMessageSendResult, ChatErrorInfo>?> ResendUserMessage(Guid chatSessionId, Guid userMessageId, string content, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatMessage.SetActiveSuccessor' command. </summary>
    /// <param name="chatSessionId">Service argument 'ChatSessionId'.</param>
    /// <param name="chatMessageId">Service argument 'ChatMessageId'. Uniquely identifies the associated chat session message.</param>
    /// <param name="chatMessageSuccessorId">Service argument 'ChatMessageSuccessorId'. Uniquely identifies the successor chat session message.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task SetChatMessageActiveSuccessor(Guid chatSessionId, Guid chatMessageId, Guid chatMessageSuccessorId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatMessage.SetUserFeedback' command. </summary>
    /// <param name="chatMessageId">Service argument 'ChatMessageId'. Uniquely identifies the associated user message.</param>
    /// <param name="userFeedback">Service argument 'UserFeedback'.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<UserFeedback> SetChatMessageUserFeedback(Guid chatMessageId, UserFeedback userFeedback, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatMessage.StreamCompletion' command. </summary>
    /// <param name="chatSessionId">Service argument 'ChatSessionId'.</param>
    /// <param name="responseMessageId">Response message Id to produce completion stream for.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    IAsyncEnumerable<string> GetChatMessageCompletionStream(Guid chatSessionId, Guid responseMessageId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatMessage.GetCompletionStreamResult' command. </summary>
    /// <param name="responseMessageId">Response message Id to query completion on.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Result<ChatMessageCompletionStreamResult, ChatErrorInfo>?> GetChatMessageCompletionStreamResult(Guid responseMessageId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatSession.Rename' command. </summary>
    /// <param name="chatSessionId">Service argument 'ChatSessionId'. Uniquely identifies the associated chat session.</param>
    /// <param name="name">Service argument 'Name'. The name to apply.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<string> RenameChatSession(Guid chatSessionId, string name, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'ChatSession.Delete' command. </summary>
    /// <param name="chatSessionId">Service argument 'ChatSessionId'. Uniquely identifies the associated chat session.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task DeleteChatSession(Guid chatSessionId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'File.AddByHash' command. </summary>
    /// <param name="fileName">Service argument 'FileName'. The name of the file.</param>
    /// <param name="sha256Hash">Service argument 'Sha256Hash'. The SHA-256 hash of the contents of the file.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<File> FileAddByHash(string fileName, ReadOnlyMemory<byte> sha256Hash, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'File.ChunkedUploadStart' command. </summary>
    /// <param name="fileName">Service argument 'FileName'. The name of the file.</param>
    /// <param name="size">Service argument 'Size'. The size, in bytes, of the file.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Result<FileChunkedUploadSession, FileUploadError>?> FileChunkedUploadStart(string fileName, long size, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'File.ChunkedUploadChunk' command. </summary>
    /// <param name="id">Service argument 'Id'.</param>
    /// <param name="offset">Service argument 'Offset'.</param>
    /// <param name="data">Service argument 'Data'.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Result<Unit, FileUploadError>?> FileChunkedUploadChunk(Guid id, long offset, ReadOnlyMemory<byte> data, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'File.ChunkedUploadFinalize' command. </summary>
    /// <param name="id">Service argument 'Id'.</param>
    /// <param name="sha256Hash">Service argument 'Sha256Hash'. The SHA-256 hash of the contents of the file.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Result<File, FileUploadError>?> FileChunkedUploadFinalize(Guid id, ReadOnlyMemory<byte> sha256Hash, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'File.Ingest' command. </summary>
    /// <param name="fileId">Service argument 'FileId'. The Id of the file to ingest.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    IAsyncEnumerable<IngestionStatus> FileIngest(Guid fileId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'Persona.List' query command. </summary>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<List<Persona>> GetPersonaList(CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'Persona.Single' query command. </summary>
    /// <param name="personaId">Service parameter 'PersonaId'. Identifies the persona to retrieve.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<Persona> GetPersona(Guid personaId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'Persona.Detail' query command. </summary>
    /// <param name="personaId">Service parameter 'PersonaId'. Identifies the persona to retrieve.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<PersonaDetail> GetPersonaDetail(Guid personaId, CancellationToken cancellationToken = default);
    /// <summary>Invokes the 'GetTokenCount' query command. </summary>
    /// <param name="content">Service parameter 'Content'. The content to compute the token count for.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    Task<int?> GetTokenCount(string content, CancellationToken cancellationToken = default);
}
