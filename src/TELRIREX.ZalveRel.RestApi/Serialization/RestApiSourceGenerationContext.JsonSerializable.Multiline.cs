/*
 * Declares which request, result and model types the System.Text.Json source generator emits
 * serialization metadata for, by putting JsonSerializable attributes on a partial
 * JsonSerializerContext. The generator fills in the rest of the partial class with a JsonTypeInfo
 * property for each listed type, so callers pass this context instead of relying on reflection.
 * Types reached through listed types, such as property types and generic arguments, get metadata
 * as well. The File alias makes every typeof(File) below mean the models type rather than
 * System.IO.File.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using TELRIREX.ZalveRel.RestApi.Models;
using TELRIREX.ZalveRel.RestApi.Protocols.Commands;
using TELRIREX.ZalveRel.RestApi.Protocols.Queries;
using File = TELRIREX.ZalveRel.RestApi.Models.File;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

// Nested types such as ChatMessageQuery.List and PersonaQuery.List share a simple name, so each
// gets its own TypeInfoPropertyName; without one their generated property names would clash. A
// type must be listed here, directly or through a listed type, before this context can serialize
// it, and asking for an unlisted root type fails at run time rather than at compile time. The
// IAsyncEnumerable entries let streamed results, such as ingestion statuses or string pieces, be
// written as JSON arrays item by item as they arrive.
[JsonSerializable(
    typeof(ClientContext)
)]
[JsonSerializable(
    typeof(ChatMessageQuery.Single),
    TypeInfoPropertyName = "ChatMessageQuerySingle"
)]
[JsonSerializable(
    typeof(ChatMessageQuery.List),
    TypeInfoPropertyName = "ChatMessageQueryList"
)]
[JsonSerializable(
    typeof(ChatMessageQuery.StreamCompletionResult),
    TypeInfoPropertyName = "ChatMessageQueryStreamCompletionResult"
)]
[JsonSerializable(
    typeof(ChatMessageCommand.Send),
    TypeInfoPropertyName = "ChatMessageCommandSend"
)]
[JsonSerializable(
    typeof(ChatMessageCommand.ResendUserMessage),
    TypeInfoPropertyName = "ChatMessageCommandResendUserMessage"
)]
[JsonSerializable(
    typeof(ChatMessageCommand.RegenerateAssistantMessage),
    TypeInfoPropertyName = "ChatMessageCommandRegenerateAssistantMessage"
)]
[JsonSerializable(
    typeof(ChatMessageCommand.SetActiveSuccessor),
    TypeInfoPropertyName = "ChatMessageCommandSetActiveSuccessor"
)]
[JsonSerializable(
    typeof(ChatMessageCommand.SetUserFeedback),
    TypeInfoPropertyName = "ChatMessageCommandSetUserFeedback"
)]
[JsonSerializable(
    typeof(UserFeedback)
)]
[JsonSerializable(
    typeof(ChatMessageCommand.StreamCompletion),
    TypeInfoPropertyName = "ChatMessageCommandStreamCompletion"
)]
[JsonSerializable(
    typeof(Result<ChatMessage, ChatErrorInfo>)
)]
[JsonSerializable(
    typeof(Result<ChatMessageCompletionStreamResult, ChatErrorInfo>)
)]
[JsonSerializable(
    typeof(Result<ChatMessageSendResult, ChatErrorInfo>)
)]
[JsonSerializable(
    typeof(IAsyncEnumerable<IngestionStatus>)
)]
[JsonSerializable(
    typeof(IAsyncEnumerator<IngestionStatus>)
)]
[JsonSerializable(
    typeof(IAsyncEnumerable<string>)
)]
[JsonSerializable(
    typeof(List<ChatMessage>)
)]
[JsonSerializable(
    typeof(PersonaQuery.Detail),
    TypeInfoPropertyName = "PersonaQueryDetail"
)]
[JsonSerializable(
    typeof(PersonaDetail)
)]
[JsonSerializable(
    typeof(PersonaQuery.List),
    TypeInfoPropertyName = "PersonaQueryList"
)]
[JsonSerializable(
    typeof(List<Persona>)
)]
[JsonSerializable(
    typeof(PersonaQuery.Single),
    TypeInfoPropertyName = "PersonaQuerySingle"
)]
[JsonSerializable(
    typeof(List<ChatSession>)
)]
[JsonSerializable(
    typeof(ChatSessionQuery.List),
    TypeInfoPropertyName = "ChatSessionQueryList"
)]
[JsonSerializable(
    typeof(TokenCountQuery.Text),
    TypeInfoPropertyName = "TokenCountQueryText"
)]
[JsonSerializable(
    typeof(ChatSessionCommand.Delete),
    TypeInfoPropertyName = "ChatSessionCommandDelete"
)]
[JsonSerializable(
    typeof(ChatSessionCommand.Rename),
    TypeInfoPropertyName = "ChatSessionCommandRename"
)]
[JsonSerializable(
    typeof(ChatSessionCommand.Start),
    TypeInfoPropertyName = "ChatSessionCommandStart"
)]
[JsonSerializable(
    typeof(Result<ChatSessionStartResult, ChatErrorInfo>)
)]
[JsonSerializable(
    typeof(File)
)]
[JsonSerializable(
    typeof(FileCommand.AddByHash),
    TypeInfoPropertyName = "FileCommandAddByHash"
)]
[JsonSerializable(
    typeof(FileCommand.ChunkedUploadStart),
    TypeInfoPropertyName = "FileCommandChunkedUploadStart"
)]
[JsonSerializable(
    typeof(FileCommand.ChunkedUploadChunk),
    TypeInfoPropertyName = "FileCommandChunkedUploadChunk"
)]
[JsonSerializable(
    typeof(Result<Unit, FileUploadError>)
)]
[JsonSerializable(
    typeof(FileCommand.ChunkedUploadFinalize),
    TypeInfoPropertyName = "FileCommandChunkedUploadFinalize"
)]
[JsonSerializable(
    typeof(Result<FileChunkedUploadSession, FileUploadError>)
)]
[JsonSerializable(
    typeof(Result<File, FileUploadError>)
)]
[JsonSerializable(
    typeof(FileCommand.Ingest),
    TypeInfoPropertyName = "FileCommandIngest"
)]
internal partial class RestApiSourceGenerationContext
:
    JsonSerializerContext;
