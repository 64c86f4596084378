/*
 * Supplies System.Text.Json metadata for ChatSessionStartResult and ClientContext, and the
 * constructor parameter list used when reading ChatSession. Each public property returns a type
 * info from Options and caches it. Each Create_ method either keeps the type info for a converter
 * registered at runtime or builds object metadata from four pieces: a creator that feeds an
 * argument array into the object, a property list, a constructor parameter list, and a handler
 * that writes JSON directly. The creator's argument indexes and the parameter Positions must
 * agree, or the casts in the creator fail.
 */
#pragma warning disable CS8669

namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Text.Encodings.Web;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    using JsonSerializerOptions = global::System.Text.Json.JsonSerializerOptions;
    using Utf8JsonWriter = global::System.Text.Json.Utf8JsonWriter;

    internal partial class RestApiSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Describes ChatSession's eight constructor parameters in order: Id, UserId, Name, the two
        /// DateTimeOffset values, PersonaId, PersonaName and Files. A deserializer builds an
        /// argument array from these, so each Position is the index a creator reads. No parameter
        /// declares a default; DefaultValue holds only the type's default (Guid.Empty, null or
        /// default DateTimeOffset).
        /// </summary>
        private static JsonParameterInfoValues[] ChatSessionCtorParamInit() => new JsonParameterInfoValues[]
        {
            new() { Name = "Id", ParameterType = typeof(global::System.Guid), Position = 0, HasDefaultValue = false, DefaultValue = default(global::System.Guid)! },
            new() { Name = "UserId", ParameterType = typeof(global::System.Guid), Position = 1, HasDefaultValue = false, DefaultValue = default(global::System.Guid)! },
            new() { Name = "Name", ParameterType = typeof(string), Position = 2, HasDefaultValue = false, DefaultValue = default(string)! },
            new() { Name = "WhenCreated", ParameterType = typeof(global::System.DateTimeOffset), Position = 3, HasDefaultValue = false, DefaultValue = default(global::System.DateTimeOffset)! },
            new() { Name = "WhenLastActivity", ParameterType = typeof(global::System.DateTimeOffset), Position = 4, HasDefaultValue = false, DefaultValue = default(global::System.DateTimeOffset)! },
            new() { Name = "PersonaId", ParameterType = typeof(global::System.Guid), Position = 5, HasDefaultValue = false, DefaultValue = default(global::System.Guid)! },
            new() { Name = "PersonaName", ParameterType = typeof(string), Position = 6, HasDefaultValue = false, DefaultValue = default(string)! },
            new() { Name = "Files", ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.File>), Position = 7, HasDefaultValue = false, DefaultValue = default(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.File>)! }
        };

        /// <summary>
        /// GetTypeInfo returns the non-generic JsonTypeInfo, so the cast is needed. The ??= stores
        /// the first result and returns the stored value on later calls.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult> ChatSessionStartResult => _ChatSessionStartResult ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult));

        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult> Create_ChatSessionStartResult(JsonSerializerOptions options)
        {
            // When the helper reports true, the type info it returns is used as is, and the object
            // metadata below is not built; only OriginatingResolver is then set on it.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult> objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult>
                {
                    // A null ObjectCreator means no parameterless construction path. Instances are
                    // built only by the parameterized creator, whose args indexes follow
                    // ChatSessionStartResultCtorParamInit: 0 ChatSession, 1 SystemMessage, 2
                    // UserMessage, 3 ResponseMessage. Reordering either side makes these casts
                    // throw.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult((global::TELRIREX.ZalveRel.RestApi.Models.ChatSession)args[0], (global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)args[1], (global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)args[2], (global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)args[3]),
                    PropertyMetadataInitializer = _ => ChatSessionStartResultPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatSessionStartResultCtorParamInit,
                    SerializeHandler = ChatSessionStartResultSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult>(options, objectInfo);
                // Null leaves number handling unset at the type level instead of fixing a mode for
                // this type.
                jsonTypeInfo.NumberHandling = null;
            }
            // This runs on both branches, so the type info returned from a runtime converter is
            // also marked as coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds four property entries in a fixed order, one for each ChatSessionStartResult
        /// member. The entries differ only in value type, getter and PropertyName; index 0 holds
        /// the ChatSession and indexes 1 to 3 hold the three ChatMessage members.
        /// </summary>
        private static JsonPropertyInfo[] ChatSessionStartResultPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];
            var info0 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatSession>
            {
                // The setter throws InvalidOperationException because these values come in through
                // the constructor creator rather than after construction. JsonPropertyName is
                // null, so the name comes from PropertyName and the options' naming rules.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult)obj).ChatSession,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ChatSession",
                JsonPropertyName = null
            };
            // Each entry becomes a JsonPropertyInfo tied to options. The array slot matches the
            // entry's position in the sequence.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult)obj).SystemMessage,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SystemMessage",
                JsonPropertyName = null
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult)obj).UserMessage,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "UserMessage",
                JsonPropertyName = null
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult)obj).ResponseMessage,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "ResponseMessage",
                JsonPropertyName = null
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            return properties;
        }

        /// <summary>
        /// Writes the object without consulting property metadata. A null value becomes a JSON null
        /// and nothing else is written. Otherwise it emits one object with four members in the same
        /// order as ChatSessionStartResultPropInit. Names come from the PropName_ values, and each
        /// member value is passed as is to the handler for its type.
        /// </summary>
        private void ChatSessionStartResultSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The ChatSession member goes to ChatSessionSerializeHandler, and the three messages
            // below all go to ChatMessageSerializeHandler.
            writer.WritePropertyName(PropName_ChatSession);
            ChatSessionSerializeHandler(writer, value.ChatSession);
            writer.WritePropertyName(PropName_SystemMessage);
            ChatMessageSerializeHandler(writer, value.SystemMessage);
            writer.WritePropertyName(PropName_UserMessage);
            ChatMessageSerializeHandler(writer, value.UserMessage);
            writer.WritePropertyName(PropName_ResponseMessage);
            ChatMessageSerializeHandler(writer, value.ResponseMessage);
            // The closing call must follow all four members; skipping it leaves the writer inside
            // an unfinished object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Constructor parameters for ChatSessionStartResult. The library pairs each parameter with
        /// a property by name, for example "SystemMessage" with properties[1]. Position fixes the
        /// args index read by the creator in Create_ChatSessionStartResult. None declares a
        /// default; DefaultValue is the null default of each reference type.
        /// </summary>
        private static JsonParameterInfoValues[] ChatSessionStartResultCtorParamInit() => new JsonParameterInfoValues[]
        {
            new() { Name = "ChatSession", ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSession), Position = 0, HasDefaultValue = false, DefaultValue = default(global::TELRIREX.ZalveRel.RestApi.Models.ChatSession)! },
            new() { Name = "SystemMessage", ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage), Position = 1, HasDefaultValue = false, DefaultValue = default(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)! },
            new() { Name = "UserMessage", ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage), Position = 2, HasDefaultValue = false, DefaultValue = default(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)! },
            new() { Name = "ResponseMessage", ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage), Position = 3, HasDefaultValue = false, DefaultValue = default(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)! }
        };

        /// <summary>
        /// Same caching pattern as ChatSessionStartResult, stored separately so each type info is
        /// looked up once per context.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext> ClientContext => _ClientContext ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientContext));

        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext> Create_ClientContext(JsonSerializerOptions options)
        {
            // As in Create_ChatSessionStartResult, a true result skips building object metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext> objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext>
                {
                    // ClientContext is built with an object initializer rather than constructor
                    // arguments. Its five members are still read from the args array, so
                    // ClientContextCtorParamInit must list them at positions 0 to 4 in this order.
                    // A mismatch makes a cast throw.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.ClientContext
                    {
                        // Each args slot is cast to its member type: 0
                        // ClientUserInterfaceSettings, 1 FileSettings, 2 PersonaBuilderSettings, 3
                        // UsageSummary, 4 UserInformation.
                        ClientUserInterfaceSettings = (global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings)args[0],
                        FileSettings = (global::TELRIREX.ZalveRel.RestApi.Models.FileSettings)args[1],
                        PersonaBuilderSettings = (global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings)args[2],
                        UsageSummary = (global::TELRIREX.ZalveRel.RestApi.Models.UsageSummary)args[3],
                        UserInformation = (global::TELRIREX.ZalveRel.RestApi.Models.UserInformation)args[4]
                    },
                    PropertyMetadataInitializer = _ => ClientContextPropInit(options),
                    ConstructorParameterMetadataInitializer = ClientContextCtorParamInit,
                    SerializeHandler = ClientContextSerializeHandler
                };
                // Combines the creator, property list, parameter list and serialize handler into
                // one type info bound to options. Type-level number handling is then left unset,
                // as for ChatSessionStartResult.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientContext>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Marks the type info as coming from this context on both paths, including the runtime
            // converter case.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
