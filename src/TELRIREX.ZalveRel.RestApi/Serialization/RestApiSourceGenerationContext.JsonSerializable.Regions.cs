/*
 * Declares the System.Text.Json source-generation context for the REST API. Each JsonSerializable
 * attribute makes the generator emit serialization metadata for one type, exposed as a property on
 * the partial RestApiSourceGenerationContext. The attributes are grouped by protocol command or
 * query, with the request type followed by the Result, List or async stream types in the same
 * group. Nested request types reuse short names such as List, Single, Send and Delete across
 * protocols. TypeInfoPropertyName therefore gives each a prefixed property name like
 * ChatMessageQueryList, and without it same-named types would produce clashing generated
 * properties.
 */
using System.Text.Json.Serialization;
using TELRIREX.ZalveRel.RestApi.Models;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand;
using static TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand;
using static TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery;
using static TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery;
using static TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery;
using static TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

#region ClientContext

// Every attribute in the regions, starting here, applies to the class declared at the end of the
// file; the #region directives only group them for reading. The using static imports bring several
// nested List and Single types into scope, so those, and System.Collections.Generic.List, are
// written with full names to stay unambiguous. Models.File is also spelled out in full. Adding a
// protocol type means adding its attribute here, plus a distinct TypeInfoPropertyName if its short
// name is already used.
[JsonSerializable(typeof(ClientContext))]
#endregion

#region ChatMessageCommand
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
#endregion

#region ChatSessionCommand
[JsonSerializable(typeof(Delete), TypeInfoPropertyName = "ChatSessionCommandDelete")]
[JsonSerializable(typeof(Rename), TypeInfoPropertyName = "ChatSessionCommandRename")]
[JsonSerializable(typeof(Start), TypeInfoPropertyName = "ChatSessionCommandStart")]
[JsonSerializable(typeof(Result<ChatSessionStartResult, ChatErrorInfo>))]
#endregion

#region FileCommand
[JsonSerializable(typeof(AddByHash), TypeInfoPropertyName = "FileCommandAddByHash")]
[JsonSerializable(typeof(TELRIREX.ZalveRel.RestApi.Models.File))]
[JsonSerializable(typeof(ChunkedUploadChunk), TypeInfoPropertyName = "FileCommandChunkedUploadChunk")]
[JsonSerializable(typeof(Result<Unit, FileUploadError>))]
[JsonSerializable(typeof(ChunkedUploadFinalize), TypeInfoPropertyName = "FileCommandChunkedUploadFinalize")]
[JsonSerializable(typeof(Result<TELRIREX.ZalveRel.RestApi.Models.File, FileUploadError>))]
[JsonSerializable(typeof(ChunkedUploadStart), TypeInfoPropertyName = "FileCommandChunkedUploadStart")]
[JsonSerializable(typeof(Result<FileChunkedUploadSession, FileUploadError>))]
[JsonSerializable(typeof(Ingest), TypeInfoPropertyName = "FileCommandIngest")]
[JsonSerializable(typeof(IAsyncEnumerable<IngestionStatus>))]
[JsonSerializable(typeof(IAsyncEnumerator<IngestionStatus>))]
#endregion

#region ChatMessageQuery
[JsonSerializable(typeof(TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List), TypeInfoPropertyName = "ChatMessageQueryList")]
[JsonSerializable(typeof(System.Collections.Generic.List<ChatMessage>))]
[JsonSerializable(typeof(TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single), TypeInfoPropertyName = "ChatMessageQuerySingle")]
[JsonSerializable(typeof(StreamCompletionResult), TypeInfoPropertyName = "ChatMessageQueryStreamCompletionResult")]
[JsonSerializable(typeof(Result<ChatMessageCompletionStreamResult, ChatErrorInfo>))]
#endregion

#region ChatSessionQuery
[JsonSerializable(typeof(TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery.List), TypeInfoPropertyName = "ChatSessionQueryList")]
[JsonSerializable(typeof(System.Collections.Generic.List<ChatSession>))]
#endregion

#region PersonaQuery
[JsonSerializable(typeof(Detail), TypeInfoPropertyName = "PersonaQueryDetail")]
[JsonSerializable(typeof(PersonaDetail))]
[JsonSerializable(typeof(TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.List), TypeInfoPropertyName = "PersonaQueryList")]
[JsonSerializable(typeof(System.Collections.Generic.List<Persona>))]
[JsonSerializable(typeof(TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.Single), TypeInfoPropertyName = "PersonaQuerySingle")]
#endregion

#region TokenCountQuery
[JsonSerializable(typeof(Text), TypeInfoPropertyName = "TokenCountQueryText")]
#endregion
internal partial class RestApiSourceGenerationContext: JsonSerializerContext;
