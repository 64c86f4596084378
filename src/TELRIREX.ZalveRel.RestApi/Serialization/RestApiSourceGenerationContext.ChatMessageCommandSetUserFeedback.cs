/*
 * Supplies System.Text.Json metadata for the nested command types
 * ChatMessageCommand.SetActiveSuccessor, SetUserFeedback and StreamCompletion. Each public
 * accessor caches a JsonTypeInfo in a field by asking Options for it. Each Create_ method builds
 * that info: it uses a custom converter's info if the options supply one for the type, and
 * otherwise describes the object. That description is made of a parameterized-constructor
 * delegate, a deferred property list, a constructor-parameter list and a fast-path serialize
 * handler. Property setters throw, so reading JSON builds every instance through the constructor,
 * while writing goes through the handler.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using TELRIREX.ZalveRel.RestApi.Models;
using TELRIREX.ZalveRel.RestApi.Protocols.Commands;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

internal partial class RestApiSourceGenerationContext : JsonSerializerContext
{
    /// <summary>
    /// Builds metadata for SetActiveSuccessor, returning a custom converter's info instead when the
    /// options provide a converter for this type.
    /// </summary>
    private JsonTypeInfo<ChatMessageCommand.SetActiveSuccessor> Create_ChatMessageCommandSetActiveSuccessor(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ChatMessageCommand.SetActiveSuccessor>(options, out JsonTypeInfo<ChatMessageCommand.SetActiveSuccessor>? jsonTypeInfo))
        {
            // ObjectCreator is null, so deserialization must go through the three-Guid
            // constructor; args arrive in the positions declared by
            // ChatMessageCommandSetActiveSuccessorCtorParamInit (0 = ChatSessionId, 1 =
            // ChatMessageId, 2 = ChatMessageSuccessorId), and reordering either list without the
            // other would bind values to the wrong arguments.
            JsonObjectInfoValues<ChatMessageCommand.SetActiveSuccessor> objectInfo = new JsonObjectInfoValues<ChatMessageCommand.SetActiveSuccessor>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new ChatMessageCommand.SetActiveSuccessor((global::System.Guid)args[0], (global::System.Guid)args[1], (global::System.Guid)args[2]),
                PropertyMetadataInitializer = _ => ChatMessageCommandSetActiveSuccessorPropInit(options),
                ConstructorParameterMetadataInitializer = ChatMessageCommandSetActiveSuccessorCtorParamInit,
                SerializeHandler = ChatMessageCommandSetActiveSuccessorSerializeHandler,
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ChatMessageCommand.SetActiveSuccessor>(options, objectInfo);
            // A null NumberHandling sets no type-level override for this type.
            jsonTypeInfo.NumberHandling = null;
        }
        // Set in both branches, so even converter-backed info is marked as produced by this
        // context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Returns one descriptor per property, in the same order the serialize handler writes them;
    /// the array length must match the number of descriptors assigned below.
    /// </summary>
    private static JsonPropertyInfo[] ChatMessageCommandSetActiveSuccessorPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[3];
        var info0 = new JsonPropertyInfoValues<global::System.Guid>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor)obj).ChatSessionId,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ChatSessionId",
            JsonPropertyName = null
        };
        // Combines the descriptor with the options to produce the runtime property metadata; the
        // same pattern repeats for each property.
        properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);
        var info1 = new JsonPropertyInfoValues<global::System.Guid>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor)obj).ChatMessageId,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ChatMessageId",
            JsonPropertyName = null
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info1);
        var info2 = new JsonPropertyInfoValues<global::System.Guid>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetActiveSuccessor)obj).ChatMessageSuccessorId,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ChatMessageSuccessorId",
            JsonPropertyName = null
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info2);
        return properties;
    }

    /// <summary>
    /// Fast-path writer: a null reference becomes JSON null, otherwise an object with the three
    /// Guids written as strings in a fixed order, using cached property-name values rather than the
    /// PropertyName strings declared above.
    /// </summary>
    private void ChatMessageCommandSetActiveSuccessorSerializeHandler(Utf8JsonWriter writer, ChatMessageCommand.SetActiveSuccessor? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // The Guid overload of WriteString writes the identifier as a JSON string value.
        writer.WriteString(PropName_ChatSessionId, value.ChatSessionId);
        writer.WriteString(PropName_ChatMessageId, value.ChatMessageId);
        writer.WriteString(PropName_ChatMessageSuccessorId, value.ChatMessageSuccessorId);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Describes the constructor parameters; the names equal the property names so JSON members can
    /// be matched to positions, and none declares a default, so DefaultValue only carries
    /// default(Guid).
    /// </summary>
    private static JsonParameterInfoValues[] ChatMessageCommandSetActiveSuccessorCtorParamInit() => new JsonParameterInfoValues[]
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
            Name = "ChatMessageId",
            ParameterType = typeof(global::System.Guid),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = default(global::System.Guid)!
        },
        new JsonParameterInfoValues
        {
            Name = "ChatMessageSuccessorId",
            ParameterType = typeof(global::System.Guid),
            Position = 2,
            HasDefaultValue = false,
            DefaultValue = default(global::System.Guid)!
        }
    };

    /// <summary>
    /// Lazily fills the backing field on first read; Options.GetTypeInfo reaches the Create_ method
    /// below, and the cast relies on the returned info being for exactly this type.
    /// </summary>
    public JsonTypeInfo<ChatMessageCommand.SetUserFeedback> ChatMessageCommandSetUserFeedback => _ChatMessageCommandSetUserFeedback ??= (JsonTypeInfo<ChatMessageCommand.SetUserFeedback>)Options.GetTypeInfo(typeof(ChatMessageCommand.SetUserFeedback));

    /// <summary>
    /// Same shape as the SetActiveSuccessor builder, but for a two-argument record whose second
    /// member is a UserFeedback model rather than a Guid.
    /// </summary>
    private JsonTypeInfo<ChatMessageCommand.SetUserFeedback> Create_ChatMessageCommandSetUserFeedback(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ChatMessageCommand.SetUserFeedback>(options, out JsonTypeInfo<ChatMessageCommand.SetUserFeedback>? jsonTypeInfo))
        {
            // Constructor delegate: args[0] is cast to Guid and args[1] to UserFeedback, following
            // the positions in ChatMessageCommandSetUserFeedbackCtorParamInit.
            JsonObjectInfoValues<ChatMessageCommand.SetUserFeedback> objectInfo = new JsonObjectInfoValues<ChatMessageCommand.SetUserFeedback>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new ChatMessageCommand.SetUserFeedback((global::System.Guid)args[0], (global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback)args[1]),
                PropertyMetadataInitializer = _ => ChatMessageCommandSetUserFeedbackPropInit(options),
                ConstructorParameterMetadataInitializer = ChatMessageCommandSetUserFeedbackCtorParamInit,
                SerializeHandler = ChatMessageCommandSetUserFeedbackSerializeHandler,
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ChatMessageCommand.SetUserFeedback>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Two descriptors: the message id as a Guid and the nested feedback model, whose own metadata
    /// comes from the options when the property info is created.
    /// </summary>
    private static JsonPropertyInfo[] ChatMessageCommandSetUserFeedbackPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[2];
        var info0 = new JsonPropertyInfoValues<global::System.Guid>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetUserFeedback),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetUserFeedback)obj).ChatMessageId,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ChatMessageId",
            JsonPropertyName = null
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);
        // Typed as UserFeedback, so serialization of this member uses whatever converter or
        // metadata the options resolve for that model.
        var info1 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetUserFeedback),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.SetUserFeedback)obj).UserFeedback,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UserFeedback",
            JsonPropertyName = null
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback>(options, info1);
        return properties;
    }

    /// <summary>
    /// Unlike the Guid member, the nested feedback is written by first emitting its property name
    /// and then calling UserFeedbackSerializeHandler, which writes the value (or null) in that
    /// slot; writing the value before the name would produce invalid JSON.
    /// </summary>
    private void ChatMessageCommandSetUserFeedbackSerializeHandler(Utf8JsonWriter writer, ChatMessageCommand.SetUserFeedback? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteString(PropName_ChatMessageId, value.ChatMessageId);
        writer.WritePropertyName(PropName_UserFeedback);
        UserFeedbackSerializeHandler(writer, value.UserFeedback);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Matches the constructor's two parameters by name and position; the feedback parameter's
    /// DefaultValue is null, whereas the Guid parameter uses default(Guid).
    /// </summary>
    private static JsonParameterInfoValues[] ChatMessageCommandSetUserFeedbackCtorParamInit() => new JsonParameterInfoValues[]
    {
        new JsonParameterInfoValues
        {
            Name = "ChatMessageId",
            ParameterType = typeof(global::System.Guid),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = default(global::System.Guid)!
        },
        new JsonParameterInfoValues
        {
            Name = "UserFeedback",
            ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null
        }
    };

    /// <summary>
    /// Same cached accessor pattern for StreamCompletion: the field stays null until first read,
    /// after which the stored info is reused.
    /// </summary>
    public JsonTypeInfo<ChatMessageCommand.StreamCompletion> ChatMessageCommandStreamCompletion => _ChatMessageCommandStreamCompletion ??= (JsonTypeInfo<ChatMessageCommand.StreamCompletion>)Options.GetTypeInfo(typeof(ChatMessageCommand.StreamCompletion));

    /// <summary>
    /// Builds StreamCompletion metadata the same way, with a two-Guid constructor; the
    /// custom-converter check again short-circuits the object description.
    /// </summary>
    private JsonTypeInfo<ChatMessageCommand.StreamCompletion> Create_ChatMessageCommandStreamCompletion(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ChatMessageCommand.StreamCompletion>(options, out JsonTypeInfo<ChatMessageCommand.StreamCompletion>? jsonTypeInfo))
        {
            // The constructor delegate casts both args to Guid, so the constructor-parameter list
            // it relies on must declare exactly two Guid parameters at positions 0 and 1.
            JsonObjectInfoValues<ChatMessageCommand.StreamCompletion> objectInfo = new JsonObjectInfoValues<ChatMessageCommand.StreamCompletion>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new ChatMessageCommand.StreamCompletion((global::System.Guid)args[0], (global::System.Guid)args[1]),
                PropertyMetadataInitializer = _ => ChatMessageCommandStreamCompletionPropInit(options),
                ConstructorParameterMetadataInitializer = ChatMessageCommandStreamCompletionCtorParamInit,
                SerializeHandler = ChatMessageCommandStreamCompletionSerializeHandler,
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ChatMessageCommand.StreamCompletion>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        // The resolver is recorded last, after either branch, so the returned info always reports
        // this context as its origin.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
