/*
 * Supplies System.Text.Json contract metadata for closed Result types (ChatMessageSendResult or
 * ChatSessionStartResult paired with ChatErrorInfo, and File paired with FileUploadError) as part
 * of the partial RestApiSourceGenerationContext. For each closed type, a PropInit method describes
 * the members Value, Error and IsSuccess, a CtorParamInit method lists the matching constructor
 * parameters, and a SerializeHandler writes the object straight to a Utf8JsonWriter. A Create_
 * method bundles these into one JsonTypeInfo unless the options already carry a runtime converter.
 * A public property fetches that JsonTypeInfo through Options.GetTypeInfo and caches it. Reading
 * builds Result instances only through the three-argument constructor, because every member setter
 * throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using TELRIREX.ZalveRel.RestApi.Models;
using TELRIREX.ZalveRel.RestApi.Protocols.Commands;
using TELRIREX.ZalveRel.RestApi.Protocols.Queries;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

internal partial class RestApiSourceGenerationContext : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the member metadata for Result&lt;ChatMessageSendResult, ChatErrorInfo&gt;, in the
    /// order Value, Error, IsSuccess; it takes the options so each JsonPropertyInfo is bound to the
    /// same JsonSerializerOptions as the owning type info.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ResultChatMessageSendResultChatErrorInfoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Exactly three slots, one per serialized member; adding a member to Result means growing
        // this array and the constructor parameter list together.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

        // IsProperty = false marks Value as a field rather than a property; the getter casts the
        // boxed object back to the closed Result type to read it.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult>
        {
            // The setter below throws, so the value can never be assigned after construction; it
            // reaches the object only as constructor argument 0.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).Value,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("The member 'Result.Value' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
            IgnoreCondition = null,
            HasJsonInclude = true,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Value",
            JsonPropertyName = null
        };

        // CreatePropertyInfo turns the plain descriptor into a JsonPropertyInfo, which resolves
        // the converter for ChatMessageSendResult from these options because Converter is null.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

        // Same shape as the Value descriptor, but typed to ChatErrorInfo and reading the Error
        // field.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>
        {
            // HasJsonInclude = true is what lets this field take part in serialization at all.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).Error,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("The member 'Result.Error' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
            IgnoreCondition = null,
            HasJsonInclude = true,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Error",
            JsonPropertyName = null
        };

        // Stored at index 1, mirroring constructor position 1 for error.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

        // IsSuccess is a plain bool, so its descriptor has no nested contract to resolve.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            // NumberHandling = null leaves number handling to the options, which matters little
            // here since the value is a bool.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).IsSuccess,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("The member 'Result.IsSuccess' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
            IgnoreCondition = null,
            HasJsonInclude = true,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsSuccess",
            JsonPropertyName = null
        };

        // Index 2 matches constructor position 2 for isSuccess.
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

        // The caller owns this array; it is built fresh on each call rather than cached here.
        return properties;
    }

    /// <summary>
    /// Fast path writer: emits {"Value":…,"Error":…,"IsSuccess":…} in a fixed order without going
    /// through JsonPropertyInfo lookups.
    /// </summary>
    private void ResultChatMessageSendResultChatErrorInfoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo> value)
    {
        // Opens the JSON object that WriteEndObject closes; a throw from a nested handler leaves
        // the writer mid-object.
        writer.WriteStartObject();

        // PropName_Value is a shared member of the partial context, reused by every Result shape
        // that writes a Value.
        writer.WritePropertyName(PropName_Value);
        // Hands the nested value to its own type handler so it is written inline as a nested
        // object rather than serialized separately.
        ChatMessageSendResultSerializeHandler(writer, value.Value);

        // Error is always written, whether or not the result succeeded.
        writer.WritePropertyName(PropName_Error);
        // Reuses the ChatErrorInfo handler, so the error's JSON shape is the same as anywhere else
        // ChatErrorInfo is written.
        ChatErrorInfoSerializeHandler(writer, value.Error);

        // WriteBoolean writes the name and value in one call, which is why no separate
        // WritePropertyName precedes it.
        writer.WriteBoolean(PropName_IsSuccess, value.IsSuccess);

        // Closes the object opened at the start; the three members are the only ones ever written.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Describes the Result constructor parameters in position order; positions 0–2 must line up
    /// with the args indexes used by the object creator.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ResultChatMessageSendResultChatErrorInfoCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
        {
            // Parameter names are matched to JSON member names when reading, so "value" binds to
            // the Value member.
            Name = "value",
            ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageSendResult),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null
        },
        new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
        {
            // Position 1, reached as args[1] by the constructor delegate.
            Name = "error",
            ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null
        },
        new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
        {
            // Position 2; HasDefaultValue is false, so this parameter is described as having no
            // default even though DefaultValue holds false.
            Name = "isSuccess",
            ParameterType = typeof(bool),
            Position = 2,
            HasDefaultValue = false,
            DefaultValue = false
        }
    };

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>> ResultChatSessionStartResultChatErrorInfo
    {
        // The ??= makes this lazy: the first read asks Options.GetTypeInfo, which resolves back
        // through this context, and later reads return the cached instance.
        get => _ResultChatSessionStartResultChatErrorInfo ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>));
    }

    /// <summary>
    /// Assembles the contract for Result&lt;ChatSessionStartResult, ChatErrorInfo&gt; from the
    /// PropInit, CtorParamInit and SerializeHandler members of the same shape.
    /// </summary>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>> Create_ResultChatSessionStartResultChatErrorInfo(global::System.Text.Json.JsonSerializerOptions options)
    {
        // If the options carry a converter for this type, that type info wins and none of the
        // metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>> jsonTypeInfo))
        {
            // The object info wires creation, member metadata, constructor metadata and the fast
            // writer into one descriptor.
            var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>
            {
                // No parameterless creator, so reading must collect all three values first and
                // then call the constructor; for {"Value":{…},"Error":null,"IsSuccess":true} the
                // args are the parsed value, null and true.
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>((global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult)args[0], (global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo)args[1], (bool)args[2]),
                PropertyMetadataInitializer = _ => ResultChatSessionStartResultChatErrorInfoPropInit(options),
                ConstructorParameterMetadataInitializer = ResultChatSessionStartResultChatErrorInfoCtorParamInit,
                SerializeHandler = ResultChatSessionStartResultChatErrorInfoSerializeHandler
            };

            // CreateObjectInfo produces the JsonTypeInfo; the member and constructor initializers
            // are passed as delegates rather than called here.
            jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // No type-level number handling override; the options setting applies.
            jsonTypeInfo.NumberHandling = null;
        }

        // Marks this context as the resolver that produced the info, on both the converter and
        // metadata paths.
        jsonTypeInfo.OriginatingResolver = this;
        // Both branches reach here with a non-null type info.
        return jsonTypeInfo;
    }

    /// <summary>
    /// Member metadata for Result&lt;ChatSessionStartResult, ChatErrorInfo&gt;; identical to the
    /// chat-message version except for the Value type.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ResultChatSessionStartResultChatErrorInfoPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        // Three slots, matching the three constructor parameters.
        var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

        // Value is typed to ChatSessionStartResult here, so its converter is resolved for that
        // type.
        var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult>
        {
            // Described as a public field whose setter throws, so it is filled only via
            // constructor argument 0.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).Value,
            Setter = static (obj, value) => throw new System.InvalidOperationException("The member 'Result.Value' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
            IgnoreCondition = null,
            HasJsonInclude = true,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Value",
            JsonPropertyName = null
        };

        // Index 0 pairs with constructor position 0.
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

        // The Error member, typed to ChatErrorInfo.
        var info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>
        {
            // Reads Error from the boxed instance after casting to the closed Result type.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).Error,
            Setter = static (obj, value) => throw new System.InvalidOperationException("The member 'Result.Error' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
            IgnoreCondition = null,
            HasJsonInclude = true,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Error",
            JsonPropertyName = null
        };

        // Index 1 pairs with constructor position 1.
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

        // The IsSuccess bool member.
        var info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
            Converter = null,
            Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).IsSuccess,
            Setter = static (obj, value) => throw new System.InvalidOperationException("The member 'Result.IsSuccess' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
            IgnoreCondition = null,
            HasJsonInclude = true,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsSuccess",
            JsonPropertyName = null
        };

        // Index 2 pairs with constructor position 2.
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

        // Returned in Value, Error, IsSuccess order.
        return properties;
    }

    /// <summary>
    /// Fast writer for the session-start result; same field order as the chat-message writer.
    /// </summary>
    private void ResultChatSessionStartResultChatErrorInfoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo> value)
    {
        // Opens the result object.
        writer.WriteStartObject();

        // Same shared name as the other Result shapes.
        writer.WritePropertyName(PropName_Value);
        // Delegates the nested ChatSessionStartResult to its own handler.
        ChatSessionStartResultSerializeHandler(writer, value.Value);

        // Error is written whether or not the result succeeded.
        writer.WritePropertyName(PropName_Error);
        // Shares the ChatErrorInfo writer with the other chat result.
        ChatErrorInfoSerializeHandler(writer, value.Error);

        // Name and bool written in a single call.
        writer.WriteBoolean(PropName_IsSuccess, value.IsSuccess);

        // Closes the object after exactly three members.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Constructor parameter list for the session-start result; order and types must match the
    /// casts in the object creator.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ResultChatSessionStartResultChatErrorInfoCtorParamInit() => new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
        {
            // Binds to the Value member by name when reading; typed to ChatSessionStartResult at
            // position 0.
            Name = "value",
            ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatSessionStartResult),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null
        },
        new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
        {
            Name = "error",
            ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null
        },
        new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
        {
            Name = "isSuccess",
            ParameterType = typeof(bool),
            Position = 2,
            HasDefaultValue = false,
            DefaultValue = false
        }
    };

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.File, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>> ResultFileFileUploadError
    {
        // Lazily resolves and caches the contract for Result<File, FileUploadError> in
        // _ResultFileFileUploadError; the first access goes through Options.GetTypeInfo and later
        // accesses reuse the cached value.
        get => _ResultFileFileUploadError ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.File, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.File, global::TELRIREX.ZalveRel.RestApi.Models.FileUploadError>));
    }
}
