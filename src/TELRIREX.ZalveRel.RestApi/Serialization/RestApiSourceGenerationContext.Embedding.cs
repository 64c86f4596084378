#pragma warning disable CS0618

namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::TELRIREX.ZalveRel.RestApi.Models;

    internal partial class RestApiSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the three property descriptors for EmbeddingCollectionInfo, each bound to the
        /// options passed in, so type info built for different options gets its own property set.
        /// </summary>
        private static JsonPropertyInfo[] EmbeddingCollectionInfoPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of descriptors filled below; slots 0 to 2
            // hold Key, Name and Children in that order.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            // Every setter in this method throws, because the properties are init-only. Reading
            // JSON into EmbeddingCollectionInfo therefore has to supply values through constructor
            // parameters whose names match these property names. A null Converter leaves converter
            // choice to the options.
            var info0 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo)obj).Key,
                Setter = static (obj, value) => { throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Key",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo)obj).Name,
                Setter = static (obj, value) => { throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // Children is the only property here with WhenWritingNull, so a null list is left out
            // of the JSON instead of being written as a null literal. The serialize handler below
            // keeps the same rule by hand.
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo)obj).Children,
                Setter = static (obj, value) => { throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Children",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes one EmbeddingCollectionInfo as a JSON object without going through the property
        /// descriptors. A null instance becomes the JSON null literal and nothing else is written.
        /// </summary>
        private void EmbeddingCollectionInfoSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The key is written as a nested object through the EmbeddingKey handler, not as a
            // plain string.
            writer.WritePropertyName(PropName_Key);
            EmbeddingKeySerializeHandler(writer, value.Key);

            // Utf8JsonWriter.WriteString writes a JSON null when the string is null, so Name is
            // always present in the output.
            writer.WriteString(PropName_Name, value.Name);

            // Children is read once into a local so that the null check and the write see the same
            // value. When it is null, neither the property name nor a value is written.
            global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo> valueChildren = value.Children;
            if (valueChildren != null)
            {
                writer.WritePropertyName(PropName_Children);
                IReadOnlyListEmbeddingCollectionInfoSerializeHandler(writer, valueChildren);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the three constructor arguments by name, type and position. Positions must
        /// follow the constructor's parameter order. Because no parameter has a default value, a
        /// property missing from the JSON is passed as the listed default, which is null for Name
        /// and Children.
        /// </summary>
        private static JsonParameterInfoValues[] EmbeddingCollectionInfoCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Key",
                ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey)!
            },
            new()
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null!
            },
            new()
            {
                Name = "Children",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null!
            },
        };

        /// <summary>
        /// Resolves the EmbeddingContentRef type info through Options on first access and caches it
        /// in a backing field, so later reads skip the lookup.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef> EmbeddingContentRef
        {
            get => _EmbeddingContentRef ?? (_EmbeddingContentRef = (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef)));
        }

        /// <summary>
        /// Returns type info for EmbeddingContentRef. When TryGetTypeInfoForRuntimeCustomConverter
        /// returns false, the type info is built from the metadata below; otherwise the one it
        /// outputs is used as is.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef> Create_EmbeddingContentRef(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>
                {
                    // With no parameterless creator, instances are made only through the
                    // four-argument constructor. args[0] to args[3] are cast in the order of the
                    // positions in EmbeddingContentRefCtorParamInit, so the two lists must change
                    // together.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey)args[0], (string)args[1], (string)args[2], (string[])args[3]),
                    PropertyMetadataInitializer = _ => EmbeddingContentRefPropInit(options),
                    ConstructorParameterMetadataInitializer = EmbeddingContentRefCtorParamInit,
                    SerializeHandler = EmbeddingContentRefSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>(options, objectInfo);
                // Null means this type sets no number-handling rule of its own.
                jsonTypeInfo.NumberHandling = null;
            }

            // Both branches record this context as the resolver that produced the type info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the four property descriptors for EmbeddingContentRef: EmbeddingKey, Content,
        /// Permalink and Breadcrumb, in slots 0 to 3.
        /// </summary>
        private static JsonPropertyInfo[] EmbeddingContentRefPropInit(JsonSerializerOptions options)
        {
            // The array length must match the four descriptors assigned below.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef)obj).EmbeddingKey,
                Setter = static (obj, value) => { throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EmbeddingKey",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef)obj).Content,
                Setter = static (obj, value) => { throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Content",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef)obj).Permalink,
                Setter = static (obj, value) => { throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Permalink",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // Breadcrumb is a string array with the default ignore condition, unlike Children
            // above. Its setter also throws, so it can only be filled through the constructor.
            var info3 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef)obj).Breadcrumb,
                Setter = static (obj, value) => { throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Breadcrumb",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes an EmbeddingContentRef as a JSON object in the same property order as the
        /// descriptors. A null instance becomes the JSON null literal.
        /// </summary>
        private void EmbeddingContentRefSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The embedding key is written as a nested object, the same way
            // EmbeddingCollectionInfo writes its Key.
            writer.WritePropertyName(PropName_EmbeddingKey);
            EmbeddingKeySerializeHandler(writer, value.EmbeddingKey);

            // A null Content or Permalink is written as a JSON null, not left out.
            writer.WriteString(PropName_Content, value.Content);

            writer.WriteString(PropName_Permalink, value.Permalink);

            // Breadcrumb is written with no null check here, so the array is passed to
            // StringArraySerializeHandler as it stands.
            writer.WritePropertyName(PropName_Breadcrumb);
            StringArraySerializeHandler(writer, value.Breadcrumb);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists the constructor parameters that the creator in Create_EmbeddingContentRef reads by
        /// index. Position 0 is the key, then Content, Permalink and Breadcrumb.
        /// </summary>
        private static JsonParameterInfoValues[] EmbeddingContentRefCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "EmbeddingKey",
                ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey)!
            },
            new()
            {
                Name = "Content",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null!
            },
            new()
            {
                Name = "Permalink",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null!
            },
            new()
            {
                Name = "Breadcrumb",
                ParameterType = typeof(string[]),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null!
            },
        };

        /// <summary>
        /// Same lazy pattern as EmbeddingContentRef: the first access asks Options for EmbeddingKey
        /// type info and stores it in the backing field.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey> EmbeddingKey
        {
            get => _EmbeddingKey ?? (_EmbeddingKey = (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey)));
        }

        /// <summary>
        /// Builds EmbeddingKey type info unless a runtime custom converter already supplies one,
        /// and marks this context as its resolver either way.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey> Create_EmbeddingKey(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>
                {
                    // New instances come from the parameterless creator returning default, and no
                    // constructor-parameter table is given. Any values read into an EmbeddingKey
                    // must therefore come through property setters, not constructor arguments.
                    ObjectCreator = () => default,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EmbeddingKeyPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = EmbeddingKeySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the single Key property of EmbeddingKey.
        /// </summary>
        private static JsonPropertyInfo[] EmbeddingKeyPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            // No setter is supplied for Key, so this descriptor exposes it only through the
            // getter.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey)obj).Key,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Key",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes an EmbeddingKey as an object holding its one Key string. It takes the value
        /// without a null check and always writes an object, unlike the other two handlers.
        /// </summary>
        private void EmbeddingKeySerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey value)
        {
            writer.WriteStartObject();
            writer.WriteString(PropName_Key, value.Key);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Same cached-lookup pattern for the File model: the first read resolves its type info
        /// through Options and stores it in the backing field.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.File> File
        {
            get => _File ?? (_File = (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.File>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.File)));
        }
    }
}
