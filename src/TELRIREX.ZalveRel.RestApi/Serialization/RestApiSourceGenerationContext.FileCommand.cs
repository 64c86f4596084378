using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using FileCommandChunkedUploadFinalize = TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize;
using FileCommandChunkedUploadStart = TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart;
using FileCommandIngest = TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest;

#nullable disable annotations

namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    internal partial class RestApiSourceGenerationContext : JsonSerializerContext
    {
        private static JsonPropertyInfo[] FileCommandChunkedUploadChunkPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];
            JsonPropertyInfoValues<System.Guid> info0 = new JsonPropertyInfoValues<global::System.Guid>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk)obj).Id,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<System.Guid>(options, info0);
            JsonPropertyInfoValues<long> info1 = new JsonPropertyInfoValues<long>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk)obj).Offset,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Offset",
                JsonPropertyName = null
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<long>(options, info1);
            JsonPropertyInfoValues<System.ReadOnlyMemory<byte>> info2 = new JsonPropertyInfoValues<global::System.ReadOnlyMemory<byte>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk)obj).Data,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Data",
                JsonPropertyName = null
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<System.ReadOnlyMemory<byte>>(options, info2);

            return properties;
        }

        private void FileCommandChunkedUploadChunkSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadChunk value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_Id, value.Id);
            writer.WriteNumber(PropName_Offset, value.Offset);
            writer.WritePropertyName(PropName_Data);
            JsonSerializer.Serialize(writer, value.Data, ReadOnlyMemoryByte);

            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] FileCommandChunkedUploadChunkCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "Id",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!
            },
            new JsonParameterInfoValues
            {
                Name = "Offset",
                ParameterType = typeof(long),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(long)!
            },
            new JsonParameterInfoValues
            {
                Name = "Data",
                ParameterType = typeof(global::System.ReadOnlyMemory<byte>),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default(global::System.ReadOnlyMemory<byte>)!
            }
        };

        public JsonTypeInfo<FileCommandChunkedUploadFinalize> FileCommandChunkedUploadFinalize => _FileCommandChunkedUploadFinalize ??= (JsonTypeInfo<FileCommandChunkedUploadFinalize>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize));

        private JsonTypeInfo<FileCommandChunkedUploadFinalize> Create_FileCommandChunkedUploadFinalize(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<FileCommandChunkedUploadFinalize>(options, out JsonTypeInfo<FileCommandChunkedUploadFinalize> jsonTypeInfo))
            {
                JsonObjectInfoValues<FileCommandChunkedUploadFinalize> objectInfo = new JsonObjectInfoValues<FileCommandChunkedUploadFinalize>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize((global::System.Guid)args[0], (global::System.ReadOnlyMemory<byte>)args[1]),
                    PropertyMetadataInitializer = _ => FileCommandChunkedUploadFinalizePropInit(options),
                    ConstructorParameterMetadataInitializer = FileCommandChunkedUploadFinalizeCtorParamInit,
                    SerializeHandler = FileCommandChunkedUploadFinalizeSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<FileCommandChunkedUploadFinalize>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] FileCommandChunkedUploadFinalizePropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];
            JsonPropertyInfoValues<System.Guid> info0 = new JsonPropertyInfoValues<global::System.Guid>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize)obj).Id,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<System.Guid>(options, info0);
            JsonPropertyInfoValues<System.ReadOnlyMemory<byte>> info1 = new JsonPropertyInfoValues<global::System.ReadOnlyMemory<byte>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize)obj).SHA256Hash,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SHA256Hash",
                JsonPropertyName = null
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<System.ReadOnlyMemory<byte>>(options, info1);

            return properties;
        }

        private void FileCommandChunkedUploadFinalizeSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadFinalize value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_Id, value.Id);
            writer.WritePropertyName(PropName_SHA256Hash);
            JsonSerializer.Serialize(writer, value.SHA256Hash, ReadOnlyMemoryByte);

            writer.WriteEndObject();
        }
        private static JsonParameterInfoValues[] FileCommandChunkedUploadFinalizeCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "Id",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)!
            },
            new JsonParameterInfoValues
            {
                Name = "SHA256Hash",
                ParameterType = typeof(global::System.ReadOnlyMemory<byte>),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(global::System.ReadOnlyMemory<byte>)!
            }
        };

        public JsonTypeInfo<FileCommandChunkedUploadStart> FileCommandChunkedUploadStart => _FileCommandChunkedUploadStart ??= (JsonTypeInfo<FileCommandChunkedUploadStart>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart));

        private JsonTypeInfo<FileCommandChunkedUploadStart> Create_FileCommandChunkedUploadStart(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<FileCommandChunkedUploadStart>(options, out JsonTypeInfo<FileCommandChunkedUploadStart> jsonTypeInfo))
            {
                JsonObjectInfoValues<FileCommandChunkedUploadStart> objectInfo = new JsonObjectInfoValues<FileCommandChunkedUploadStart>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart((string)args[0], (long)args[1]),
                    PropertyMetadataInitializer = _ => FileCommandChunkedUploadStartPropInit(options),
                    ConstructorParameterMetadataInitializer = FileCommandChunkedUploadStartCtorParamInit,
                    SerializeHandler = FileCommandChunkedUploadStartSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<FileCommandChunkedUploadStart>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] FileCommandChunkedUploadStartPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];
            JsonPropertyInfoValues<string> info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart)obj).FileName,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FileName",
                JsonPropertyName = null
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            JsonPropertyInfoValues<long> info1 = new JsonPropertyInfoValues<long>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart)obj).Size,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Size",
                JsonPropertyName = null
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<long>(options, info1);

            return properties;
        }

        private void FileCommandChunkedUploadStartSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.ChunkedUploadStart value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_FileName, value.FileName);
            writer.WriteNumber(PropName_Size, value.Size);

            writer.WriteEndObject();
        }
        private static JsonParameterInfoValues[] FileCommandChunkedUploadStartCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "FileName",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(string)!
            },
            new JsonParameterInfoValues
            {
                Name = "Size",
                ParameterType = typeof(long),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(long)!
            }
        };

        public JsonTypeInfo<FileCommandIngest> FileCommandIngest => _FileCommandIngest ??= (JsonTypeInfo<FileCommandIngest>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.FileCommand.Ingest));
    }
}
