/*
 * Supplies System.Text.Json source-generation metadata for two models, Persona and
 * PersonaBuilderSettings, as part of the serializer context. The property initializers build
 * JsonPropertyInfo arrays. Their getters read each model member, and their setters always throw,
 * so deserialized values reach the objects only through constructor arguments or the parameterized
 * creator. PersonaBuilderSettings also gets a lazily cached public JsonTypeInfo that is resolved
 * through Options.GetTypeInfo, and a Create method that builds object metadata unless a runtime
 * custom converter already supplied type info. Both dictionary members go through the
 * case-insensitive dictionary converter, and every PersonaBuilderSettings member is marked
 * required.
 */
#nullable disable
#pragma warning disable CS0618

namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    using TELRIREX.ZalveRel.RestApi.Models;
    using TELRIREX.ZalveRel.RestApi.Protocols;
    using TELRIREX.ZalveRel.RestApi.Protocols.Commands;
    using TELRIREX.ZalveRel.RestApi.Protocols.Queries;
    using TELRIREX.ZalveRel.RestApi.Serialization.Converters;
    using System;
    using System.Buffers;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using System.Runtime.InteropServices;
    using System.Linq.Expressions;

    internal partial class RestApiSourceGenerationContext : global::System.Text.Json.Serialization.JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the eight Persona property descriptors against the given options. Each getter
        /// casts the boxed object back to Persona before reading. Each setter throws because the
        /// members are init-only, so reading JSON fills Persona only through the constructor
        /// parameters listed by PersonaCtorParamInit, which use the same names and the same order.
        /// </summary>
        private static JsonPropertyInfo[] PersonaPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of descriptors filled below, and the index
            // order is the order in which members are written. Adding a member means growing this
            // array and adding a matching constructor parameter entry.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[8];
            // Id has no converter override and the default ignore condition, so it is always
            // written, including when it is Guid.Empty. A null JsonPropertyName means the output
            // name comes from PropertyName, after any naming policy in the options.
            var info0 = new JsonPropertyInfoValues<System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.Persona)obj).Id,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null
            };
            
            // CreatePropertyInfo binds the descriptor to these options, so converters and naming
            // are resolved against the same options instance that the context uses.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.Persona)obj).Name,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null
            };
            
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Description keeps the default ignore condition, so a null value is still written as
            // a JSON null. For example, a null Description produces "Description": null, whereas
            // the members from index 4 onward are left out entirely when they are null.
            var info2 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.Persona)obj).Description,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Description",
                JsonPropertyName = null
            };
            
            // Greeting follows the same rules as Description: it is written even when null, and it
            // can only be set through its constructor argument.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.Persona)obj).Greeting,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Greeting",
                JsonPropertyName = null
            };
            
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            // The descriptor's generic type is the nullable dictionary, while the converter cast
            // below targets the non-nullable form. Both are the same runtime type, so the cast
            // lines up.
            var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>?>
            {
                // The converter is a CaseInsensitiveIReadOnlyDictionaryJsonConverter<long?> passed
                // through ExpandConverter and then cast. If ExpandConverter returned a converter
                // for any other type, the cast would throw InvalidCastException while the metadata
                // is being built.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona),
                Converter = (JsonConverter<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>>)ExpandConverter(typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, long?>), new global::TELRIREX.ZalveRel.RestApi.Serialization.Converters.CaseInsensitiveIReadOnlyDictionaryJsonConverter<long?>(), options, true),
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.Persona)obj).ChatSessionAllowedFileExtensions,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ChatSessionAllowedFileExtensions",
                JsonPropertyName = null
            };
            
            // With WhenWritingNull, a Persona whose ChatSessionAllowedFileExtensions is null
            // produces no key for it at all. Individual dictionary values that are null are still
            // handled by the converter.
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            // ChatSessionMaxFileCount is int?, so a null count is omitted on write. On read, a
            // missing key leaves the constructor argument at null.
            var info5 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.Persona)obj).ChatSessionMaxFileCount,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ChatSessionMaxFileCount",
                JsonPropertyName = null
            };
            
            // Numbers are read and written with the default number handling from the options, so a
            // quoted number such as "5" is accepted only if the options allow it.
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
            // ChatSessionMaxFileSize is long? and follows the same omit-when-null rule as the file
            // count.
            var info6 = new JsonPropertyInfoValues<long?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.Persona)obj).ChatSessionMaxFileSize,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ChatSessionMaxFileSize",
                JsonPropertyName = null
            };
            
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
            // EmbeddingCollectionKeys uses the built-in list handling from the options, since no
            // converter is set, and it is omitted on write when null.
            var info7 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.Persona),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.Persona)obj).EmbeddingCollectionKeys,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EmbeddingCollectionKeys",
                JsonPropertyName = null
            };
            
            // Last slot, index 7. This matches the eighth constructor parameter entry, Position 7.
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            // The returned array is used as the full member list for Persona. A null slot left by
            // a skipped assignment would break metadata initialization.
            return properties;
        }

        /// <summary>
        /// Describes the eight Persona constructor parameters. Deserialization binds JSON values to
        /// these parameters by Name and passes them in Position order. No parameter declares a
        /// default value, so each DefaultValue is simply default of its type: Guid.Empty for Id and
        /// null for the rest.
        /// </summary>
        private static JsonParameterInfoValues[] PersonaCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // This name must match the PropertyName "Id" in PersonaPropInit so that the JSON
                // value binds to this argument. The same pairing holds for every entry below.
                Name = "Id",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid),
            },
            new()
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
            },
            new()
            {
                Name = "Description",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
            },
            new()
            {
                Name = "Greeting",
                ParameterType = typeof(string),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
            },
            new()
            {
                Name = "ChatSessionAllowedFileExtensions",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, long?>),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
            },
            new()
            {
                Name = "ChatSessionMaxFileCount",
                ParameterType = typeof(int?),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
            },
            new()
            {
                Name = "ChatSessionMaxFileSize",
                ParameterType = typeof(long?),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = null,
            },
            new()
            {
                Name = "EmbeddingCollectionKeys",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<string>),
                Position = 7,
                HasDefaultValue = false,
                DefaultValue = null,
            },
        };

        /// <summary>
        /// Public accessor for PersonaBuilderSettings metadata. It is resolved through the
        /// context's options rather than by calling Create_PersonaBuilderSettings directly, so any
        /// resolver configured on the options takes part.
        /// </summary>
        public JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings> PersonaBuilderSettings
        {
            // On the first read, ??= asks Options.GetTypeInfo and stores the result in
            // _PersonaBuilderSettings. Later reads return the stored instance without another
            // lookup.
            get => _PersonaBuilderSettings ??= (JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings));
        }

        /// <summary>
        /// Produces PersonaBuilderSettings metadata for the given options. If no runtime custom
        /// converter applies, it builds object metadata whose deserialization goes entirely through
        /// the parameterized creator.
        /// </summary>
        private JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings> Create_PersonaBuilderSettings(JsonSerializerOptions options)
        {
            // When the helper reports type info for a custom converter registered at runtime, that
            // result is used as is, and none of the object metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings>(options, out JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings>
                {
                    // With no parameterless creator, reading always uses the creator that takes an
                    // args array.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static (object[] args) => new global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings() { Enabled = (bool)args[0], AllowedFileExtensions = (global::System.Collections.Generic.IReadOnlyDictionary<string, long?>)args[1], MaxFileCount = (int)args[2], MaxFileSize = (long)args[3] },
                    PropertyMetadataInitializer = (JsonSerializerContext _) => PersonaBuilderSettingsPropInit(options),
                    ConstructorParameterMetadataInitializer = PersonaBuilderSettingsCtorParamInit,
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings>(options, objectInfo);
                // The default value adds no type-level number handling, so the options' setting
                // applies.
                jsonTypeInfo.NumberHandling = default;
            }

            // This is set on both paths, including the type info from a runtime converter, so the
            // returned metadata always names this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the four PersonaBuilderSettings property descriptors. Every one of them is marked
        /// required right after it is created.
        /// </summary>
        private static JsonPropertyInfo[] PersonaBuilderSettingsPropInit(JsonSerializerOptions options)
        {
            // The four slots line up with the args indices that the parameterized creator reads in
            // Create_PersonaBuilderSettings.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];
            var info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings)obj).Enabled,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Enabled",
                JsonPropertyName = null
            };
            
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marking Enabled as required means that reading JSON without an "Enabled" member
            // throws instead of handing a null to the (bool) unbox in the creator. The same
            // reasoning applies to the three flags below.
            properties[0].IsRequired = true;
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>>
            {
                // AllowedFileExtensions is non-nullable and keeps the default ignore condition, so
                // it is always written, even when it is null.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings),
                Converter = (JsonConverter<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>>)ExpandConverter(typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, long?>), new global::TELRIREX.ZalveRel.RestApi.Serialization.Converters.CaseInsensitiveIReadOnlyDictionaryJsonConverter<long?>(), options, true),
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings)obj).AllowedFileExtensions,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AllowedFileExtensions",
                JsonPropertyName = null
            };
            
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Being required only demands that the key is present. An explicit JSON null is still
            // passed to the creator as a null dictionary.
            properties[1].IsRequired = true;
            // MaxFileCount is a plain int. Required presence protects the (int)args[2] unbox in
            // the creator.
            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings)obj).MaxFileCount,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxFileCount",
                JsonPropertyName = null
            };
            
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            // Without this flag, a missing "MaxFileCount" would leave args[2] empty, and the
            // creator's cast would fail.
            properties[2].IsRequired = true;
            // MaxFileSize is a plain long, and the creator unboxes it with (long)args[3].
            var info3 = new JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings),
                Converter = null,
                Getter = static (obj) => ((global::TELRIREX.ZalveRel.RestApi.Models.PersonaBuilderSettings)obj).MaxFileSize,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MaxFileSize",
                JsonPropertyName = null
            };
            
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            // After this line, all four members of PersonaBuilderSettings are required. A JSON
            // object missing any one of them is rejected during deserialization.
            properties[3].IsRequired = true;
            return properties;
        }
    }
}
