/*
 * Supplies System.Text.Json source-generated metadata and fast-path writers for the ChatMessage
 * and ChatMessageCompletionStreamResult models. For ChatMessage it provides the property metadata
 * array, the constructor-parameter metadata and a handler that writes an instance straight to a
 * Utf8JsonWriter. For the stream result it also builds the JsonTypeInfo that ties its property
 * metadata, constructor metadata and writer together. That type info is resolved lazily through
 * the options, cached in a backing field and stamped with this context as its originating
 * resolver. Properties marked WhenWritingNull are skipped on null by both the metadata and the
 * hand-written writers, so the two must stay in agreement.
 */
namespace TELRIREX.ZalveRel.RestApi.Serialization {
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;


    /// <summary>
    /// Source generated Json serialization implementation for RestApiSourceGenerationContext.
    /// </summary>
    internal partial class RestApiSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the eight property descriptors the serializer uses for ChatMessage when it goes
        /// through metadata rather than the fast-path writer, for example when reading JSON. Each
        /// descriptor is created against the given options, so converters configured there for the
        /// property types apply.
        /// </summary>
        private static JsonPropertyInfo[] ChatMessagePropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of infoN blocks below; assigning a ninth entry
            // would throw IndexOutOfRangeException.
            var properties = new JsonPropertyInfo[8];

            // Each getter and setter casts the untyped object to ChatMessage, so this metadata
            // must only be paired with ChatMessage instances.
            var info0 = new JsonPropertyInfoValues<global::System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).Id,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null
            };
            // CreatePropertyInfo turns the plain values into a live JsonPropertyInfo bound to
            // these options.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<global::System.DateTimeOffset>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).Timestamp,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Timestamp",
                JsonPropertyName = null
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<global::System.Guid?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).PredecessorId,
                Setter = static (obj, value) => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).PredecessorId = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PredecessorId",
                JsonPropertyName = null
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new JsonPropertyInfoValues<global::System.Guid?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).SuccessorId,
                Setter = static (obj, value) => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).SuccessorId = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SuccessorId",
                JsonPropertyName = null
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // Converter is null here, so how AuthorRole is written is decided by the
            // ChatAuthorRole type info resolved from the options.
            var info4 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatAuthorRole>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).AuthorRole,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AuthorRole",
                JsonPropertyName = null
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // Content has no ignore condition, so a null Content is emitted as an explicit JSON
            // null rather than omitted.
            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).Content,
                Setter = static (obj, value) => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).Content = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Content",
                JsonPropertyName = null
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            // The declared type is the read-only list interface, so when reading, the serializer
            // builds its own list instance to hand to the setter or constructor.
            var info6 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).EmbeddingContentRefs,
                Setter = static (obj, value) => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).EmbeddingContentRefs = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EmbeddingContentRefs",
                JsonPropertyName = null
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            // UserFeedback is settable and omitted when null; when present it is written through
            // UserFeedbackSerializeHandler on the fast path.
            var info7 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).UserFeedback,
                Setter = static (obj, value) => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage)obj).UserFeedback = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "UserFeedback",
                JsonPropertyName = null
            };
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

            return properties;
        }

        /// <summary>
        /// Writes a ChatMessage without per-property metadata lookups, in a fixed order: Id,
        /// Timestamp, the two optional Guids, AuthorRole, Content, then the optional list and
        /// feedback. For example, a message with PredecessorId null and SuccessorId set produces an
        /// object containing Id, Timestamp, SuccessorId, AuthorRole and Content, and no
        /// PredecessorId key.
        /// </summary>
        private void ChatMessageSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage? value)
        {
            // A null message becomes the JSON literal null, not an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Utf8JsonWriter writes the Guid as a string in its standard hyphenated form and the
            // DateTimeOffset as an ISO 8601 string.
            writer.WriteString(PropName_Id, value.Id);
            writer.WriteString(PropName_Timestamp, value.Timestamp);
            {
                // Each optional member is read once into a block-scoped local, so its getter runs
                // once and the name __value can be reused in the following blocks.
                var __value = value.PredecessorId;
                if (__value.HasValue)
                {
                    writer.WritePropertyName(PropName_PredecessorId);
                    // Goes through the NullableGuid type info rather than writing the Guid
                    // directly, so a Guid? converter configured in the options is honored.
                    JsonSerializer.Serialize(writer, __value, NullableGuid);
                }
            }

            {
                var __value = value.SuccessorId;
                if (__value.HasValue)
                {
                    writer.WritePropertyName(PropName_SuccessorId);
                    JsonSerializer.Serialize(writer, __value, NullableGuid);
                }
            }

            writer.WritePropertyName(PropName_AuthorRole);
            // AuthorRole is always written; its form comes from the ChatAuthorRole type info
            // rather than from a fixed number or string.
            JsonSerializer.Serialize(writer, value.AuthorRole, ChatAuthorRole);
            // Given a null string, WriteString emits JSON null, which is consistent with Content
            // having no ignore condition in the metadata.
            writer.WriteString(PropName_Content, value.Content);
            {
                var __value = value.EmbeddingContentRefs;
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_EmbeddingContentRefs);
                    // List writing is delegated to the same handler
                    // ChatMessageCompletionStreamResultSerializeHandler uses, so both types write
                    // EmbeddingContentRef lists identically.
                    IReadOnlyListEmbeddingContentRefSerializeHandler(writer, __value);
                }
            }

            {
                var __value = value.UserFeedback;
                // The property name is written only inside the null check; writing it before the
                // check would leave a dangling name when the value is skipped.
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_UserFeedback);
                    UserFeedbackSerializeHandler(writer, __value);
                }
            }

            // Every path after WriteStartObject reaches this call, since optional members only
            // skip their own blocks, so the object is always closed.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes ChatMessage's constructor parameters in position order 0 to 7; that position
        /// is the index of each value in the argument array passed to the object creator.
        /// Parameters bind to the JSON properties of the same name, matched case-insensitively.
        /// With HasDefaultValue false throughout, a property missing from the input yields the
        /// listed DefaultValue: Guid.Empty for id, null for the optional Guids,
        /// ChatAuthorRole.System for authorRole and null for content.
        /// </summary>
        private static JsonParameterInfoValues[] ChatMessageCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // Renaming this parameter without renaming the Id property would stop Id from
                // binding to the constructor when reading.
                Name = "id",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!
            },
            new()
            {
                Name = "timestamp",
                ParameterType = typeof(global::System.DateTimeOffset),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(global::System.DateTimeOffset)!
            },
            new()
            {
                Name = "predecessorId",
                ParameterType = typeof(global::System.Guid?),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null
            },
            new()
            {
                Name = "successorId",
                ParameterType = typeof(global::System.Guid?),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null
            },
            new()
            {
                Name = "authorRole",
                ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatAuthorRole),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = global::TELRIREX.ZalveRel.RestApi.Models.ChatAuthorRole.System
            },
            new()
            {
                Name = "content",
                ParameterType = typeof(string),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null
            },
            new()
            {
                Name = "embeddingContentRefs",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = null
            },
            new()
            {
                Name = "userFeedback",
                ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.UserFeedback),
                Position = 7,
                HasDefaultValue = false,
                DefaultValue = null
            }
        };
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult> ChatMessageCompletionStreamResult => _ChatMessageCompletionStreamResult ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult));

        /// <summary>
        /// Produces the type info for ChatMessageCompletionStreamResult, preferring a type info
        /// built for a runtime custom converter when the options supply one. Otherwise it assembles
        /// metadata that constructs the object through its one-argument constructor and writes it
        /// with the fast-path handler below.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult> Create_ChatMessageCompletionStreamResult(JsonSerializerOptions options)
        {
            // When this returns true, the converter-based type info is kept and all the generated
            // metadata below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult>
                {
                    // ObjectCreator is null because instances are built only through the
                    // parameterized constructor, whose args[0] is the ResponseReferences list.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult((global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>)args[0]),
                    PropertyMetadataInitializer = _ => ChatMessageCompletionStreamResultPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatMessageCompletionStreamResultCtorParamInit,
                    SerializeHandler = ChatMessageCompletionStreamResultSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult>(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both paths, so a type info from the custom-converter branch is also
            // attributed to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the single descriptor for ResponseReferences; its setter throws because the
        /// property is init-only, so a value read from JSON reaches the object only through
        /// constructor argument 0.
        /// </summary>
        private static JsonPropertyInfo[] ChatMessageCompletionStreamResultPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult)obj).ResponseReferences,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ResponseReferences",
                JsonPropertyName = null
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes a stream result as an object with one ResponseReferences member. A null result
        /// becomes JSON null.
        /// </summary>
        private void ChatMessageCompletionStreamResultSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.ChatMessageCompletionStreamResult? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The name is written without a null check, matching the metadata's lack of an ignore
            // condition; the list handler receives the value as it is.
            writer.WritePropertyName(PropName_ResponseReferences);
            IReadOnlyListEmbeddingContentRefSerializeHandler(writer, value.ResponseReferences);
            writer.WriteEndObject();
        }
    }
}
