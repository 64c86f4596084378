#pragma warning disable CS0618

namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Runtime.InteropServices;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::TELRIREX.ZalveRel.RestApi;
    using global::TELRIREX.ZalveRel.RestApi.Models;
    using global::TELRIREX.ZalveRel.RestApi.Protocols.Commands;
    using static global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand;
    using static global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand;
    using static global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand;
    using global::TELRIREX.ZalveRel.RestApi.Protocols.Queries;
    using static global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery;
    using static global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatSessionQuery;
    using static global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.PersonaQuery;
    using static global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery;
    using global::System.CodeDom.Compiler;

    internal partial class RestApiSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns metadata for Ingest, built from the options passed in; the PropInit lambda
        /// captures those same options, so its property info matches the object info built here.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest> Create_FileCommandIngest(JsonSerializerOptions options)
        {
            // If the helper supplies type info for a runtime custom converter, none of the object
            // metadata below is built, and only the resolver assignment further down is applied to
            // it.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest> jsonTypeInfo))
            {
                // ObjectCreator is null and only the parameterized creator is set, so
                // deserialization must collect FileId first and pass it to the constructor as
                // args[0]. The cast to Guid matches the ParameterType declared in
                // FileCommandIngestCtorParamInit.
                JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest> objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest(
                        FileId: (global::System.Guid)args[0]),
                    PropertyMetadataInitializer = _ => FileCommandIngestPropInit(options),
                    ConstructorParameterMetadataInitializer = FileCommandIngestCtorParamInit,
                    SerializeHandler = FileCommandIngestSerializeHandler,
                };

                // CreateObjectInfo combines the creator, both initializers and the fast-path
                // handler into one JsonTypeInfo tied to these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest>(options, objectInfo);
                // A null here sets no type-level number handling, so whatever the options specify
                // applies; the only member is a Guid, which is written as a string in any case.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the source of the info, whichever branch above produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the single FileId member. Deserialization cannot assign it afterwards, so the
        /// value must come through the constructor.
        /// </summary>
        private static JsonPropertyInfo[] FileCommandIngestPropInit(JsonSerializerOptions options)
        {
            // The array length is the member count, one, and it must grow along with the info
            // entries if the type gains members.
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<global::System.Guid>
            {
                // The getter casts the boxed object to Ingest, so it fails on any other type. The
                // setter always throws InvalidOperationException, so FileId is only ever filled
                // through the constructor parameter with the same name.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest)obj).FileId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FileId",
                JsonPropertyName = null,
            };

            // Converter is null, so CreatePropertyInfo uses the Guid converter found through the
            // options.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>
        /// The fast path used when serialization can bypass the converter pipeline. It writes the
        /// shape by hand, so it must stay in step with the property list above.
        /// </summary>
        private void FileCommandIngestSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest value)
        {
            // A null instance becomes a JSON null literal and not an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Produces a one-member object; Utf8JsonWriter writes a Guid in hyphenated "D" form,
            // for example {"FileId":"1b4e28ba-2fa1-11d2-883f-0016d3cca427"} if PropName_FileId
            // holds that text.
            writer.WriteStartObject();
            writer.WriteString(PropName_FileId, value.FileId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Supplies the constructor's parameter list, which the deserializer uses to route the JSON
        /// member into the args array that the creator reads.
        /// </summary>
        private static JsonParameterInfoValues[] FileCommandIngestCtorParamInit() => new JsonParameterInfoValues[]
        {
            new ()
            {
                // The Name must equal the property's PropertyName so the incoming member lands at
                // Position 0. HasDefaultValue is false, so no optional default is declared for it.
                Name = "FileId",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid),
            },
        };

        /// <summary>
        /// Typed entry point for List metadata, resolved lazily through Options and not through
        /// Create_ChatMessageQueryList directly.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List> ChatMessageQueryList
        {
            // The ??= stores the first result, so later reads return the same instance without
            // another lookup. The cast holds only because the info resolved for List is a
            // JsonTypeInfo<List>.
            get => _ChatMessageQueryList ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List));
        }

        /// <summary>
        /// Same construction as for Ingest, but for List, whose one constructor argument is
        /// ChatSessionId.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List> Create_ChatMessageQueryList(JsonSerializerOptions options)
        {
            // When a runtime custom converter supplies the info, the object metadata in this block
            // is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List> objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List>
                {
                    // List has no parameterless creation path, so every deserialized List comes
                    // from this creator with args[0] cast to Guid.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List(
                        ChatSessionId: (global::System.Guid)args[0]),
                    PropertyMetadataInitializer = _ => ChatMessageQueryListPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatMessageQueryListCtorParamInit,
                    SerializeHandler = ChatMessageQueryListSerializeHandler,
                };

                // Builds the object info from the values above. Number handling is then left to
                // the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both paths, so the returned info always points back to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lists the one ChatSessionId member, read through the getter and never assigned after
        /// construction.
        /// </summary>
        private static JsonPropertyInfo[] ChatMessageQueryListPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<global::System.Guid>
            {
                // The getter reads ChatSessionId from a List. The throwing setter means the value
                // can only arrive through the constructor.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List)obj).ChatSessionId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ChatSessionId",
                JsonPropertyName = null,
            };

            // The null Converter defers to the options' Guid handling.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes List by hand: null becomes JSON null, and anything else becomes an object with
        /// one Guid string member.
        /// </summary>
        private void ChatMessageQueryListSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.List value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The member name comes from the shared PropName_ChatSessionId value, so the written
            // key follows that value and not a literal here.
            writer.WriteStartObject();
            writer.WriteString(PropName_ChatSessionId, value.ChatSessionId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// A single parameter at Position 0, matching the args[0] read by the List creator.
        /// </summary>
        private static JsonParameterInfoValues[] ChatMessageQueryListCtorParamInit() => new JsonParameterInfoValues[]
        {
            new ()
            {
                // Must match the PropertyName ChatSessionId so the JSON member binds to the
                // constructor argument.
                Name = "ChatSessionId",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid),
            },
        };

        /// <summary>
        /// Cached accessor for Single metadata, filled on first read from Options.GetTypeInfo.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single> ChatMessageQuerySingle
        {
            // After the first successful read, the backing field short-circuits every later call.
            get => _ChatMessageQuerySingle ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single));
        }

        /// <summary>
        /// Builds Single metadata unless a runtime custom converter takes precedence, then records
        /// this context as the resolver.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single> Create_ChatMessageQuerySingle(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single> objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single>
                {
                    // Single is built only through its constructor, from an Id read into args[0].
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single(
                        Id: (global::System.Guid)args[0]),
                    PropertyMetadataInitializer = _ => ChatMessageQuerySinglePropInit(options),
                    ConstructorParameterMetadataInitializer = ChatMessageQuerySingleCtorParamInit,
                    SerializeHandler = ChatMessageQuerySingleSerializeHandler,
                };

                // From here on, Single behaves like the other types in this file: it has no
                // type-level number handling, and this context is stamped as its resolver.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// One entry for Id. The array size and the single info must change together.
        /// </summary>
        private static JsonPropertyInfo[] ChatMessageQuerySinglePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<global::System.Guid>
            {
                // The getter casts to Single and reads Id. The setter throws, so the constructor
                // is the only way Id is set.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
            };

            // Uses the Guid converter from the options because no converter is given here.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>
        /// Serializes Single without the general converter path and emits null for a null instance.
        /// </summary>
        private void ChatMessageQuerySingleSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.Single value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Writes under PropName_Id, so the key matches the PropertyName only while that value
            // stays in step with it.
            writer.WriteStartObject();
            writer.WriteString(PropName_Id, value.Id);
            writer.WriteEndObject();
        }

        /// <summary>
        /// One constructor parameter named Id at Position 0, typed Guid to match the creator's
        /// cast.
        /// </summary>
        private static JsonParameterInfoValues[] ChatMessageQuerySingleCtorParamInit() => new JsonParameterInfoValues[]
        {
            new ()
            {
                Name = "Id",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid),
            },
        };

        /// <summary>
        /// Lazily resolved metadata for StreamCompletionResult, cached in its backing field on
        /// first access.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult> ChatMessageQueryStreamCompletionResult
        {
            // The cast assumes Options returns the typed info for this exact type.
            get => _ChatMessageQueryStreamCompletionResult ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult));
        }

        /// <summary>
        /// Follows the same pattern: it honours a runtime custom converter if one exists and
        /// otherwise builds object info for the one ResponseMessageId member.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult> Create_ChatMessageQueryStreamCompletionResult(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult> objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult>
                {
                    // Deserialization requires ResponseMessageId at args[0] because no
                    // parameterless creator is offered.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult(
                        ResponseMessageId: (global::System.Guid)args[0]),
                    PropertyMetadataInitializer = _ => ChatMessageQueryStreamCompletionResultPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatMessageQueryStreamCompletionResultCtorParamInit,
                    SerializeHandler = ChatMessageQueryStreamCompletionResultSerializeHandler,
                };

                // Combines the initializers and handler. Number handling falls back to the
                // options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Applied after both branches, so even converter-backed info reports this context as
            // its origin.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Declares ResponseMessageId as a public, non-virtual property that is read-only after
        /// construction.
        /// </summary>
        private static JsonPropertyInfo[] ChatMessageQueryStreamCompletionResultPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<global::System.Guid>
            {
                // Reading casts the object to StreamCompletionResult. Writing through the setter
                // throws, so the value can only come from the constructor.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult)obj).ResponseMessageId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ResponseMessageId",
                JsonPropertyName = null,
            };

            // The Guid converter is resolved from the options because Converter is null.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>
        /// The fast-path writer for StreamCompletionResult: it writes null for null, otherwise an
        /// object with one Guid string member.
        /// </summary>
        private void ChatMessageQueryStreamCompletionResultSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.ChatMessageQuery.StreamCompletionResult value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The writer calls must stay balanced, with one start and one end around the single
            // member.
            writer.WriteStartObject();
            writer.WriteString(PropName_ResponseMessageId, value.ResponseMessageId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Maps ResponseMessageId to constructor Position 0, which the creator reads as args[0].
        /// </summary>
        private static JsonParameterInfoValues[] ChatMessageQueryStreamCompletionResultCtorParamInit() => new JsonParameterInfoValues[]
        {
            new ()
            {
                // The Name equals the PropertyName, which is how the incoming JSON member is
                // matched to this parameter.
                Name = "ResponseMessageId",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid),
            },
        };
    }
}
