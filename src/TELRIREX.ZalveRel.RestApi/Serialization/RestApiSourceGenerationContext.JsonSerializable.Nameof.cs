using File = TELRIREX.ZalveRel.RestApi.Models.File;
using TELRIREX.ZalveRel.RestApi.Models;
using ChatMessageCommand = TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand;
using ChatSessionCommand = TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand;
using FileCommand = TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand;
using ChatMessageQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery;
using ChatSessionQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery;
using PersonaQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery;
using TokenCountQuery = TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

#pragma warning disable SYSLIB1223

#if NET8_0_OR_GREATER

[JsonSerializable(typeof(IAsyncEnumerable<IngestionStatus>))]
[JsonSerializable(typeof(IAsyncEnumerator<IngestionStatus>))]
[JsonSerializable(typeof(IAsyncEnumerable<string>))]
[JsonSerializable(typeof(ChatMessageCommand.RegenerateAssistantMessage), TypeInfoPropertyName = $"ChatMessageCommand{nameof(ChatMessageCommand.RegenerateAssistantMessage)}")]
[JsonSerializable(typeof(ChatMessageCommand.ResendUserMessage), TypeInfoPropertyName = $"ChatMessageCommand{nameof(ChatMessageCommand.ResendUserMessage)}")]
[JsonSerializable(typeof(ChatMessageCommand.Send), TypeInfoPropertyName = $"ChatMessageCommand{nameof(ChatMessageCommand.Send)}")]
[JsonSerializable(typeof(ChatMessageCommand.SetActiveSuccessor), TypeInfoPropertyName = $"ChatMessageCommand{nameof(ChatMessageCommand.SetActiveSuccessor)}")]
[JsonSerializable(typeof(ChatMessageCommand.SetUserFeedback), TypeInfoPropertyName = $"ChatMessageCommand{nameof(ChatMessageCommand.SetUserFeedback)}")]
[JsonSerializable(typeof(ChatMessageCommand.StreamCompletion), TypeInfoPropertyName = $"ChatMessageCommand{nameof(ChatMessageCommand.StreamCompletion)}")]
[JsonSerializable(typeof(ChatSessionCommand.Delete), TypeInfoPropertyName = $"ChatSessionCommand{nameof(ChatSessionCommand.Delete)}")]
[JsonSerializable(typeof(ChatSessionCommand.Rename), TypeInfoPropertyName = $"ChatSessionCommand{nameof(ChatSessionCommand.Rename)}")]
[JsonSerializable(typeof(ChatSessionCommand.Start), TypeInfoPropertyName = $"ChatSessionCommand{nameof(ChatSessionCommand.Start)}")]
[JsonSerializable(typeof(FileCommand.AddByHash), TypeInfoPropertyName = $"FileCommand{nameof(FileCommand.AddByHash)}")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadChunk), TypeInfoPropertyName = $"FileCommand{nameof(FileCommand.ChunkedUploadChunk)}")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadFinalize), TypeInfoPropertyName = $"FileCommand{nameof(FileCommand.ChunkedUploadFinalize)}")]
[JsonSerializable(typeof(FileCommand.ChunkedUploadStart), TypeInfoPropertyName = $"FileCommand{nameof(FileCommand.ChunkedUploadStart)}")]
[JsonSerializable(typeof(FileCommand.Ingest), TypeInfoPropertyName = $"FileCommand{nameof(FileCommand.Ingest)}")]
[JsonSerializable(typeof(ChatMessageQuery.List), TypeInfoPropertyName = $"ChatMessageQuery{nameof(ChatMessageQuery.List)}")]
[JsonSerializable(typeof(ChatMessageQuery.Single), TypeInfoPropertyName = $"ChatMessageQuery{nameof(ChatMessageQuery.Single)}")]
[JsonSerializable(typeof(ChatMessageQuery.StreamCompletionResult), TypeInfoPropertyName = $"ChatMessageQuery{nameof(ChatMessageQuery.StreamCompletionResult)}")]
[JsonSerializable(typeof(ChatSessionQuery.List), TypeInfoPropertyName = $"ChatSessionQuery{nameof(ChatSessionQuery.List)}")]
[JsonSerializable(typeof(PersonaQuery.Detail), TypeInfoPropertyName = $"PersonaQuery{nameof(PersonaQuery.Detail)}")]
[JsonSerializable(typeof(PersonaQuery.List), TypeInfoPropertyName = $"PersonaQuery{nameof(PersonaQuery.List)}")]
[JsonSerializable(typeof(PersonaQuery.Single), TypeInfoPropertyName = $"PersonaQuery{nameof(PersonaQuery.Single)}")]
[JsonSerializable(typeof(TokenCountQuery.Text), TypeInfoPropertyName = $"TokenCountQuery{nameof(TokenCountQuery.Text)}")]
[JsonSerializable(typeof(ClientContext))]
[JsonSerializable(typeof(Result<ChatMessage, ChatErrorInfo>))]
[JsonSerializable(typeof(List<ChatMessage>))]
[JsonSerializable(typeof(List<ChatSession>))]
[JsonSerializable(typeof(Result<ChatMessageCompletionStreamResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<ChatMessageSendResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<File, FileUploadError>))]
[JsonSerializable(typeof(Result<FileChunkedUploadSession, FileUploadError>))]
[JsonSerializable(typeof(Result<ChatSessionStartResult, ChatErrorInfo>))]
[JsonSerializable(typeof(Result<Unit, FileUploadError>))]
[JsonSerializable(typeof(List<Persona>))]
[JsonSerializable(typeof(PersonaDetail))]
[JsonSerializable(typeof(File))]
[JsonSerializable(typeof(UserFeedback))]
internal partial class RestApiSourceGenerationContext : JsonSerializerContext;

#endif // NET8_0_OR_GREATER
