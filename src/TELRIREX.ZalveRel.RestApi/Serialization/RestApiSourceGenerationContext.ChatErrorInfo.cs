/*
 * Supplies System.Text.Json metadata for the ChatErrorInfo and ChatMessage models on a partial
 * serializer context. Each Create_ method first tries the options' custom-converter path. Failing
 * that, it assembles object info from four parts: a constructor delegate, lazily built property
 * metadata, constructor parameter metadata and, for ChatErrorInfo, a direct write handler. Both
 * models are built only through their parameterized constructors, with arguments matched by
 * position. The property setters throw, so reading JSON depends on that constructor path.
 * ChatMessage metadata is exposed through a property that fetches it from Options once and then
 * caches it.
 */
#pragma warning disable CS8669
#pragma warning disable CS1591
#pragma warning disable SA1403
#pragma warning disable IDE0055


namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    internal partial class RestApiSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Resolves ChatErrorInfo metadata for the given options and marks this context as its
        /// originating resolver, whichever branch produced it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "8.0.10.46610")]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2026:RequiresUnreferencedCode", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2046:DynamicallyAccessedMembers", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2091:DynamicallyAccessedMembers", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2067:DynamicallyAccessedMembers", Justification = "Aliased types cannot be annotated.")]
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo> Create_ChatErrorInfo(JsonSerializerOptions options)
        {
            // When this call succeeds, the converter-backed info it returns is used as is, and
            // none of the object metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo> objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>
                {
                    // With ObjectCreator null there is no parameterless path, so instances come
                    // only from the delegate. It casts args[0] to ErrorCode, args[1] to Message
                    // and args[2] to IsRetryable, matching the positions in
                    // ChatErrorInfoCtorParamInit. Reordering the constructor means updating both
                    // places.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo((global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorCode)args[0], (string)args[1], (bool)args[2]),
                    PropertyMetadataInitializer = _ => ChatErrorInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatErrorInfoCtorParamInit,
                    SerializeHandler = ChatErrorInfoSerializeHandler
                };

                // CreateObjectInfo combines the constructor delegate, both metadata initializers
                // and the write handler into one JsonTypeInfo bound to these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>(options, objectInfo);
                // A null NumberHandling sets no per-type override, leaving number handling to the
                // options.
                jsonTypeInfo.NumberHandling = null;
            }

            // This assignment runs on both branches, so converter-backed info is also attributed
            // to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2026:RequiresUnreferencedCode", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2046:DynamicallyAccessedMembers", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2091:DynamicallyAccessedMembers", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2067:DynamicallyAccessedMembers", Justification = "Aliased types cannot be annotated.")]
        private static JsonPropertyInfo[] ChatErrorInfoPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of properties filled below. Slot 0 holds
            // ErrorCode, slot 1 Message and slot 2 IsRetryable.
            var properties = new JsonPropertyInfo[3];

            // Converter null lets the options pick the ChatErrorCode converter. JsonPropertyName
            // null means the JSON name comes from PropertyName, subject to any naming policy on
            // the options.
            JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorCode> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo)obj).ErrorCode,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ErrorCode",
                JsonPropertyName = null
            };

            // CreatePropertyInfo turns the value bag into a JsonPropertyInfo tied to these
            // options. The same step follows for slots 1 and 2.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            JsonPropertyInfoValues<string> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo)obj).Message,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            JsonPropertyInfoValues<bool> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo)obj).IsRetryable,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsRetryable",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            return properties;
        }

        /// <summary>
        /// Writes one JSON object with ErrorCode, Message and IsRetryable in that fixed order,
        /// using the cached PropName_ names instead of PropertyName. A null instance becomes a JSON
        /// null.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2026:RequiresUnreferencedCode", Justification = "Aliased types cannot be annotated.")]
        private void ChatErrorInfoSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_ErrorCode);
            // ErrorCode goes through the ChatErrorCode type info, so that type's own metadata and
            // converter decide how the code is written.
            JsonSerializer.Serialize(writer, value.ErrorCode, ChatErrorCode);
            // Utf8JsonWriter writes a null string as JSON null, so a null Message still produces
            // the Message property.
            writer.WriteString(PropName_Message, value.Message);
            writer.WriteBoolean(PropName_IsRetryable, value.IsRetryable);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the three constructor parameters in order. During reading, JSON properties are
        /// matched to these by name, and the matched values are placed into the args array at each
        /// Position.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2026:RequiresUnreferencedCode", Justification = "Aliased types cannot be annotated.")]
        private static JsonParameterInfoValues[]? ChatErrorInfoCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // Each entry has HasDefaultValue false, and DefaultValue records only the type
                // default: the first enum value for ErrorCode, null for Message, false for
                // IsRetryable.
                Name = "ErrorCode",
                ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorCode),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorCode)!
            },
            new()
            {
                Name = "Message",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(string)!
            },
            new()
            {
                Name = "IsRetryable",
                ParameterType = typeof(bool),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default(bool)!
            }
        };

        /// <summary>
        /// On first access, fetches ChatMessage metadata from Options and stores it in
        /// _ChatMessage. Later reads return that cached instance without asking Options again.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "8.0.10.46610")]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage> ChatMessage
        {
            // The cast assumes Options returns metadata typed for ChatMessage. The ??= makes a
            // concurrent first access at worst fetch twice and keep the last result.
            get => _ChatMessage ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage));
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "8.0.10.46610")]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2026:RequiresUnreferencedCode", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2091:DynamicallyAccessedMembers", Justification = "Aliased types cannot be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("TrimAnalysis", "IL2067:DynamicallyAccessedMembers", Justification = "Aliased types cannot be annotated.")]
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage> Create_ChatMessage(JsonSerializerOptions options)
        {
            // Follows the same path as Create_ChatErrorInfo. A converter found on the options
            // replaces the object metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage> objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>
                {
                    // The delegate casts eight args by index: Guid, DateTimeOffset, two nullable
                    // Guids, ChatAuthorRole, string, IReadOnlyList of EmbeddingContentRef and
                    // UserFeedback. Positions in ChatMessageCtorParamInit must line up with this
                    // order, or the casts throw.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage((global::System.Guid)args[0], (global::System.DateTimeOffset)args[1], (global::System.Guid?)args[2], (global::System.Guid?)args[3], (global::TELRIREX.ZalveRel.RestApi.Models.ChatAuthorRole)args[4], (string)args[5], (global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>)args[6], (global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback)args[7]),
                    PropertyMetadataInitializer = _ => ChatMessagePropInit(options),
                    ConstructorParameterMetadataInitializer = ChatMessageCtorParamInit,
                    SerializeHandler = ChatMessageSerializeHandler
                };

                // Unlike ChatErrorInfo, ChatMessage also gets a SerializeHandler in its object
                // info, so writing it uses ChatMessageSerializeHandler.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the source of the ChatMessage metadata on both the converter
            // and object paths before returning it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
