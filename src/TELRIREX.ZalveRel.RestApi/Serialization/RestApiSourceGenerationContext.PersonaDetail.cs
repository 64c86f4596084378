using TELRIREX.ZalveRel.RestApi.Models;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    /// <summary>
    /// AOT-compatible JSON serialization context for the TELRIREX Chat REST API.
    /// </summary>
    [JsonSerializable(typeof(ClientContext))]
    [JsonSerializable(typeof(Protocols.Commands.ChatMessageCommand.RegenerateAssistantMessage), TypeInfoPropertyName = "ChatMessageCommandRegenerateAssistantMessage")]
    [JsonSerializable(typeof(Result<ChatMessage, ChatErrorInfo>))]
    [JsonSerializable(typeof(Protocols.Commands.ChatMessageCommand.ResendUserMessage), TypeInfoPropertyName = "ChatMessageCommandResendUserMessage")]
    [JsonSerializable(typeof(Protocols.Commands.ChatMessageCommand.Send), TypeInfoPropertyName = "ChatMessageCommandSend")]
    [JsonSerializable(typeof(Result<ChatMessageSendResult, ChatErrorInfo>))]
    [JsonSerializable(typeof(Protocols.Commands.ChatMessageCommand.SetActiveSuccessor), TypeInfoPropertyName = "ChatMessageCommandSetActiveSuccessor")]
    [JsonSerializable(typeof(Protocols.Commands.ChatMessageCommand.SetUserFeedback), TypeInfoPropertyName = "ChatMessageCommandSetUserFeedback")]
    [JsonSerializable(typeof(UserFeedback))]
    [JsonSerializable(typeof(Protocols.Commands.ChatMessageCommand.StreamCompletion), TypeInfoPropertyName = "ChatMessageCommandStreamCompletion")]
    [JsonSerializable(typeof(IAsyncEnumerable<string>))]
    [JsonSerializable(typeof(Protocols.Commands.ChatSessionCommand.Delete), TypeInfoPropertyName = "ChatSessionCommandDelete")]
    [JsonSerializable(typeof(Protocols.Commands.ChatSessionCommand.Rename), TypeInfoPropertyName = "ChatSessionCommandRename")]
    [JsonSerializable(typeof(Protocols.Commands.ChatSessionCommand.Start), TypeInfoPropertyName = "ChatSessionCommandStart")]
    [JsonSerializable(typeof(Result<ChatSessionStartResult, ChatErrorInfo>))]
    [JsonSerializable(typeof(Protocols.Commands.FileCommand.AddByHash), TypeInfoPropertyName = "FileCommandAddByHash")]
    [JsonSerializable(typeof(Models.File))]
    [JsonSerializable(typeof(Protocols.Commands.FileCommand.ChunkedUploadChunk), TypeInfoPropertyName = "FileCommandChunkedUploadChunk")]
    [JsonSerializable(typeof(Result<Unit, FileUploadError>))]
    [JsonSerializable(typeof(Protocols.Commands.FileCommand.ChunkedUploadFinalize), TypeInfoPropertyName = "FileCommandChunkedUploadFinalize")]
    [JsonSerializable(typeof(Result<Models.File, FileUploadError>))]
    [JsonSerializable(typeof(Protocols.Commands.FileCommand.ChunkedUploadStart), TypeInfoPropertyName = "FileCommandChunkedUploadStart")]
    [JsonSerializable(typeof(Result<FileChunkedUploadSession, FileUploadError>))]
    [JsonSerializable(typeof(Protocols.Commands.FileCommand.Ingest), TypeInfoPropertyName = "FileCommandIngest")]
    [JsonSerializable(typeof(IAsyncEnumerable<IngestionStatus>))]
    [JsonSerializable(typeof(System.Collections.Generic.IAsyncEnumerator<IngestionStatus>))]
    [JsonSerializable(typeof(Protocols.Queries.ChatMessageQuery.List), TypeInfoPropertyName = "ChatMessageQueryList")]
    [JsonSerializable(typeof(List<ChatMessage>))]
    [JsonSerializable(typeof(Protocols.Queries.ChatMessageQuery.Single), TypeInfoPropertyName = "ChatMessageQuerySingle")]
    [JsonSerializable(typeof(Protocols.Queries.ChatMessageQuery.StreamCompletionResult), TypeInfoPropertyName = "ChatMessageQueryStreamCompletionResult")]
    [JsonSerializable(typeof(Result<ChatMessageCompletionStreamResult, ChatErrorInfo>))]
    [JsonSerializable(typeof(Protocols.Queries.ChatSessionQuery.List), TypeInfoPropertyName = "ChatSessionQueryList")]
    [JsonSerializable(typeof(List<ChatSession>))]
    [JsonSerializable(typeof(Protocols.Queries.PersonaQuery.Detail), TypeInfoPropertyName = "PersonaQueryDetail")]
    [JsonSerializable(typeof(PersonaDetail))]
    [JsonSerializable(typeof(Protocols.Queries.PersonaQuery.List), TypeInfoPropertyName = "PersonaQueryList")]
    [JsonSerializable(typeof(List<Persona>))]
    [JsonSerializable(typeof(Protocols.Queries.PersonaQuery.Single), TypeInfoPropertyName = "PersonaQuerySingle")]
    [JsonSerializable(typeof(Protocols.Queries.TokenCountQuery.Text), TypeInfoPropertyName = "TokenCountQueryText")]
    [System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.10.46610")]
    internal partial class RestApiSourceGenerationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PersonaBuilderSettingsCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Enabled",
                ParameterType = typeof(bool),
                Position = 0,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "AllowedFileExtensions",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, long?>),
                Position = 1,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "MaxFileCount",
                ParameterType = typeof(int),
                Position = 2,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "MaxFileSize",
                ParameterType = typeof(long),
                Position = 3,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail> PersonaDetail
        {
            get => _PersonaDetail ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail))!;
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail> Create_PersonaDetail(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static (args) => new global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail((global::System.Guid)args[0], (string)args[1], (string)args[2], (global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>)args[3]),
                    PropertyMetadataInitializer = _ => PersonaDetailPropInit(options),
                    ConstructorParameterMetadataInitializer = PersonaDetailCtorParamInit,
                    SerializeHandler = PersonaDetailSerializeHandler,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PersonaDetailPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail)obj).Name,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail)obj).Description,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail)obj).EmbeddingCollections,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EmbeddingCollections",
                JsonPropertyName = null,
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>>(options, info3);

            return properties;
        }

        private void PersonaDetailSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.PersonaDetail? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_Id, value.Id);
            writer.WriteString(PropName_Name, value.Name);
            writer.WriteString(PropName_Description, value.Description);
            writer.WritePropertyName(PropName_EmbeddingCollections);
            IReadOnlyListEmbeddingCollectionInfoSerializeHandler(writer, value.EmbeddingCollections);
            writer.WriteEndObject();
        }


        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PersonaDetailCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Id",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(string)!,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Description",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default(string)!,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "EmbeddingCollections",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>)!,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>> ResultChatMessageChatErrorInfo
        {
            get => _ResultChatMessageChatErrorInfo ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>))!;
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>> Create_ResultChatMessageChatErrorInfo(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static (args) => new global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>((global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage?)args[0], (global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo?)args[1], (bool)args[2]),
                    PropertyMetadataInitializer = _ => ResultChatMessageChatErrorInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = ResultChatMessageChatErrorInfoCtorParamInit,
                    SerializeHandler = ResultChatMessageChatErrorInfoSerializeHandler,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ResultChatMessageChatErrorInfoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).Value,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("The member 'Result.Value' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
                IgnoreCondition = null,
                HasJsonInclude = true,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).Error,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("The member 'Result.Error' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
                IgnoreCondition = null,
                HasJsonInclude = true,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Error",
                JsonPropertyName = null,
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo>)obj).IsSuccess,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("The member 'Result.IsSuccess' has been annotated with the JsonIncludeAttribute but is not visible to the source generator."),
                IgnoreCondition = null,
                HasJsonInclude = true,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSuccess",
                JsonPropertyName = null,
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);

            return properties;
        }

        private void ResultChatMessageChatErrorInfoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.Result<global::TELRIREX.ZalveRel.RestApi.Models.ChatMessage, global::TELRIREX.ZalveRel.RestApi.Models.ChatErrorInfo> value)
        {
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Value);
            ChatMessageSerializeHandler(writer, value.Value);
            writer.WritePropertyName(PropName_Error);
            ChatErrorInfoSerializeHandler(writer, value.Error);
            writer.WriteBoolean(PropName_IsSuccess, value.IsSuccess);
            writer.WriteEndObject();
        }
    }
}
