/*
 * Provides System.Text.Json metadata and direct writers for chat message command types, as members
 * of one serializer context. A public property caches each type's JsonTypeInfo, which it gets from
 * Options. A Create_ method builds that info unless a converter supplied at run time takes over.
 * PropInit methods list the readable properties, CtorParamInit methods list the constructor
 * parameters in positional order, and SerializeHandler methods write an object straight to a
 * Utf8JsonWriter. Every property setter throws, so reading a value back must go through its
 * constructor, using the parameter list.
 */
#nullable enable

namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    using global::TELRIREX.ZalveRel.RestApi.Models;
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    /// <summary>
    /// <para>Source generated road map for serializing and deserializing the relevant types. Generated at build time.</para>
    /// <para>Use this context to configure the serialization process by passing it to the <see cref="JsonSerializerOptions.TypeInfoResolver" /> property of  <see cref="JsonSerializerOptions" /> when using <see cref="JsonSerializer.Serialize{TValue}" /> or <see cref="JsonSerializer.Deserialize{TValue}" />.</para>
    /// </summary>
    internal partial class RestApiSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds property metadata for RegenerateAssistantMessage: two Guid properties,
        /// ChatSessionId and AssistantMessageId, in that order. Values are read through the typed
        /// getters. Values cannot be assigned through setters.
        /// </summary>
        private static JsonPropertyInfo[] ChatMessageCommandRegenerateAssistantMessagePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[]
            {
                JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<global::System.Guid>
                {
                    // IsProperty, IsPublic and IsVirtual mark a public, non-virtual property
                    // rather than a field. A null Converter lets the options choose the Guid
                    // converter.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage),
                    Converter = null,
                    Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage)obj).ChatSessionId,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "ChatSessionId",
                    JsonPropertyName = null
                }),
                JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<global::System.Guid>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage),
                    Converter = null,
                    Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage)obj).AssistantMessageId,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "AssistantMessageId",
                    JsonPropertyName = null
                }),
            };
            return properties;
        }

        /// <summary>
        /// Writes a RegenerateAssistantMessage as a JSON object with two string members, without
        /// going through the property metadata.
        /// </summary>
        private void ChatMessageCommandRegenerateAssistantMessageSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage value)
        {
            // A null reference becomes JSON null instead of an empty object, so no property getter
            // is called on null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // WriteString with a Guid writes it in the standard hyphenated 36-character form, so
            // both ids appear as JSON strings rather than numbers.
            writer.WriteString(PropName_ChatSessionId, value.ChatSessionId);
            writer.WriteString(PropName_AssistantMessageId, value.AssistantMessageId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the RegenerateAssistantMessage constructor parameters. Position 0 is
        /// ChatSessionId and position 1 is AssistantMessageId. These positions are the indexes of
        /// the argument array given to that type's parameterized constructor creator.
        /// </summary>
        private static JsonParameterInfoValues[] ChatMessageCommandRegenerateAssistantMessageCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Name ties the parameter to the JSON property of the same name. HasDefaultValue
                // false records that the parameter declares no default in C#.
                Name = "ChatSessionId",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!
            },
            new JsonParameterInfoValues
            {
                Name = "AssistantMessageId",
                ParameterType = typeof(global::System.Guid),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!
            }
        };

        /// <summary>
        /// The first access asks Options for the ResendUserMessage type info and stores it in the
        /// backing field. Later accesses return the stored instance without asking Options again.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage> ChatMessageCommandResendUserMessage => _ChatMessageCommandResendUserMessage ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage));

        /// <summary>
        /// Produces the type info for ResendUserMessage. It either takes one built from a converter
        /// supplied at run time or assembles object metadata from the PropInit, CtorParamInit and
        /// SerializeHandler members below.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage> Create_ChatMessageCommandResendUserMessage(JsonSerializerOptions options)
        {
            // The object metadata is built only when the helper returns false. When the options
            // provide a converter for this type, the info from that converter is kept as is.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage>
                {
                    // There is no parameterless creator, so every instance is made through the
                    // three-argument constructor. args[0] and args[1] are cast to Guid and args[2]
                    // to string, which must match Position 0, 1 and 2 in
                    // ResendUserMessageCtorParamInit. A mismatch would make the casts throw or
                    // swap values.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage((global::System.Guid)args[0], (global::System.Guid)args[1], (string)args[2]),
                    PropertyMetadataInitializer = _ => ChatMessageCommandResendUserMessagePropInit(options),
                    ConstructorParameterMetadataInitializer = ChatMessageCommandResendUserMessageCtorParamInit,
                    SerializeHandler = ChatMessageCommandResendUserMessageSerializeHandler
                };
                // CreateObjectInfo combines the creator, property and parameter initializers and
                // the writer into one JsonTypeInfo bound to options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling sets no per-type rule, so the number handling of the
                // options applies.
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }
            // Set on both paths, including the converter path, so that the returned info records
            // this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds property metadata for ResendUserMessage in the order ChatSessionId,
        /// UserMessageId, Content. The two Guid entries and the string entry differ only in type,
        /// getter and name.
        /// </summary>
        private static JsonPropertyInfo[] ChatMessageCommandResendUserMessagePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[]
            {
                JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<global::System.Guid>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage),
                    Converter = null,
                    Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage)obj).ChatSessionId,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "ChatSessionId",
                    JsonPropertyName = null
                }),
                JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<global::System.Guid>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage),
                    Converter = null,
                    Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage)obj).UserMessageId,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "UserMessageId",
                    JsonPropertyName = null
                }),
                JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<global::System.String>
                {
                    // Content is a string property. As with the Guid ids, its setter throws, and
                    // its value on read comes from constructor parameter 2.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage),
                    Converter = null,
                    Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage)obj).Content,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "Content",
                    JsonPropertyName = null
                }),
            };
            return properties;
        }

        /// <summary>
        /// Writes a ResendUserMessage as a JSON object with the session id, the user message id and
        /// the content, in that order.
        /// </summary>
        private void ChatMessageCommandResendUserMessageSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.ResendUserMessage value)
        {
            // A null message is written as JSON null and nothing else is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteString(PropName_ChatSessionId, value.ChatSessionId);
            writer.WriteString(PropName_UserMessageId, value.UserMessageId);
            // Utf8JsonWriter writes a JSON null value for this member when Content is null, so a
            // null content does not throw here.
            writer.WriteString(PropName_Content, value.Content);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Constructor parameter list for ResendUserMessage. The positions 0, 1 and 2 match the
        /// casts in the parameterized creator inside Create_ChatMessageCommandResendUserMessage.
        /// </summary>
        private static JsonParameterInfoValues[] ChatMessageCommandResendUserMessageCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // The Guid parameters and the string parameter use their type's default as
                // DefaultValue. HasDefaultValue stays false for all three.
                Name = "ChatSessionId",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!
            },
            new JsonParameterInfoValues
            {
                Name = "UserMessageId",
                ParameterType = typeof(global::System.Guid),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!
            },
            new JsonParameterInfoValues
            {
                Name = "Content",
                ParameterType = typeof(global::System.String),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default(global::System.String)!
            }
        };

        /// <summary>
        /// Lazily resolves and caches the Send type info through Options, in the same way as the
        /// ResendUserMessage accessor.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send> ChatMessageCommandSend => _ChatMessageCommandSend ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send));

        /// <summary>
        /// Produces the type info for Send, the two-field command that carries a session id and
        /// content. It follows the same steps as the ResendUserMessage builder.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send> Create_ChatMessageCommandSend(JsonSerializerOptions options)
        {
            // The metadata below is skipped when a converter supplied at run time handles Send.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send>
                {
                    // Send is built only through its constructor, with args[0] cast to Guid and
                    // args[1] to string. These indexes follow the Position values in
                    // ChatMessageCommandSendCtorParamInit.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send((global::System.Guid)args[0], (string)args[1]),
                    PropertyMetadataInitializer = _ => ChatMessageCommandSendPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatMessageCommandSendCtorParamInit,
                    SerializeHandler = ChatMessageCommandSendSerializeHandler
                };
                // Assembles the object metadata for Send against options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }
            // Records this context as the origin of the returned info, whichever path produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds property metadata for Send: ChatSessionId as a Guid and Content as a string.
        /// </summary>
        private static JsonPropertyInfo[] ChatMessageCommandSendPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[]
            {
                JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<global::System.Guid>
                {
                    // The getter casts the boxed object to Send. A value of any other type would
                    // throw an InvalidCastException here.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send),
                    Converter = null,
                    Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send)obj).ChatSessionId,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "ChatSessionId",
                    JsonPropertyName = null
                }),
                JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<global::System.String>
                {
                    // The setter throws for Content, like every setter in this context. A
                    // deserialized Send gets its content through constructor parameter 1.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send),
                    Converter = null,
                    Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send)obj).Content,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = default(JsonIgnoreCondition?),
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default(JsonNumberHandling?),
                    PropertyName = "Content",
                    JsonPropertyName = null
                }),
            };
            return properties;
        }

        /// <summary>
        /// Writes a Send as a JSON object holding the session id followed by the content.
        /// </summary>
        private void ChatMessageCommandSendSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.Send value)
        {
            // A null Send produces a bare JSON null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // The Guid goes out as a quoted string in the standard hyphenated form.
            writer.WriteString(PropName_ChatSessionId, value.ChatSessionId);
            // A null Content is written as a JSON null value for this member rather than being
            // omitted.
            writer.WriteString(PropName_Content, value.Content);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Constructor parameter list for Send. Position 0 is ChatSessionId and position 1 is
        /// Content, matching the argument indexes used in Create_ChatMessageCommandSend.
        /// </summary>
        private static JsonParameterInfoValues[] ChatMessageCommandSendCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "ChatSessionId",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!
            },
            new JsonParameterInfoValues
            {
                Name = "Content",
                ParameterType = typeof(global::System.String),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(global::System.String)!
            }
        };

        /// <summary>
        /// Lazily resolves and caches the SetActiveSuccessor type info through Options on first
        /// access, like the other command accessors.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor> ChatMessageCommandSetActiveSuccessor => _ChatMessageCommandSetActiveSuccessor ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor));
    }
}
