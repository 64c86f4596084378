#pragma warning disable CS0618

namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    internal partial class RestApiSourceGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the metadata for ClientUserInterfaceSettings from the given options and returns
        /// it tagged with this context.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings> Create_ClientUserInterfaceSettings(JsonSerializerOptions options)
        {
            // When the helper yields a type info for the options (by its name, one backed by a
            // custom converter), the object descriptor below is skipped and that info is used as
            // is.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings>
                {
                    // With ObjectCreator null, deserialization has no parameterless path and
                    // always goes through the argument-array creator. The creator calls the
                    // parameterless constructor and assigns both init-only properties in an object
                    // initializer; for example args ["Hi", 1 hour] give Disclaimer "Hi" and
                    // DisclaimerAcknowledgementMaxAge of one hour. The indexes 0 and 1 must match
                    // the Position values in ClientUserInterfaceSettingsCtorParamInit.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings() { Disclaimer = (string)args[0], DisclaimerAcknowledgementMaxAge = (global::System.TimeSpan)args[1] },
                    PropertyMetadataInitializer = _ => ClientUserInterfaceSettingsPropInit(options),
                    ConstructorParameterMetadataInitializer = ClientUserInterfaceSettingsCtorParamInit,
                    SerializeHandler = ClientUserInterfaceSettingsSerializeHandler
                };

                // The descriptor is turned into a JsonTypeInfo bound to these options; the
                // property and parameter initializers are passed as delegates rather than called
                // at this point.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings>(options, objectInfo);
                // Null sets no number handling for the type itself, leaving it to whatever the
                // options and properties specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so a converter-backed info and a descriptor-built info are
            // tagged with this context in the same way.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Resolved through Options on first read and stored in the backing field, so later reads
        /// skip the lookup; the cast holds because the requested type is
        /// ClientUserInterfaceSettings.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings> ClientUserInterfaceSettings => _ClientUserInterfaceSettings ?? (_ClientUserInterfaceSettings = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings)));

        /// <summary>
        /// Writes a ClientUserInterfaceSettings as a JSON object without going through a converter;
        /// ClientContextSerializeHandler calls it directly for its nested settings.
        /// </summary>
        private void ClientUserInterfaceSettingsSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings value)
        {
            // A null value becomes a JSON null rather than an empty object, so a ClientContext
            // whose ClientUserInterfaceSettings is null writes that property with a null value.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();

            // The string goes straight to the writer; the TimeSpan is handed to JsonSerializer
            // with the context's TimeSpan type info, so its text form comes from that metadata.
            writer.WriteString(PropName_Disclaimer, value.Disclaimer);
            writer.WritePropertyName(PropName_DisclaimerAcknowledgementMaxAge);
            JsonSerializer.Serialize(writer, value.DisclaimerAcknowledgementMaxAge, TimeSpan);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the two properties of ClientUserInterfaceSettings, each with a getter for
        /// writing and a setter that throws, since values reach the object only through the
        /// constructor creator.
        /// </summary>
        private static JsonPropertyInfo[] ClientUserInterfaceSettingsPropInit(JsonSerializerOptions options)
        {
            // Size 2 matches the two descriptors filled below; indexes 0 and 1 follow the order of
            // the constructor parameters.
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings)obj).Disclaimer,
                Setter =
                                static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Disclaimer",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marking the property required makes deserialization fail when the JSON object lacks
            // it, instead of leaving the default.
            properties[0].IsRequired = true;
            var info1 = new JsonPropertyInfoValues<global::System.TimeSpan>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings)obj).DisclaimerAcknowledgementMaxAge,
                Setter =
                                static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DisclaimerAcknowledgementMaxAge",
                JsonPropertyName = null
            };

            // Same pattern as index 0: a required TimeSpan property whose value can only be set
            // through the creator's second argument.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;

            return properties;
        }

        /// <summary>
        /// Declares the creator's argument slots: each name is matched against a JSON property and
        /// the value is placed at the given Position of the array the creator reads.
        /// </summary>
        private static JsonParameterInfoValues[] ClientUserInterfaceSettingsCtorParamInit()
        {
            return new JsonParameterInfoValues[]
            {
                new JsonParameterInfoValues
                {
                    Name = "Disclaimer",
                    ParameterType = typeof(string),
                    Position = 0
                },
                new JsonParameterInfoValues
                {
                    Name = "DisclaimerAcknowledgementMaxAge",
                    ParameterType = typeof(global::System.TimeSpan),
                    Position = 1
                }
            };
        }

        /// <summary>
        /// Writes a ClientContext as one JSON object with its five properties in a fixed order; a
        /// null context becomes a JSON null.
        /// </summary>
        private void ClientContextSerializeHandler(Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Models.ClientContext value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();

            writer.WritePropertyName(PropName_ClientUserInterfaceSettings);
            // Calls the sibling handler directly, so a null settings value is written as null by
            // that handler's own check.
            ClientUserInterfaceSettingsSerializeHandler(writer, value.ClientUserInterfaceSettings);
            writer.WritePropertyName(PropName_FileSettings);
            // FileSettings and PersonaBuilderSettings are written through JsonSerializer with the
            // context's type infos for those models, not through a handler called directly.
            JsonSerializer.Serialize(writer, value.FileSettings, FileSettings);
            writer.WritePropertyName(PropName_PersonaBuilderSettings);
            JsonSerializer.Serialize(writer, value.PersonaBuilderSettings, PersonaBuilderSettings);
            writer.WritePropertyName(PropName_UsageSummary);
            // UsageSummary and UserInformation go to their own serialize handlers, which receive
            // the writer positioned just after each property name.
            UsageSummarySerializeHandler(writer, value.UsageSummary);
            writer.WritePropertyName(PropName_UserInformation);
            UserInformationSerializeHandler(writer, value.UserInformation);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the five ClientContext properties, all required, each with a getter and a
        /// throwing setter; array indexes follow the constructor parameter positions 0 to 4.
        /// </summary>
        private static JsonPropertyInfo[] ClientContextPropInit(JsonSerializerOptions options)
        {
            // Size 5 must match the five descriptors assigned below, or an index would be out of
            // range or a slot left null.
            var properties = new JsonPropertyInfo[5];

            var info0 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientContext),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ClientContext)obj).ClientUserInterfaceSettings,
                Setter =
                                static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ClientUserInterfaceSettings",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Required, so a JSON object missing ClientUserInterfaceSettings is rejected when
            // read.
            properties[0].IsRequired = true;
            var info1 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.FileSettings>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientContext),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ClientContext)obj).FileSettings,
                Setter =
                                static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FileSettings",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // FileSettings is required as well; the same holds for the three properties that
            // follow.
            properties[1].IsRequired = true;
            var info2 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientContext),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ClientContext)obj).PersonaBuilderSettings,
                Setter =
                                static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PersonaBuilderSettings",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            // PersonaBuilderSettings, at index 2, is required and can only be supplied through the
            // creator's third argument.
            properties[2].IsRequired = true;
            var info3 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.UsageSummary>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientContext),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ClientContext)obj).UsageSummary,
                Setter =
                                static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UsageSummary",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            // UsageSummary, at index 3, is required like the others.
            properties[3].IsRequired = true;
            var info4 = new JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.UserInformation>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientContext),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Models.ClientContext)obj).UserInformation,
                Setter =
                                static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserInformation",
                JsonPropertyName = null
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            // The last of the five required properties; its index 4 matches the final constructor
            // parameter position.
            properties[4].IsRequired = true;

            return properties;
        }

        /// <summary>
        /// Maps the five ClientContext property names to argument positions 0 to 4 of the creator's
        /// array, in the same order as ClientContextPropInit.
        /// </summary>
        private static JsonParameterInfoValues[] ClientContextCtorParamInit()
        {
            return new JsonParameterInfoValues[]
            {
                new JsonParameterInfoValues
                {
                    Name = "ClientUserInterfaceSettings",
                    ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.ClientUserInterfaceSettings),
                    Position = 0
                },
                new JsonParameterInfoValues
                {
                    Name = "FileSettings",
                    ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.FileSettings),
                    Position = 1
                },
                new JsonParameterInfoValues
                {
                    Name = "PersonaBuilderSettings",
                    ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings),
                    Position = 2
                },
                new JsonParameterInfoValues
                {
                    Name = "UsageSummary",
                    ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.UsageSummary),
                    Position = 3
                },
                new JsonParameterInfoValues
                {
                    Name = "UserInformation",
                    ParameterType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.UserInformation),
                    Position = 4
                }
            };
        }

        /// <summary>
        /// Cached like ClientUserInterfaceSettings: Options resolves the EmbeddingCollectionInfo
        /// metadata once, and the backing field holds it for later reads.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo> EmbeddingCollectionInfo => _EmbeddingCollectionInfo ?? (_EmbeddingCollectionInfo = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo)));

        /// <summary>
        /// Builds EmbeddingCollectionInfo metadata in the same way as
        /// Create_ClientUserInterfaceSettings, except that the creator calls a three-argument
        /// constructor.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo> Create_EmbeddingCollectionInfo(JsonSerializerOptions options)
        {
            // As for the other model, a converter-backed info from the helper replaces the
            // descriptor entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>
                {
                    // The creator passes args[0] as an EmbeddingKey, args[1] as a string and
                    // args[2] as a read-only list of EmbeddingCollectionInfo, so a collection can
                    // hold nested collections of the same type.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo(
                        (global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey)args[0],
                        (string)args[1],
                        (global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>)args[2]),
                    PropertyMetadataInitializer = _ => EmbeddingCollectionInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = EmbeddingCollectionInfoCtorParamInit,
                    SerializeHandler = EmbeddingCollectionInfoSerializeHandler
                };

                // Binds the descriptor to the options; the property and parameter initializers are
                // again supplied as delegates rather than run here.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Tags the info with this context whichever branch produced it, then returns it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0618
