/*
 * Supplies System.Text.Json contract metadata for ChatMessageSendResult and ChatSession, plus
 * constructor-parameter metadata for ChatMessageCompletionStreamResult, as part of this serializer
 * context. Each type has a public property that caches the type info on first read and gets it
 * through Options.GetTypeInfo, which calls the matching Create_ method. That method puts together
 * an object creator, a property initializer, a constructor-parameter initializer and a
 * direct-write serialize handler. The positions set in each CtorParamInit method must line up with
 * the args indexes the creator casts. The serialize handlers write fields straight to a
 * Utf8JsonWriter, and nested values go to other handlers of this context.
 */
namespace TELRIREX.ZalveRel.RestApi.Serialization;

internal partial class RestApiSourceGenerationContext : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Describes the single constructor parameter that deserialization fills for
    /// ChatMessageCompletionStreamResult. The value bound to ResponseReferences goes into slot 0 of
    /// the argument array.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatMessageCompletionStreamResultCtorParamInit()
    {
        return new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]{
            new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // The parameter name is how the serializer pairs the incoming JSON property with
                // this constructor argument, so a rename on the model's constructor must be
                // matched here.
                Name = "ResponseReferences",
                ParameterType = typeof(System.Collections.Generic.IReadOnlyList<TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
            }
        };
    }

    /// <summary>Defines the source generated JSON serialization contract metadata for a given type.</summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult> ChatMessageSendResult
    {
        // The ??= caches the first result in the backing field, so later reads skip the options
        // lookup. The cast holds because GetTypeInfo is asked for exactly this model type.
        get => _ChatMessageSendResult ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult>)Options.GetTypeInfo(typeof(TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult));
    }

    /// <summary>
    /// Builds the contract used both to read and to write ChatMessageSendResult. It is reached
    /// through the options' type-info lookup rather than called directly.
    /// </summary>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult> Create_ChatMessageSendResult(System.Text.Json.JsonSerializerOptions options)
    {
        // The object contract below is built only when this helper yields no type info. In both
        // cases the result is then bound to this resolver.
        if (!TryGetTypeInfoForRuntimeCustomConverter<TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult> jsonTypeInfo))
        {
            // ObjectCreator stays null because the model is built only through its two-argument
            // constructor. args[0] becomes UserMessage and args[1] becomes ResponseMessage,
            // matching positions 0 and 1 in ChatMessageSendResultCtorParamInit.
            System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult> objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = new System.Func<object[], TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult>((object[] args) => new TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult((TELRIREX.ZalveRel.RestApi.Models.ChatMessage)args[0], (TELRIREX.ZalveRel.RestApi.Models.ChatMessage)args[1])),
                PropertyMetadataInitializer = (System.Text.Json.Serialization.JsonSerializerContext _) => ChatMessageSendResultPropInit(options),
                ConstructorParameterMetadataInitializer = ChatMessageSendResultCtorParamInit,
                SerializeHandler = ChatMessageSendResultSerializeHandler
            };

            // CreateObjectInfo joins the creator, the lazy property initializer and the serialize
            // handler into one JsonTypeInfo tied to these options.
            jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult>(options, objectInfo);
            // A null NumberHandling sets no per-type override, so the number handling chosen on
            // the options applies.
            jsonTypeInfo.NumberHandling = null;
        }

        // Marks this context as the resolver that produced the info, which links it back to this
        // context's metadata.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Lists the two serializable properties in the order their metadata is read. Each entry has a
    /// getter that reads the model and a setter that throws.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatMessageSendResultPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        // The array size has to equal the number of entries filled below. A larger size would
        // leave a null slot, and a smaller one would fail on the last index.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

        // Converter is null, so the converter for ChatMessage is looked up from the options.
        // JsonPropertyName is null, so the JSON name comes from PropertyName and any naming policy
        // on the options.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<TELRIREX.ZalveRel.RestApi.Models.ChatMessage> info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<TELRIREX.ZalveRel.RestApi.Models.ChatMessage>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult)obj).UserMessage,
            Setter = (object obj, TELRIREX.ZalveRel.RestApi.Models.ChatMessage value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UserMessage",
            JsonPropertyName = null
        };
        // CreatePropertyInfo turns the plain value bag into the property metadata the serializer
        // uses for this options instance.
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<TELRIREX.ZalveRel.RestApi.Models.ChatMessage> info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<TELRIREX.ZalveRel.RestApi.Models.ChatMessage>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult)obj).ResponseMessage,
            Setter = (object obj, TELRIREX.ZalveRel.RestApi.Models.ChatMessage value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ResponseMessage",
            JsonPropertyName = null
        };
        // Index 1 keeps ResponseMessage after UserMessage, which is the same order the serialize
        // handler writes them in.
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

        return properties;
    }

    /// <summary>
    /// Writes the object directly, without going through converters: a JSON object with UserMessage
    /// then ResponseMessage, each written by the ChatMessage handler.
    /// </summary>
    private void ChatMessageSendResultSerializeHandler(System.Text.Json.Utf8JsonWriter writer, TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult value)
    {
        // A null result is written as a JSON null literal instead of an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // PropName_UserMessage is a name value kept by this context. The written key therefore
        // comes from that field and not from PropertyName in the metadata above.
        writer.WritePropertyName(PropName_UserMessage);
        // Nesting goes through ChatMessageSerializeHandler, so the inner message uses the same
        // direct-write path as its parent.
        ChatMessageSerializeHandler(writer, value.UserMessage);
        writer.WritePropertyName(PropName_ResponseMessage);
        ChatMessageSerializeHandler(writer, value.ResponseMessage);

        writer.WriteEndObject();
    }

    /// <summary>
    /// Sets the constructor parameter order for ChatMessageSendResult. Position 0 is UserMessage
    /// and position 1 is ResponseMessage. Swapping them here without swapping the creator's args
    /// casts would hand each message to the wrong constructor argument.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatMessageSendResultCtorParamInit()
    {
        return new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]{
            new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "UserMessage",
                ParameterType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
            },
            new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ResponseMessage",
                ParameterType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
            }
        };
    }

    /// <summary>Defines the source generated JSON serialization contract metadata for a given type.</summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<TELRIREX.ZalveRel.RestApi.Models.ChatSession> ChatSession
    {
        // Same lazy caching as ChatMessageSendResult: the first read fills the backing field
        // through Options.GetTypeInfo, and later reads return it.
        get => _ChatSession ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<TELRIREX.ZalveRel.RestApi.Models.ChatSession>)Options.GetTypeInfo(typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession));
    }

    /// <summary>
    /// Builds the ChatSession contract with the same steps as Create_ChatSession's sibling above,
    /// using an eight-argument constructor.
    /// </summary>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<TELRIREX.ZalveRel.RestApi.Models.ChatSession> Create_ChatSession(System.Text.Json.JsonSerializerOptions options)
    {
        // The object contract is built only when the custom-converter helper yields no type info.
        // The resolver is set afterwards in both cases.
        if (!TryGetTypeInfoForRuntimeCustomConverter<TELRIREX.ZalveRel.RestApi.Models.ChatSession>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<TELRIREX.ZalveRel.RestApi.Models.ChatSession> jsonTypeInfo))
        {
            // The creator casts and unboxes args by index, for example args[0] to Guid Id, args[2]
            // to string Name, args[3] to DateTimeOffset WhenCreated and args[7] to the Files list.
            // An argument array whose order differs from ChatSessionCtorParamInit would fail with
            // InvalidCastException on the first value-type slot.
            System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<TELRIREX.ZalveRel.RestApi.Models.ChatSession> objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<TELRIREX.ZalveRel.RestApi.Models.ChatSession>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = new System.Func<object[], TELRIREX.ZalveRel.RestApi.Models.ChatSession>((object[] args) => new TELRIREX.ZalveRel.RestApi.Models.ChatSession((System.Guid)args[0], (System.Guid)args[1], (string)args[2], (System.DateTimeOffset)args[3], (System.DateTimeOffset)args[4], (System.Guid)args[5], (string)args[6], (System.Collections.Generic.IReadOnlyList<TELRIREX.ZalveRel.RestApi.Models.File>)args[7])),
                PropertyMetadataInitializer = (System.Text.Json.Serialization.JsonSerializerContext _) => ChatSessionPropInit(options),
                ConstructorParameterMetadataInitializer = ChatSessionCtorParamInit,
                SerializeHandler = ChatSessionSerializeHandler
            };

            // The options passed in here are the ones the property initializer captures. The
            // properties are therefore built against the same settings as the object.
            jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<TELRIREX.ZalveRel.RestApi.Models.ChatSession>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        // Ties the finished ChatSession info back to this context, as done for
        // ChatMessageSendResult.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Lists the eight ChatSession properties in declaration order, from Id through Files. Every
    /// setter throws, so values are populated only through the constructor.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatSessionPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        // Eight slots, one for each info block below. The count must track the number of
        // properties added or removed.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

        // Guid properties carry no converter here, so the options supply the Guid converter, which
        // uses the standard string form of the Guid.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Guid> info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Guid>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatSession)obj).Id,
            Setter = (object obj, System.Guid value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null
        };
        // Each CreatePropertyInfo result goes into the slot matching its info index, so the array
        // order mirrors the serialize handler's write order.
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Guid> info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Guid>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatSession)obj).UserId,
            Setter = (object obj, System.Guid value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UserId",
            JsonPropertyName = null
        };
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatSession)obj).Name,
            Setter = (object obj, string value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null
        };
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

        // WhenCreated and WhenLastActivity are DateTimeOffset values. They keep their offset when
        // converted by the default DateTimeOffset handling.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.DateTimeOffset> info3 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.DateTimeOffset>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatSession)obj).WhenCreated,
            Setter = (object obj, System.DateTimeOffset value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "WhenCreated",
            JsonPropertyName = null
        };
        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.DateTimeOffset> info4 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.DateTimeOffset>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatSession)obj).WhenLastActivity,
            Setter = (object obj, System.DateTimeOffset value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "WhenLastActivity",
            JsonPropertyName = null
        };
        properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Guid> info5 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Guid>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatSession)obj).PersonaId,
            Setter = (object obj, System.Guid value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PersonaId",
            JsonPropertyName = null
        };
        properties[5] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info6 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatSession)obj).PersonaName,
            Setter = (object obj, string value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PersonaName",
            JsonPropertyName = null
        };
        properties[6] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

        // Files is typed as IReadOnlyList of File. With Converter null, the options resolve a
        // collection converter for that interface type.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<TELRIREX.ZalveRel.RestApi.Models.File>> info7 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<TELRIREX.ZalveRel.RestApi.Models.File>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(TELRIREX.ZalveRel.RestApi.Models.ChatSession),
            Converter = null,
            Getter = (object obj) => ((TELRIREX.ZalveRel.RestApi.Models.ChatSession)obj).Files,
            Setter = (object obj, System.Collections.Generic.IReadOnlyList<TELRIREX.ZalveRel.RestApi.Models.File> value) => { throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Files",
            JsonPropertyName = null
        };
        // The last slot, index 7, holds Files, the only property here that is not a scalar.
        properties[7] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);

        return properties;
    }

    /// <summary>
    /// Writes a ChatSession as one JSON object with its eight properties in a fixed order, seven
    /// scalars followed by the Files array.
    /// </summary>
    private void ChatSessionSerializeHandler(System.Text.Json.Utf8JsonWriter writer, TELRIREX.ZalveRel.RestApi.Models.ChatSession value)
    {
        // A null session is written as a JSON null literal, with no property names.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // The Guid overload of WriteString writes the identifier as a quoted string. Id, UserId
        // and PersonaId are all written this way.
        writer.WriteString(PropName_Id, value.Id);
        writer.WriteString(PropName_UserId, value.UserId);
        // When Name or PersonaName is null, the string overload of WriteString writes a JSON null
        // for that property instead of an empty string.
        writer.WriteString(PropName_Name, value.Name);
        // The DateTimeOffset overload writes an ISO 8601 string that includes the offset.
        writer.WriteString(PropName_WhenCreated, value.WhenCreated);
        writer.WriteString(PropName_WhenLastActivity, value.WhenLastActivity);
        writer.WriteString(PropName_PersonaId, value.PersonaId);
        writer.WriteString(PropName_PersonaName, value.PersonaName);
        // The property name is written first, and the list itself is then written by
        // IReadOnlyListFileSerializeHandler, which fills in the value for that key.
        writer.WritePropertyName(PropName_Files);
        IReadOnlyListFileSerializeHandler(writer, value.Files);

        writer.WriteEndObject();
    }
}
