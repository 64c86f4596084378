/*
 * Maps a requested CLR type to its System.Text.Json metadata for the REST API's models, commands,
 * queries and result wrappers. The JsonSerializable attributes on this partial context name the
 * root types. The JsonTypeInfo<T> properties expose typed metadata to callers that already know
 * the type. When the serializer or a combined resolver asks this context for a type through
 * IJsonTypeInfoResolver, GetTypeInfo walks a fixed list of exact type comparisons and passes the
 * caller's options to the matching Create_ method. A type outside that list yields null.
 */
#nullable enable

#pragma warning disable CS8669 // Suppress "the annotation for nullable reference types should only be used in code within a '#nullable' annotations context"

using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientContext))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage), TypeInfoPropertyName = "ChatMessageCommandRegenerateAssistantMessage")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage), TypeInfoPropertyName = "ChatMessageCommandResendUserMessage")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send), TypeInfoPropertyName = "ChatMessageCommandSend")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor), TypeInfoPropertyName = "ChatMessageCommandSetActiveSuccessor")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetUserFeedback), TypeInfoPropertyName = "ChatMessageCommandSetUserFeedback")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.StreamCompletion), TypeInfoPropertyName = "ChatMessageCommandStreamCompletion")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IAsyncEnumerable<string>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete), TypeInfoPropertyName = "ChatSessionCommandDelete")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename), TypeInfoPropertyName = "ChatSessionCommandRename")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start), TypeInfoPropertyName = "ChatSessionCommandStart")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.AddByHash), TypeInfoPropertyName = "FileCommandAddByHash")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.File))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk), TypeInfoPropertyName = "FileCommandChunkedUploadChunk")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.Unit, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize), TypeInfoPropertyName = "FileCommandChunkedUploadFinalize")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.File, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart), TypeInfoPropertyName = "FileCommandChunkedUploadStart")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.FileChunkedUploadSession, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest), TypeInfoPropertyName = "FileCommandIngest")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List), TypeInfoPropertyName = "ChatMessageQueryList")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single), TypeInfoPropertyName = "ChatMessageQuerySingle")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult), TypeInfoPropertyName = "ChatMessageQueryStreamCompletionResult")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery.List), TypeInfoPropertyName = "ChatSessionQueryList")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.ChatSession>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.Detail), TypeInfoPropertyName = "PersonaQueryDetail")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.List), TypeInfoPropertyName = "PersonaQueryList")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.Persona>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.Single), TypeInfoPropertyName = "PersonaQuerySingle")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery.Text), TypeInfoPropertyName = "TokenCountQueryText")]
internal partial class RestApiSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    // Typed metadata for types a caller can name directly. For example,
    // JsonSerializer.Serialize(value, context.IngestionStatus) skips the Type-based lookup in
    // GetTypeInfo. The properties are get-only, so their values are fixed once the context is
    // constructed and callers cannot replace them.
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatAuthorRole> ChatAuthorRole { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorCode> ChatErrorCode { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo> ChatErrorInfo { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.FileChunkedUploadSession> FileChunkedUploadSession { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.FileSettings> FileSettings { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError> FileUploadError { get; }
    // IngestionState and IngestionStatus each have a property here and a branch in GetTypeInfo, so
    // a caller can reach their metadata either way.
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.IngestionState> IngestionState { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus> IngestionStatus { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Persona> Persona { get; }
    // Unit has a property of its own, but Result<Unit, FileUploadError> is a separate type that is
    // resolved only through GetTypeInfo.
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Unit> Unit { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.UsageSummary> UsageSummary { get; }
    public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback> UserFeedback { get; }
    // Inside this class the simple names DateTimeOffset, Guid and TimeSpan now refer to these
    // properties rather than the System types. That is why every type reference in the class is
    // written with global::. A bare typeof(Guid) here would name the property and fail to compile.
    public JsonTypeInfo<global::System.DateTimeOffset> DateTimeOffset { get; }
    public JsonTypeInfo<global::System.Guid> Guid { get; }
    public JsonTypeInfo<global::System.TimeSpan> TimeSpan { get; }

    // This is an explicit implementation, so the method is reachable only through an
    // IJsonTypeInfoResolver reference, such as the one the serializer holds, and not as a public
    // member of the context. It compares the requested type against each known type with ==, which
    // is exact: a subclass of ChatMessage, another Result pairing or an interface the type
    // implements does not match. The first hit returns what its Create_ method builds for the
    // given options. This method keeps no cache of its own and forwards the options it received on
    // every call.
    JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(global::System.Type type, JsonSerializerOptions options)
    {
        // Primitives share the chain with the API models. Order changes only how many of the 82
        // comparisons run before a match, never which branch wins, because no two tested types are
        // equal.
        if (type == typeof(bool))
        {
            return Create_Boolean(options);
        }
        // Only double is listed among floating-point types; float or decimal would reach the final
        // null.
        if (type == typeof(double))
        {
            return Create_Double(options);
        }
        // ChatAuthorRole and ChatErrorCode also have typed properties above, so callers holding
        // the context can skip this lookup for them.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatAuthorRole))
        {
            return Create_ChatAuthorRole(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorCode))
        {
            return Create_ChatErrorCode(options);
        }
        // ChatErrorInfo is also the error side of each chat Result pairing checked further down,
        // but those pairings are different types with their own branches.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo))
        {
            return Create_ChatErrorInfo(options);
        }
        // ChatMessage appears here alone and again inside Result<ChatMessage, ChatErrorInfo> and
        // List<ChatMessage>; each of the three reaches a different branch.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage))
        {
            return Create_ChatMessage(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult))
        {
            return Create_ChatMessageCompletionStreamResult(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult))
        {
            return Create_ChatMessageSendResult(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSession))
        {
            return Create_ChatSession(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult))
        {
            return Create_ChatSessionStartResult(options);
        }
        // ClientContext is the first attribute root but sits mid-chain here; the attribute order
        // and this comparison order do not depend on each other.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientContext))
        {
            return Create_ClientContext(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings))
        {
            return Create_ClientUserInterfaceSettings(options);
        }
        // EmbeddingCollectionInfo, EmbeddingContentRef and EmbeddingKey also appear as
        // IReadOnlyList element types lower down, and those list types are matched by separate
        // branches.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo))
        {
            return Create_EmbeddingCollectionInfo(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef))
        {
            return Create_EmbeddingContentRef(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey))
        {
            return Create_EmbeddingKey(options);
        }
        // File is the API model type, not System.IO.File; the global:: qualified name keeps the
        // two apart.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.File))
        {
            return Create_File(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.FileChunkedUploadSession))
        {
            return Create_FileChunkedUploadSession(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.FileSettings))
        {
            return Create_FileSettings(options);
        }
        // FileUploadError is the error side of the three file Result pairings below.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError))
        {
            return Create_FileUploadError(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.IngestionState))
        {
            return Create_IngestionState(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus))
        {
            return Create_IngestionStatus(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona))
        {
            return Create_Persona(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings))
        {
            return Create_PersonaBuilderSettings(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail))
        {
            return Create_PersonaDetail(options);
        }
        // Each Result<TValue, TError> is a distinct closed generic, so every pairing needs its own
        // comparison. For example, Result<ChatMessage, ChatErrorInfo> matches here, but
        // Result<ChatMessage, FileUploadError> is listed nowhere and falls through to null.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))
        {
            return Create_ResultChatMessageChatErrorInfo(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))
        {
            return Create_ResultChatMessageCompletionStreamResultChatErrorInfo(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))
        {
            return Create_ResultChatMessageSendResultChatErrorInfo(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))
        {
            return Create_ResultChatSessionStartResultChatErrorInfo(options);
        }
        // The three FileUploadError pairings differ only in the value slot: File,
        // FileChunkedUploadSession and Unit.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.File, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>))
        {
            return Create_ResultFileFileUploadError(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.FileChunkedUploadSession, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>))
        {
            return Create_ResultFileChunkedUploadSessionFileUploadError(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.Unit, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>))
        {
            return Create_ResultUnitFileUploadError(options);
        }
        // A request for Unit never returns the metadata of Result<Unit, FileUploadError>, and the
        // reverse also holds.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.Unit))
        {
            return Create_Unit(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.UsageSummary))
        {
            return Create_UsageSummary(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback))
        {
            return Create_UserFeedback(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.UserFeedbackTraits))
        {
            return Create_UserFeedbackTraits(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Models.UserInformation))
        {
            return Create_UserInformation(options);
        }
        // Nested command types are matched by their full nested name. The prefixed Create_ method
        // names match the TypeInfoPropertyName values in the attributes.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage))
        {
            return Create_ChatMessageCommandRegenerateAssistantMessage(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage))
        {
            return Create_ChatMessageCommandResendUserMessage(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send))
        {
            return Create_ChatMessageCommandSend(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor))
        {
            return Create_ChatMessageCommandSetActiveSuccessor(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetUserFeedback))
        {
            return Create_ChatMessageCommandSetUserFeedback(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.StreamCompletion))
        {
            return Create_ChatMessageCommandStreamCompletion(options);
        }
        // Delete, Rename and Start under ChatSessionCommand are told apart from same-named types
        // only by their enclosing class in this comparison.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete))
        {
            return Create_ChatSessionCommandDelete(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename))
        {
            return Create_ChatSessionCommandRename(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start))
        {
            return Create_ChatSessionCommandStart(options);
        }
        // The file commands include three chunked-upload request types, ChunkedUploadStart,
        // ChunkedUploadChunk and ChunkedUploadFinalize, alongside AddByHash and Ingest.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.AddByHash))
        {
            return Create_FileCommandAddByHash(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk))
        {
            return Create_FileCommandChunkedUploadChunk(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize))
        {
            return Create_FileCommandChunkedUploadFinalize(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart))
        {
            return Create_FileCommandChunkedUploadStart(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest))
        {
            return Create_FileCommandIngest(options);
        }
        // Query types follow. ChatMessageQuery.List, ChatSessionQuery.List and PersonaQuery.List
        // are three unrelated types here, so each Create_ name carries the outer class to stay
        // unique.
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List))
        {
            return Create_ChatMessageQueryList(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single))
        {
            return Create_ChatMessageQuerySingle(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult))
        {
            return Create_ChatMessageQueryStreamCompletionResult(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery.List))
        {
            return Create_ChatSessionQueryList(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.Detail))
        {
            return Create_PersonaQueryDetail(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.List))
        {
            return Create_PersonaQueryList(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.Single))
        {
            return Create_PersonaQuerySingle(options);
        }
        if (type == typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery.Text))
        {
            return Create_TokenCountQueryText(options);
        }
        // IAsyncEnumerable<T> and IAsyncEnumerator<T> are interfaces, so only a request for the
        // interface type itself matches. The runtime type of a concrete async iterator is not
        // equal to it and gets null from this method.
        if (type == typeof(global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>))
        {
            return Create_IAsyncEnumerableIngestionStatus(options);
        }
        if (type == typeof(global::System.Collections.Generic.IAsyncEnumerable<string>))
        {
            return Create_IAsyncEnumerableString(options);
        }
        if (type == typeof(global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>))
        {
            return Create_IAsyncEnumeratorIngestionStatus(options);
        }
        // The dictionary values are long?, so IReadOnlyDictionary<string, long> or a concrete
        // Dictionary<string, long?> would not match this branch.
        if (type == typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Nullable<long>>))
        {
            return Create_IReadOnlyDictionaryStringNullableInt64(options);
        }
        // IReadOnlyList<T> branches match only the interface type. List<T> and array requests need
        // their own branches, as List<ChatMessage> and string[] have below.
        if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>))
        {
            return Create_IReadOnlyListEmbeddingCollectionInfo(options);
        }
        if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>))
        {
            return Create_IReadOnlyListEmbeddingContentRef(options);
        }
        if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>))
        {
            return Create_IReadOnlyListEmbeddingKey(options);
        }
        if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.File>))
        {
            return Create_IReadOnlyListFile(options);
        }
        // IReadOnlyList<Guid> and IReadOnlyList<string> are the only lists of non-model elements;
        // an IReadOnlyList<int> request returns null.
        if (type == typeof(global::System.Collections.Generic.IReadOnlyList<global::System.Guid>))
        {
            return Create_IReadOnlyListGuid(options);
        }
        if (type == typeof(global::System.Collections.Generic.IReadOnlyList<string>))
        {
            return Create_IReadOnlyListString(options);
        }
        // The three List<T> types are concrete classes. A request for IReadOnlyList<ChatMessage>
        // would not land here, because that interface is not listed.
        if (type == typeof(global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>))
        {
            return Create_ListChatMessage(options);
        }
        if (type == typeof(global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.ChatSession>))
        {
            return Create_ListChatSession(options);
        }
        if (type == typeof(global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.Persona>))
        {
            return Create_ListPersona(options);
        }
        // System value types follow the collections. DateTimeOffset, Guid and TimeSpan also have
        // the typed properties at the end of the property list.
        if (type == typeof(global::System.DateTimeOffset))
        {
            return Create_DateTimeOffset(options);
        }
        if (type == typeof(global::System.Guid))
        {
            return Create_Guid(options);
        }
        // Guid? is a different Type from Guid, so the nullable and non-nullable forms each need a
        // branch. The same holds for int? and long? below.
        if (type == typeof(global::System.Nullable<global::System.Guid>))
        {
            return Create_NullableGuid(options);
        }
        // Only ReadOnlyMemory<byte> is listed; ReadOnlyMemory<char> or byte[] would return null.
        if (type == typeof(global::System.ReadOnlyMemory<byte>))
        {
            return Create_ReadOnlyMemoryByte(options);
        }
        if (type == typeof(global::System.TimeSpan))
        {
            return Create_TimeSpan(options);
        }
        if (type == typeof(int))
        {
            return Create_Int32(options);
        }
        if (type == typeof(global::System.Nullable<int>))
        {
            return Create_NullableInt32(options);
        }
        // long and long? are both listed; long? is also the value type of the dictionary branch
        // above.
        if (type == typeof(long))
        {
            return Create_Int64(options);
        }
        if (type == typeof(global::System.Nullable<long>))
        {
            return Create_NullableInt64(options);
        }
        // string and string[] have separate branches; char or char[] requests fall through to
        // null.
        if (type == typeof(string))
        {
            return Create_String(options);
        }
        if (type == typeof(string[]))
        {
            return Create_StringArray(options);
        }
        // Reached only when no comparison matched, for example for object, a type derived from a
        // listed model, or an open generic such as Result<,>. Returning null instead of throwing
        // tells the caller this resolver has no metadata for the type, so a combined resolver can
        // try the next one.
        return null;
    }
}
