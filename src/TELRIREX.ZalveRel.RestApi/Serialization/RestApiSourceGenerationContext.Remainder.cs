// The members of the checked-in System.Text.Json generator output that were not checked in.
#nullable enable

using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

internal partial class RestApiSourceGenerationContext
{
    /// <summary>
    /// With null, the base context creates Options on first access from GeneratedSerializerOptions.
    /// That is null here, so plain default options bound to this context are used.
    /// </summary>
    public RestApiSourceGenerationContext() : base(null)
    {
    }

    public RestApiSourceGenerationContext(JsonSerializerOptions options) : base(options)
    {
    }

    /// <summary>
    /// No generator-supplied defaults apply. The naming policy, converters and other settings come
    /// only from the options given to the constructor, or from defaults when none are given.
    /// </summary>
    protected override JsonSerializerOptions? GeneratedSerializerOptions => null;

    /// <summary>
    /// Delegates to this context's IJsonTypeInfoResolver implementation, passing Options so the
    /// metadata is built against the options the context is bound to. A null result leaves the type
    /// to the next resolver.
    /// </summary>
    public override JsonTypeInfo? GetTypeInfo(global::System.Type type)
        => ((IJsonTypeInfoResolver)this).GetTypeInfo(type, Options);

    /// <summary>
    /// Each accessor cache is per instance and stays null until first use. The ??= is not atomic,
    /// so concurrent first calls may each resolve through Options, and the last write is kept.
    /// </summary>
    private JsonTypeInfo<global::System.ReadOnlyMemory<byte>>? _ReadOnlyMemoryByte;
    private JsonTypeInfo<global::System.Nullable<long>>? _NullableInt64;
    private JsonTypeInfo<global::System.Nullable<global::System.Guid>>? _NullableGuid;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>? _ChatMessage;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage>? _ChatMessageCommandRegenerateAssistantMessage;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage>? _ChatMessageCommandResendUserMessage;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send>? _ChatMessageCommandSend;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor>? _ChatMessageCommandSetActiveSuccessor;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetUserFeedback>? _ChatMessageCommandSetUserFeedback;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.StreamCompletion>? _ChatMessageCommandStreamCompletion;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult>? _ChatMessageCompletionStreamResult;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List>? _ChatMessageQueryList;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single>? _ChatMessageQuerySingle;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult>? _ChatMessageQueryStreamCompletionResult;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult>? _ChatMessageSendResult;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatSession>? _ChatSession;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete>? _ChatSessionCommandDelete;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename>? _ChatSessionCommandRename;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start>? _ChatSessionCommandStart;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult>? _ChatSessionStartResult;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext>? _ClientContext;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings>? _ClientUserInterfaceSettings;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>? _EmbeddingCollectionInfo;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>? _EmbeddingContentRef;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>? _EmbeddingKey;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.File>? _File;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize>? _FileCommandChunkedUploadFinalize;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart>? _FileCommandChunkedUploadStart;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest>? _FileCommandIngest;
    private JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>? _IAsyncEnumerableIngestionStatus;
    private JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<string>>? _IAsyncEnumerableString;
    private JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>? _IAsyncEnumeratorIngestionStatus;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Nullable<long>>>? _IReadOnlyDictionaryStringNullableInt64;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>>? _IReadOnlyListEmbeddingCollectionInfo;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>>? _IReadOnlyListEmbeddingContentRef;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>>? _IReadOnlyListEmbeddingKey;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings>? _PersonaBuilderSettings;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail>? _PersonaDetail;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>? _ResultChatMessageChatErrorInfo;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>? _ResultChatSessionStartResultChatErrorInfo;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.File, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>>? _ResultFileFileUploadError;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.UserFeedbackTraits>? _UserFeedbackTraits;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.UserInformation>? _UserInformation;

    /// <summary>
    /// These accessors resolve through Options, not through this context's Create_ factories. That
    /// lets a later resolver in the chain answer for types whose factory returns null. If no
    /// resolver supplies metadata, Options.GetTypeInfo throws, and the first call also makes
    /// Options read-only. The cast holds because metadata for T is always a JsonTypeInfo&lt;T&gt;.
    /// </summary>
    public JsonTypeInfo<global::System.Nullable<global::System.Guid>> NullableGuid => _NullableGuid ??= (JsonTypeInfo<global::System.Nullable<global::System.Guid>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::System.Guid>));
    public JsonTypeInfo<global::System.Nullable<long>> NullableInt64 => _NullableInt64 ??= (JsonTypeInfo<global::System.Nullable<long>>)Options.GetTypeInfo(typeof(global::System.Nullable<long>));
    public JsonTypeInfo<global::System.ReadOnlyMemory<byte>> ReadOnlyMemoryByte => _ReadOnlyMemoryByte ??= (JsonTypeInfo<global::System.ReadOnlyMemory<byte>>)Options.GetTypeInfo(typeof(global::System.ReadOnlyMemory<byte>));

    /// <summary>
    /// Names are escaped once here so writers can reuse the encoded bytes instead of escaping on
    /// every write. They follow camel-case output, where leading capitals are lowered up to, but
    /// not including, the last capital before a non-capital: "SHA256Hash" gives "shA256Hash", not
    /// "sha256Hash".
    /// </summary>
    private static readonly JsonEncodedText PropName_AssistantMessageId = JsonEncodedText.Encode("assistantMessageId");
    private static readonly JsonEncodedText PropName_AuthorRole = JsonEncodedText.Encode("authorRole");
    private static readonly JsonEncodedText PropName_Breadcrumb = JsonEncodedText.Encode("breadcrumb");
    private static readonly JsonEncodedText PropName_ChatMessageId = JsonEncodedText.Encode("chatMessageId");
    private static readonly JsonEncodedText PropName_ChatMessageSuccessorId = JsonEncodedText.Encode("chatMessageSuccessorId");
    private static readonly JsonEncodedText PropName_ChatSession = JsonEncodedText.Encode("chatSession");
    private static readonly JsonEncodedText PropName_ChatSessionId = JsonEncodedText.Encode("chatSessionId");
    private static readonly JsonEncodedText PropName_Children = JsonEncodedText.Encode("children");
    private static readonly JsonEncodedText PropName_ClientUserInterfaceSettings = JsonEncodedText.Encode("clientUserInterfaceSettings");
    private static readonly JsonEncodedText PropName_Comment = JsonEncodedText.Encode("comment");
    private static readonly JsonEncodedText PropName_Content = JsonEncodedText.Encode("content");
    private static readonly JsonEncodedText PropName_Current = JsonEncodedText.Encode("current");
    private static readonly JsonEncodedText PropName_Data = JsonEncodedText.Encode("data");
    private static readonly JsonEncodedText PropName_Description = JsonEncodedText.Encode("description");
    private static readonly JsonEncodedText PropName_Disclaimer = JsonEncodedText.Encode("disclaimer");
    private static readonly JsonEncodedText PropName_DisclaimerAcknowledgementMaxAge = JsonEncodedText.Encode("disclaimerAcknowledgementMaxAge");
    private static readonly JsonEncodedText PropName_DisplayName = JsonEncodedText.Encode("displayName");
    private static readonly JsonEncodedText PropName_EmbeddingCollections = JsonEncodedText.Encode("embeddingCollections");
    private static readonly JsonEncodedText PropName_EmbeddingContentRefs = JsonEncodedText.Encode("embeddingContentRefs");
    private static readonly JsonEncodedText PropName_EmbeddingKey = JsonEncodedText.Encode("embeddingKey");
    private static readonly JsonEncodedText PropName_Error = JsonEncodedText.Encode("error");
    private static readonly JsonEncodedText PropName_ErrorCode = JsonEncodedText.Encode("errorCode");
    private static readonly JsonEncodedText PropName_FileId = JsonEncodedText.Encode("fileId");
    private static readonly JsonEncodedText PropName_FileName = JsonEncodedText.Encode("fileName");
    private static readonly JsonEncodedText PropName_FileSettings = JsonEncodedText.Encode("fileSettings");
    private static readonly JsonEncodedText PropName_Files = JsonEncodedText.Encode("files");
    private static readonly JsonEncodedText PropName_Id = JsonEncodedText.Encode("id");
    private static readonly JsonEncodedText PropName_IsRetryable = JsonEncodedText.Encode("isRetryable");
    private static readonly JsonEncodedText PropName_IsSuccess = JsonEncodedText.Encode("isSuccess");
    private static readonly JsonEncodedText PropName_Key = JsonEncodedText.Encode("key");
    private static readonly JsonEncodedText PropName_Message = JsonEncodedText.Encode("message");
    private static readonly JsonEncodedText PropName_Name = JsonEncodedText.Encode("name");
    private static readonly JsonEncodedText PropName_Offset = JsonEncodedText.Encode("offset");
    private static readonly JsonEncodedText PropName_Permalink = JsonEncodedText.Encode("permalink");
    private static readonly JsonEncodedText PropName_PersonaBuilderSettings = JsonEncodedText.Encode("personaBuilderSettings");
    private static readonly JsonEncodedText PropName_PersonaId = JsonEncodedText.Encode("personaId");
    private static readonly JsonEncodedText PropName_PersonaName = JsonEncodedText.Encode("personaName");
    private static readonly JsonEncodedText PropName_PredecessorId = JsonEncodedText.Encode("predecessorId");
    private static readonly JsonEncodedText PropName_ResponseMessage = JsonEncodedText.Encode("responseMessage");
    private static readonly JsonEncodedText PropName_ResponseMessageId = JsonEncodedText.Encode("responseMessageId");
    private static readonly JsonEncodedText PropName_ResponseReferences = JsonEncodedText.Encode("responseReferences");
    private static readonly JsonEncodedText PropName_RoleNames = JsonEncodedText.Encode("roleNames");
    private static readonly JsonEncodedText PropName_SHA256Hash = JsonEncodedText.Encode("shA256Hash");
    private static readonly JsonEncodedText PropName_Size = JsonEncodedText.Encode("size");
    private static readonly JsonEncodedText PropName_SuccessorId = JsonEncodedText.Encode("successorId");
    private static readonly JsonEncodedText PropName_SystemMessage = JsonEncodedText.Encode("systemMessage");
    private static readonly JsonEncodedText PropName_Timestamp = JsonEncodedText.Encode("timestamp");
    private static readonly JsonEncodedText PropName_Traits = JsonEncodedText.Encode("traits");
    private static readonly JsonEncodedText PropName_UsageSummary = JsonEncodedText.Encode("usageSummary");
    private static readonly JsonEncodedText PropName_UserFeedback = JsonEncodedText.Encode("userFeedback");
    private static readonly JsonEncodedText PropName_UserId = JsonEncodedText.Encode("userId");
    private static readonly JsonEncodedText PropName_UserInformation = JsonEncodedText.Encode("userInformation");
    private static readonly JsonEncodedText PropName_UserMessage = JsonEncodedText.Encode("userMessage");
    private static readonly JsonEncodedText PropName_UserMessageId = JsonEncodedText.Encode("userMessageId");
    private static readonly JsonEncodedText PropName_Value = JsonEncodedText.Encode("value");
    private static readonly JsonEncodedText PropName_WhenCreated = JsonEncodedText.Encode("whenCreated");
    private static readonly JsonEncodedText PropName_WhenLastActivity = JsonEncodedText.Encode("whenLastActivity");

    // Types without checked-in metadata are resolved by RestApiFallbackJsonTypeInfoResolver, next in the chain.
    private JsonTypeInfo<bool>? Create_Boolean(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatAuthorRole>? Create_ChatAuthorRole(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorCode>? Create_ChatErrorCode(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery.List>? Create_ChatSessionQueryList(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.DateTimeOffset>? Create_DateTimeOffset(JsonSerializerOptions options) => null;
    private JsonTypeInfo<double>? Create_Double(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.File>? Create_File(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.FileChunkedUploadSession>? Create_FileChunkedUploadSession(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.AddByHash>? Create_FileCommandAddByHash(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk>? Create_FileCommandChunkedUploadChunk(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.FileSettings>? Create_FileSettings(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>? Create_FileUploadError(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Guid>? Create_Guid(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>>? Create_IReadOnlyListEmbeddingKey(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.File>>? Create_IReadOnlyListFile(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::System.Guid>>? Create_IReadOnlyListGuid(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<string>>? Create_IReadOnlyListString(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.IngestionState>? Create_IngestionState(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>? Create_IngestionStatus(JsonSerializerOptions options) => null;
    private JsonTypeInfo<int>? Create_Int32(JsonSerializerOptions options) => null;
    private JsonTypeInfo<long>? Create_Int64(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>>? Create_ListChatMessage(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.ChatSession>>? Create_ListChatSession(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Collections.Generic.List<global::TELRIREX.ZalveRel.RestApi.Models.Persona>>? Create_ListPersona(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Nullable<global::System.Guid>>? Create_NullableGuid(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Nullable<int>>? Create_NullableInt32(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.Nullable<long>>? Create_NullableInt64(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Persona>? Create_Persona(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.Detail>? Create_PersonaQueryDetail(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.List>? Create_PersonaQueryList(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery.Single>? Create_PersonaQuerySingle(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.ReadOnlyMemory<byte>>? Create_ReadOnlyMemoryByte(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>? Create_ResultChatMessageCompletionStreamResultChatErrorInfo(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>? Create_ResultChatMessageSendResultChatErrorInfo(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.FileChunkedUploadSession, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>>? Create_ResultFileChunkedUploadSessionFileUploadError(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.File, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>>? Create_ResultFileFileUploadError(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.Unit, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>>? Create_ResultUnitFileUploadError(JsonSerializerOptions options) => null;
    private JsonTypeInfo<string>? Create_String(JsonSerializerOptions options) => null;
    private JsonTypeInfo<string[]>? Create_StringArray(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::System.TimeSpan>? Create_TimeSpan(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery.Text>? Create_TokenCountQueryText(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Unit>? Create_Unit(JsonSerializerOptions options) => null;
    private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.UsageSummary>? Create_UsageSummary(JsonSerializerOptions options) => null;

    /// <summary>
    /// Lets a converter registered at run time override the metadata for TJsonMetadataType.
    /// Converters are scanned in registration order and the first whose CanConvert accepts the type
    /// wins, so the order of options.Converters decides between overlapping converters.
    /// </summary>
    private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
    {
        foreach (var converter in options.Converters)
        {
            if (converter.CanConvert(typeof(TJsonMetadataType)))
            {
                // Value metadata carries no property list, so the chosen converter owns the whole
                // read and write of the type. CanConvert was just checked, which is why validation
                // is turned off here.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, ExpandConverter(typeof(TJsonMetadataType), converter, options, false));
                return true;
            }
        }

        // On false the out value is null despite its non-nullable type. Callers must test the
        // return value before using it.
        jsonTypeInfo = null!;
        return false;
    }

    /// <summary>
    /// Turns a registered converter into one that handles exactly the given type.
    /// validateCanConvert guards callers that have not already asked CanConvert.
    /// </summary>
    private static JsonConverter ExpandConverter(global::System.Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
    {
        if (validateCanConvert && !converter.CanConvert(type))
        {
            throw new global::System.InvalidOperationException($"The converter '{converter.GetType()}' is not compatible with the type '{type}'.");
        }

        // A factory only produces converters, so it is asked for the concrete converter for this
        // type before use.
        if (converter is JsonConverterFactory factory)
        {
            // A factory that returns null for a type it claimed to handle is treated as a
            // configuration error and fails here, rather than later during serialization.
            converter = factory.CreateConverter(type, options)
                ?? throw new global::System.InvalidOperationException($"The converter '{factory.GetType()}' cannot return null or a JsonConverterFactory instance.");
        }

        return converter;
    }

    /// <summary>
    /// Builds metadata for the five public properties of ChatSessionCommand.Start, in declaration
    /// order. The array size must equal the number of entries filled below, or a slot is left null.
    /// </summary>
    private static JsonPropertyInfo[] ChatSessionCommandStartPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[5];
        var info0 = new JsonPropertyInfoValues<global::System.Guid>
        {
            // Every setter throws because the properties are init-only. Deserialization must
            // therefore populate Start only through its constructor, using the parameters declared
            // in ChatSessionCommandStartCtorParamInit.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start)obj).PersonaId,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PersonaId",
            JsonPropertyName = null
        };
        // Converter is null, so the converter is resolved from options when the property is used.
        // JsonPropertyName is null, so the wire name comes from PropertyName through the options'
        // naming policy.
        properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start)obj).Content,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Content",
            JsonPropertyName = null
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start)obj).Name,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null
        };
        // Name is a nullable string with a constructor default of null. It can be absent on read,
        // and is written as null when unset unless the options ignore nulls.
        properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
        var info3 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start)obj).AdditionalEmbeddings,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AdditionalEmbeddings",
            JsonPropertyName = null
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>>(options, info3);
        var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::System.Guid>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start)obj).Files,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Files",
            JsonPropertyName = null
        };
        // Files holds Guid values, not File objects. Its list metadata is resolved from options
        // like the other properties.
        properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::System.Guid>>(options, info4);
        return properties;
    }

    /// <summary>
    /// Constructor parameters are matched to properties by name, case-insensitively, so each Name
    /// must stay equal to a PropertyName above. Position must follow the constructor's parameter
    /// order.
    /// </summary>
    private static JsonParameterInfoValues[] ChatSessionCommandStartCtorParamInit() => new JsonParameterInfoValues[]
    {
        new()
        {
            // PersonaId and Content declare no default. When the JSON omits them, the binder
            // passes DefaultValue, which is default(Guid) and null here.
            Name = "PersonaId",
            ParameterType = typeof(global::System.Guid),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = default(global::System.Guid)
        },
        new()
        {
            Name = "Content",
            ParameterType = typeof(string),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null
        },
        new()
        {
            Name = "Name",
            ParameterType = typeof(string),
            Position = 2,
            HasDefaultValue = true,
            DefaultValue = null
        },
        new()
        {
            Name = "AdditionalEmbeddings",
            ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>),
            Position = 3,
            HasDefaultValue = true,
            DefaultValue = null
        },
        new()
        {
            Name = "Files",
            ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::System.Guid>),
            Position = 4,
            HasDefaultValue = true,
            DefaultValue = null
        }
    };

    /// <summary>
    /// Result's constructor takes value, error and isSuccess in that order. The camel-case
    /// parameter names still bind to the Value, Error and IsSuccess properties because the match
    /// ignores case.
    /// </summary>
    private static JsonParameterInfoValues[] ResultChatMessageChatErrorInfoCtorParamInit() => new JsonParameterInfoValues[]
    {
        new()
        {
            Name = "value",
            ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null
        },
        new()
        {
            Name = "error",
            ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null
        },
        new()
        {
            Name = "isSuccess",
            ParameterType = typeof(bool),
            Position = 2,
            HasDefaultValue = false,
            DefaultValue = false
        }
    };

    /// <summary>
    /// Each handler writes by calling JsonSerializer with Options, so output goes through the
    /// metadata resolved for the type, not a hand-written writer. A null value is written as JSON
    /// null.
    /// </summary>
    private void ChatSessionCommandStartSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start? value) => JsonSerializer.Serialize(writer, value, Options);

    private void IngestionStatusSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus? value) => JsonSerializer.Serialize(writer, value, Options);

    private void UsageSummarySerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.UsageSummary? value) => JsonSerializer.Serialize(writer, value, Options);

    private void IReadOnlyListFileSerializeHandler(Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.File>? value) => JsonSerializer.Serialize(writer, value, Options);

    private void IReadOnlyListStringSerializeHandler(Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<string>? value) => JsonSerializer.Serialize(writer, value, Options);

    private void StringArraySerializeHandler(Utf8JsonWriter writer, string[]? value) => JsonSerializer.Serialize(writer, value, Options);
}
