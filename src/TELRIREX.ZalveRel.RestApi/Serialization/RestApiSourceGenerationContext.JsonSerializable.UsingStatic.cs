using System.Collections.Generic;
using System.Text.Json.Serialization;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand;
using ChatMessageQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery;
using ChatSessionQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery;
using PersonaQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery;
using TokenCountQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

/// <summary>
/// Serialization context for the REST API uses Code Generated versions for AOT compatibility.
/// </summary>
[JsonSerializable(typeof(Models.ClientContext))]
// Chat Message Command
[JsonSerializable(typeof(RegenerateAssistantMessage), TypeInfoPropertyName = "ChatMessageCommandRegenerateAssistantMessage")]
[JsonSerializable(typeof(Result<Models.ChatMessage, ChatErrorInfo>))]
[JsonSerializable(typeof(ResendUserMessage), TypeInfoPropertyName = "ChatMessageCommandResendUserMessage")]
[JsonSerializable(typeof(Send), TypeInfoPropertyName = "ChatMessageCommandSend")]
[JsonSerializable(typeof(Result<Models.ChatMessageSendResult, ChatErrorInfo>))]
[JsonSerializable(typeof(SetActiveSuccessor), TypeInfoPropertyName = "ChatMessageCommandSetActiveSuccessor")]
[JsonSerializable(typeof(SetUserFeedback), TypeInfoPropertyName = "ChatMessageCommandSetUserFeedback")]
[JsonSerializable(typeof(Models.UserFeedback))]
[JsonSerializable(typeof(StreamCompletion), TypeInfoPropertyName = "ChatMessageCommandStreamCompletion")]
[JsonSerializable(typeof(IAsyncEnumerable<string>))]
// Chat Session Command
[JsonSerializable(typeof(Delete), TypeInfoPropertyName = "ChatSessionCommandDelete")]
[JsonSerializable(typeof(Rename), TypeInfoPropertyName = "ChatSessionCommandRename")]
[JsonSerializable(typeof(Start), TypeInfoPropertyName = "ChatSessionCommandStart")]
[JsonSerializable(typeof(Result<Models.ChatSessionStartResult, ChatErrorInfo>))]
// File Command
[JsonSerializable(typeof(AddByHash), TypeInfoPropertyName = "FileCommandAddByHash")]
[JsonSerializable(typeof(Models.File))]
[JsonSerializable(typeof(ChunkedUploadChunk), TypeInfoPropertyName = "FileCommandChunkedUploadChunk")]
[JsonSerializable(typeof(Result<Unit, FileUploadError>))]
[JsonSerializable(typeof(ChunkedUploadFinalize), TypeInfoPropertyName = "FileCommandChunkedUploadFinalize")]
[JsonSerializable(typeof(Result<Models.File, FileUploadError>))]
[JsonSerializable(typeof(ChunkedUploadStart), TypeInfoPropertyName = "FileCommandChunkedUploadStart")]
[JsonSerializable(typeof(Result<FileChunkedUploadSession, FileUploadError>))]
[JsonSerializable(typeof(Ingest), TypeInfoPropertyName = "FileCommandIngest")]
[JsonSerializable(typeof(IAsyncEnumerable<IngestionStatus>))]
[JsonSerializable(typeof(IAsyncEnumerator<IngestionStatus>))]
// Chat Message Query
[JsonSerializable(typeof(ChatMessageQuery.List), TypeInfoPropertyName = "ChatMessageQueryList")]
[JsonSerializable(typeof(List<Models.ChatMessage>))]
[JsonSerializable(typeof(ChatMessageQuery.Single), TypeInfoPropertyName = "ChatMessageQuerySingle")]
[JsonSerializable(typeof(ChatMessageQuery.StreamCompletionResult), TypeInfoPropertyName = "ChatMessageQueryStreamCompletionResult")]
[JsonSerializable(typeof(Result<Models.ChatMessageCompletionStreamResult, ChatErrorInfo>))]
// Chat Session Query
[JsonSerializable(typeof(ChatSessionQuery.List), TypeInfoPropertyName = "ChatSessionQueryList")]
[JsonSerializable(typeof(List<Models.ChatSession>))]
// Persona Query
[JsonSerializable(typeof(PersonaQuery.Detail), TypeInfoPropertyName = "PersonaQueryDetail")]
[JsonSerializable(typeof(Models.PersonaDetail))]
[JsonSerializable(typeof(PersonaQuery.List), TypeInfoPropertyName = "PersonaQueryList")]
[JsonSerializable(typeof(List<Models.Persona>))]
[JsonSerializable(typeof(PersonaQuery.Single), TypeInfoPropertyName = "PersonaQuerySingle")]
// Token Count Query
[JsonSerializable(typeof(TokenCountQuery.Text), TypeInfoPropertyName = "TokenCountQueryText")]
internal partial class RestApiSourceGenerationContext : JsonSerializerContext;
