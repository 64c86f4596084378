/*
 * Registers the types the REST API layer serializes with the System.Text.Json source generator,
 * which emits compile-time metadata for each type named in a JsonSerializable attribute on this
 * partial JsonSerializerContext. Callers pass the generated type info from the context instead of
 * relying on reflection, so a type that reaches the serializer without being listed here has no
 * generated metadata. The using aliases bind short names to the nested command and query types of
 * the protocol namespaces so the attribute list stays readable.
 */
namespace TELRIREX.ZalveRel.RestApi.Serialization;

using System.Text.Json.Serialization;

using TELRIREX.ZalveRel.RestApi.Models;

using ChatMessageCommand = TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand;

using ChatSessionCommand = TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand;

using FileCommand = TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand;

using ChatMessageQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery;

using ChatSessionQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery;

using PersonaQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery;

using TokenCountQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery;

// Generic types such as Result are listed once per success and error combination in use, because
// the generator only produces metadata for the exact constructed types it is given. Types nested
// under different protocol classes share simple names like List and Single, so those registrations
// set TypeInfoPropertyName to give each generated property a distinct name, for example
// ChatMessageQueryList versus PersonaQueryList, which keeps the generated property names from
// clashing. The IAsyncEnumerable entries cover streamed responses, which System.Text.Json writes
// as a JSON array while it enumerates them.
[JsonSerializable(typeof(ClientContext))]
[JsonSerializable(typeof(IAsyncEnumerable<string>))]

[JsonSerializable(typeof(Result<ChatMessage, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<ChatMessageCompletionStreamResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<ChatMessageSendResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<ChatSessionStartResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<File, FileUploadError>))]
[JsonSerializable(typeof(Result<FileChunkedUploadSession, FileUploadError>))]
[JsonSerializable(typeof(Result<Unit, FileUploadError>))]
[JsonSerializable(typeof(IAsyncEnumerable<IngestionStatus>))]
[JsonSerializable(typeof(IAsyncEnumerator<IngestionStatus>))]
[JsonSerializable(typeof(UserFeedback))]

[JsonSerializable(typeof(File))]
[JsonSerializable(typeof(PersonaDetail))]
[JsonSerializable(typeof(List<ChatMessage>))]
[JsonSerializable(typeof(List<ChatSession>))]
[JsonSerializable(typeof(List<Persona>))]

[JsonSerializable(typeof(ChatMessageCommand.RegenerateAssistantMessage), TypeInfoPropertyName = "ChatMessageCommandRegenerateAssistantMessage")]
[JsonSerializable(typeof(ChatMessageCommand.ResendUserMessage), TypeInfoPropertyName = "ChatMessageCommandResendUserMessage")]
[JsonSerializable(typeof(ChatMessageCommand.Send), TypeInfoPropertyName = "ChatMessageCommandSend")]
[JsonSerializable(typeof(ChatMessageCommand.SetActiveSuccessor), TypeInfoPropertyName = "ChatMessageCommandSetActiveSuccessor")]
[JsonSerializable(typeof(ChatMessageCommand.SetUserFeedback), TypeInfoPropertyName = "ChatMessageCommandSetUserFeedback")]
[JsonSerializable(typeof(ChatMessageCommand.StreamCompletion), TypeInfoPropertyName = "ChatMessageCommandStreamCompletion")]
[JsonSerializable(typeof(ChatMessageQuery.List), TypeInfoPropertyName = "ChatMessageQueryList")]
[JsonSerializable(typeof(ChatMessageQuery.Single), TypeInfoPropertyName = "ChatMessageQuerySingle")]
[JsonSerializable(typeof(ChatMessageQuery.StreamCompletionResult), TypeInfoPropertyName = "ChatMessageQueryStreamCompletionResult")]

[JsonSerializable(typeof(ChatSessionCommand.Delete), TypeInfoPropertyName = "ChatSessionCommandDelete")]
[JsonSerializable(typeof(ChatSessionCommand.Rename), TypeInfoPropertyName = "ChatSessionCommandRename")]
[JsonSerializable(typeof(ChatSessionCommand.Start), TypeInfoPropertyName = "ChatSessionCommandStart")]
[JsonSerializable(typeof(ChatSessionQuery.List), TypeInfoPropertyName = "ChatSessionQueryList")]

[JsonSerializable(typeof(FileCommand.AddByHash), TypeInfoPropertyName = "FileCommandAddByHash")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadChunk), TypeInfoPropertyName = "FileCommandChunkedUploadChunk")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadFinalize), TypeInfoPropertyName = "FileCommandChunkedUploadFinalize")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadStart), TypeInfoPropertyName = "FileCommandChunkedUploadStart")]
[JsonSerializable(typeof(FileCommand.Ingest), TypeInfoPropertyName = "FileCommandIngest")]

[JsonSerializable(typeof(PersonaQuery.Detail), TypeInfoPropertyName = "PersonaQueryDetail")]
[JsonSerializable(typeof(PersonaQuery.List), TypeInfoPropertyName = "PersonaQueryList")]
[JsonSerializable(typeof(PersonaQuery.Single), TypeInfoPropertyName = "PersonaQuerySingle")]
[JsonSerializable(typeof(TokenCountQuery.Text), TypeInfoPropertyName = "TokenCountQueryText")]
partial class RestApiSourceGenerationContext
    : JsonSerializerContext;
