/*
 * Registers the types whose JSON metadata the System.Text.Json source generator emits into
 * RestApiSourceGenerationContext, so these payloads serialize without runtime reflection. Each
 * JsonSerializable attribute adds one root type, and the generator also covers the types reachable
 * through its properties. Closed generic types such as each Result pairing, each List and each
 * async sequence are listed one by one, because the generator produces metadata only for the exact
 * constructed types it is given. The File alias makes every File mention here resolve to the
 * Models type.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using TELRIREX.ZalveRel.RestApi.Models;
using File = TELRIREX.ZalveRel.RestApi.Models.File;
using TELRIREX.ZalveRel.RestApi.Protocols.Commands;
using TELRIREX.ZalveRel.RestApi.Protocols.Queries;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

// The query and command types are nested types that reuse short names such as List, Single and
// Detail. By default the generator names each generated JsonTypeInfo property after the simple
// type name, so ChatMessageQuery.List, ChatSessionQuery.List and PersonaQuery.List would collide.
// Setting TypeInfoPropertyName to the outer and inner names joined avoids this. For example,
// PersonaQuery.Detail is exposed as PersonaQueryDetail.
[JsonSerializable(typeof(IAsyncEnumerable<string>))]
[JsonSerializable(typeof(IAsyncEnumerable<IngestionStatus>))]
[JsonSerializable(typeof(IAsyncEnumerator<IngestionStatus>))]
[JsonSerializable(typeof(Result<ChatMessage, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<ChatMessageSendResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<ChatMessageCompletionStreamResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<ChatSessionStartResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<File, FileUploadError>))]
[JsonSerializable(typeof(Result<FileChunkedUploadSession, FileUploadError>))]
[JsonSerializable(typeof(Result<Unit, FileUploadError>))]
[JsonSerializable(typeof(List<ChatMessage>))]
[JsonSerializable(typeof(List<ChatSession>))]
[JsonSerializable(typeof(List<Persona>))]
[JsonSerializable(typeof(ClientContext))]
[JsonSerializable(typeof(PersonaDetail))]
[JsonSerializable(typeof(UserFeedback))]
[JsonSerializable(typeof(File))]
// Query
[JsonSerializable(typeof(ChatMessageQuery.List), TypeInfoPropertyName = "ChatMessageQueryList")]
[JsonSerializable(typeof(ChatMessageQuery.Single), TypeInfoPropertyName = "ChatMessageQuerySingle")]
[JsonSerializable(typeof(ChatMessageQuery.StreamCompletionResult), TypeInfoPropertyName = "ChatMessageQueryStreamCompletionResult")]
[JsonSerializable(typeof(ChatSessionQuery.List), TypeInfoPropertyName = "ChatSessionQueryList")]
[JsonSerializable(typeof(PersonaQuery.Detail), TypeInfoPropertyName = "PersonaQueryDetail")]
[JsonSerializable(typeof(PersonaQuery.List), TypeInfoPropertyName = "PersonaQueryList")]
[JsonSerializable(typeof(PersonaQuery.Single), TypeInfoPropertyName = "PersonaQuerySingle")]
[JsonSerializable(typeof(TokenCountQuery.Text), TypeInfoPropertyName = "TokenCountQueryText")]
// Command
[JsonSerializable(typeof(ChatMessageCommand.RegenerateAssistantMessage), TypeInfoPropertyName = "ChatMessageCommandRegenerateAssistantMessage")]
[JsonSerializable(typeof(ChatMessageCommand.ResendUserMessage), TypeInfoPropertyName = "ChatMessageCommandResendUserMessage")]
[JsonSerializable(typeof(ChatMessageCommand.Send), TypeInfoPropertyName = "ChatMessageCommandSend")]
[JsonSerializable(typeof(ChatMessageCommand.SetActiveSuccessor), TypeInfoPropertyName = "ChatMessageCommandSetActiveSuccessor")]
[JsonSerializable(typeof(ChatMessageCommand.SetUserFeedback), TypeInfoPropertyName = "ChatMessageCommandSetUserFeedback")]
[JsonSerializable(typeof(ChatMessageCommand.StreamCompletion), TypeInfoPropertyName = "ChatMessageCommandStreamCompletion")]
[JsonSerializable(typeof(ChatSessionCommand.Delete), TypeInfoPropertyName = "ChatSessionCommandDelete")]
[JsonSerializable(typeof(ChatSessionCommand.Rename), TypeInfoPropertyName = "ChatSessionCommandRename")]
[JsonSerializable(typeof(ChatSessionCommand.Start), TypeInfoPropertyName = "ChatSessionCommandStart")]
[JsonSerializable(typeof(FileCommand.Ingest), TypeInfoPropertyName = "FileCommandIngest")]
[JsonSerializable(typeof(FileCommand.AddByHash), TypeInfoPropertyName = "FileCommandAddByHash")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadChunk), TypeInfoPropertyName = "FileCommandChunkedUploadChunk")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadFinalize), TypeInfoPropertyName = "FileCommandChunkedUploadFinalize")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadStart), TypeInfoPropertyName = "FileCommandChunkedUploadStart")]
internal partial class RestApiSourceGenerationContext : JsonSerializerContext;
