/*
 * Registers the chat, file, persona and token-count command and query types of the REST API, with
 * their results and streamed values, with a System.Text.Json source-generated context. Their
 * serialization metadata is then produced at build time instead of being found by reflection at
 * run time. Each JsonSerializable attribute on the class adds one type. Closed generics must each
 * be listed separately, such as every Result<T, E> pairing and each IAsyncEnumerable element type,
 * because metadata for one closed form does not cover another. The using static directives bring
 * nested command and query types into scope, so attributes can name Send or Rename directly.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using TELRIREX.ZalveRel.RestApi.Models;
using TELRIREX.ZalveRel.RestApi.Protocols.Commands;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand;
using TELRIREX.ZalveRel.RestApi.Protocols.Queries;
using static TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery;
using static TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery;
using static TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery;
using static TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

// TypeInfoPropertyName gives each nested command or query type a prefixed property name on the
// context. Several nested types share a simple name: List appears in ChatMessageQuery,
// ChatSessionQuery and PersonaQuery, and Single in two of them. Without prefixes, their generated
// property names would collide. These shared names are also ambiguous once all the using static
// directives apply, and List additionally clashes with System.Collections.Generic.List, so they
// are written with global:: qualification. Models.File is qualified the same way. The class body
// stays empty because the source generator supplies the members.
[JsonSerializable(typeof(ClientContext))]
//Serialization.ChatMessageCommand.Command

//Serialization.ChatMessageCommand.CommandData
[JsonSerializable(typeof(RegenerateAssistantMessage), TypeInfoPropertyName = "ChatMessageCommandRegenerateAssistantMessage")]
[JsonSerializable(typeof(Result<ChatMessage, ChatErrorInfo>))]
[JsonSerializable(typeof(ResendUserMessage), TypeInfoPropertyName = "ChatMessageCommandResendUserMessage")]
[JsonSerializable(typeof(Send), TypeInfoPropertyName = "ChatMessageCommandSend")]
[JsonSerializable(typeof(Result<ChatMessageSendResult, ChatErrorInfo>))]
[JsonSerializable(typeof(SetActiveSuccessor), TypeInfoPropertyName = "ChatMessageCommandSetActiveSuccessor")]
[JsonSerializable(typeof(SetUserFeedback), TypeInfoPropertyName = "ChatMessageCommandSetUserFeedback")]
[JsonSerializable(typeof(UserFeedback))]
[JsonSerializable(typeof(StreamCompletion), TypeInfoPropertyName = "ChatMessageCommandStreamCompletion")]
[JsonSerializable(typeof(IAsyncEnumerable<string>))]
//End Serialization.ChatMessageCommand.CommandData

//Serialization.ChatSessionCommand.CommandData
[JsonSerializable(typeof(Delete), TypeInfoPropertyName = "ChatSessionCommandDelete")]
[JsonSerializable(typeof(Rename), TypeInfoPropertyName = "ChatSessionCommandRename")]
[JsonSerializable(typeof(Start), TypeInfoPropertyName = "ChatSessionCommandStart")]
[JsonSerializable(typeof(Result<ChatSessionStartResult, ChatErrorInfo>))]
//End Serialization.ChatSessionCommand.CommandData

//Serialization.FileCommand.CommandData
[JsonSerializable(typeof(AddByHash), TypeInfoPropertyName = "FileCommandAddByHash")]
[JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.File))]
[JsonSerializable(typeof(ChunkedUploadChunk), TypeInfoPropertyName = "FileCommandChunkedUploadChunk")]
[JsonSerializable(typeof(Result<Unit, FileUploadError>))]
[JsonSerializable(typeof(ChunkedUploadFinalize), TypeInfoPropertyName = "FileCommandChunkedUploadFinalize")]
[JsonSerializable(typeof(Result<global::TELRIREX.ZalveRel.RestApi.Models.File, FileUploadError>))]
[JsonSerializable(typeof(ChunkedUploadStart), TypeInfoPropertyName = "FileCommandChunkedUploadStart")]
[JsonSerializable(typeof(Result<FileChunkedUploadSession, FileUploadError>))]
[JsonSerializable(typeof(Ingest), TypeInfoPropertyName = "FileCommandIngest")]
[JsonSerializable(typeof(IAsyncEnumerable<IngestionStatus>))]
[JsonSerializable(typeof(IAsyncEnumerator<IngestionStatus>))]
//End Serialization.FileCommand.CommandData

//End Serialization.ChatMessageCommand.Command

//Serialization.ChatMessageQuery.Query

[JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List), TypeInfoPropertyName = "ChatMessageQueryList")]
[JsonSerializable(typeof(List<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>))]
[JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single), TypeInfoPropertyName = "ChatMessageQuerySingle")]

//Serialization.ChatMessageQuery.ResultData
[JsonSerializable(typeof(StreamCompletionResult), TypeInfoPropertyName = "ChatMessageQueryStreamCompletionResult")]
[JsonSerializable(typeof(Result<ChatMessageCompletionStreamResult, ChatErrorInfo>))]
//End Serialization.ChatMessageQuery.ResultData

//End Serialization.ChatMessageQuery.Query

//Serialization.ChatSessionQuery.Query

[JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery.List), TypeInfoPropertyName = "ChatSessionQueryList")]
[JsonSerializable(typeof(List<global::TELRIREX.ZalveRel.RestApi.Models.ChatSession>))]
//End Serialization.ChatSessionQuery.Query

//Serialization.PersonaQuery.Query

//Serialization.PersonaQuery.QueryData
[JsonSerializable(typeof(Detail), TypeInfoPropertyName = "PersonaQueryDetail")]
[JsonSerializable(typeof(PersonaDetail))]
[JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.List), TypeInfoPropertyName = "PersonaQueryList")]
[JsonSerializable(typeof(List<global::TELRIREX.ZalveRel.RestApi.Models.Persona>))]
[JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.Single), TypeInfoPropertyName = "PersonaQuerySingle")]
//End Serialization.PersonaQuery.QueryData

//End Serialization.PersonaQuery.Query

//Serialization.TokenCountQuery.Query

//Serialization.TokenCountQuery.QueryData
[JsonSerializable(typeof(Text), TypeInfoPropertyName = "TokenCountQueryText")]
//End Serialization.TokenCountQuery.QueryData

//End Serialization.TokenCountQuery.Query
internal partial class RestApiSourceGenerationContext : JsonSerializerContext;
