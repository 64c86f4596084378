/*
 * Supplies System.Text.Json contract metadata and direct-write routines for the REST API's
 * collection-shaped types and for a query text wrapper, as one part of a partial
 * JsonSerializerContext. Each public metadata property fetches its JsonTypeInfo from Options on
 * first read and keeps it in a backing field. Each Create_ method builds metadata itself only when
 * TryGetTypeInfoForRuntimeCustomConverter hands back nothing, and then stamps this context as the
 * originating resolver. Where a SerializeHandler is attached, it writes JSON straight to a
 * Utf8JsonWriter and passes elements and nested values to other handlers or typed metadata of this
 * context. The two async sequence types get no handler.
 */
namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using TELRIREX.ZalveRel.RestApi.Models;

    internal partial class RestApiSourceGenerationContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Writes a TokenCountQuery.Text as a one-property object whose key is PropName_Value. For
        /// example, a Value of "abc" becomes an object holding that single key with the string
        /// "abc".
        /// </summary>
        private void TokenCountQueryTextSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Queries.TokenCountQuery.Text value)
        {
            // A null instance becomes the JSON literal null rather than an empty object, so
            // readers can tell "no text" from "text object present".
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The start and end calls must stay paired around the property; dropping either leaves
            // the writer with an unbalanced object and it rejects later writes.
            writer.WriteStartObject();

            // Utf8JsonWriter.WriteString writes JSON null for a null string, so a Text whose Value
            // is null still yields a well-formed object with a null member.
            writer.WriteString(PropName_Value, value.Value);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the single constructor argument of TokenCountQuery.Text so a deserializer that
        /// builds the instance through that constructor can bind the incoming member to it.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] TokenCountQueryTextCtorParamInit()
        {
            return new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
            {
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    // Name must match the JSON member it binds to, and Position 0 must match the
                    // argument order of the constructor. With HasDefaultValue false, no default
                    // value is recorded for this argument.
                    Name = "Value",
                    ParameterType = typeof(string),
                    Position = 0,
                    HasDefaultValue = false,
                    DefaultValue = null
                }
            };
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>> IAsyncEnumerableIngestionStatus
        {
            // Lazy cache: the first read asks Options for the metadata and stores it in the
            // backing field, and later reads return the stored instance without another lookup.
            // The cast assumes Options resolves this exact closed generic type.
            get => _IAsyncEnumerableIngestionStatus ?? (_IAsyncEnumerableIngestionStatus = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>)));
        }

        /// <summary>
        /// Builds metadata for an async sequence of IngestionStatus items, unless a runtime custom
        /// converter already covers the type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>> Create_IAsyncEnumerableIngestionStatus(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper returns true, its out value is used as-is and the collection setup
            // below is skipped. Either way, the resolver stamp after the block is applied.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>
                {
                    // No creator and no direct-write handler are given, so this type has no fast
                    // write path here; the metadata returned by CreateIAsyncEnumerableInfo handles
                    // the type on its own.
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                // The second type argument names the element type, which the sequence metadata
                // uses to handle each yielded IngestionStatus.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIAsyncEnumerableInfo<global::System.Collections.Generic.IAsyncEnumerable<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>, global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>(options, objectInfo);
                // default leaves number handling unset on this type, so the setting on the options
                // applies.
                jsonTypeInfo.NumberHandling = default;
            }

            // Records this context as the source of the metadata; this runs on both branches,
            // including a converter-backed result.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<string>> IAsyncEnumerableString
        {
            // Same lazy caching as the IngestionStatus sequence property, for a sequence of
            // strings.
            get => _IAsyncEnumerableString ?? (_IAsyncEnumerableString = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IAsyncEnumerable<string>)));
        }

        /// <summary>
        /// Mirrors Create_IAsyncEnumerableIngestionStatus with string elements: no creator, no
        /// handler, and sequence metadata from CreateIAsyncEnumerableInfo.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<string>> Create_IAsyncEnumerableString(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IAsyncEnumerable<string>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerable<string>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IAsyncEnumerable<string>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IAsyncEnumerable<string>>
                {
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                // The element type string is passed separately from the sequence type so each
                // yielded value is treated as a JSON string.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIAsyncEnumerableInfo<global::System.Collections.Generic.IAsyncEnumerable<string>, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>> IAsyncEnumeratorIngestionStatus
        {
            // Lazily fetches and caches metadata for an IngestionStatus enumerator, following the
            // same null-coalescing pattern as the other properties.
            get => _IAsyncEnumeratorIngestionStatus ?? (_IAsyncEnumeratorIngestionStatus = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>)));
        }

        /// <summary>
        /// Treats the enumerator as a plain object rather than a collection, so it becomes an
        /// object with one Current member instead of an array of items.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>> Create_IAsyncEnumeratorIngestionStatus(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>
                {
                    // Without a creator or a parameterized-constructor creator, this metadata
                    // describes writing only. Properties come from
                    // IAsyncEnumeratorIngestionStatusPropInit, and writing can go through the
                    // direct handler.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => IAsyncEnumeratorIngestionStatusPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = IAsyncEnumeratorIngestionStatusSerializeHandler
                };

                // CreateObjectInfo is used instead of a collection factory, which is what makes
                // the enumerator appear as an object.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns a one-element property array that exposes only Current, read through the
        /// enumerator interface.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] IAsyncEnumeratorIngestionStatusPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>
            {
                // IsVirtual is true because Current is an interface member. With no Setter, the
                // property can be read but never assigned.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>),
                Converter = null,
                Getter = static (obj) => ((global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>)obj).Current,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Current",
                JsonPropertyName = null
            };
            // CreatePropertyInfo turns the raw values into live property metadata bound to these
            // options. The array size of 1 must match the number of properties filled in.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes the enumerator as an object with one Current member.
        /// </summary>
        private void IAsyncEnumeratorIngestionStatusSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IAsyncEnumerator<global::TELRIREX.ZalveRel.RestApi.Models.IngestionStatus> value)
        {
            // A null enumerator becomes JSON null rather than an object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The member name comes from PropName_Current, and the value is written right after by
            // the IngestionStatus handler, so these two calls must stay in this order.
            writer.WritePropertyName(PropName_Current);
            // Only the current item is written. MoveNextAsync is never called here, so the output
            // reflects whatever the enumerator holds at the moment of writing.
            IngestionStatusSerializeHandler(writer, value.Current);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>> IReadOnlyDictionaryStringNullableInt64
        {
            // Lazily resolves and caches metadata for a read-only map from string keys to nullable
            // 64-bit integers.
            get => _IReadOnlyDictionaryStringNullableInt64 ?? (_IReadOnlyDictionaryStringNullableInt64 = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, long?>)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>> Create_IReadOnlyDictionaryStringNullableInt64(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>>
                {
                    // The interface cannot be instantiated, so reading into it creates a
                    // Dictionary<string, long?> and fills that, which the caller then sees through
                    // the read-only interface.
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, long?>(),
                    SerializeHandler = IReadOnlyDictionaryStringNullableInt64SerializeHandler
                };

                // Dictionary metadata takes the map type, the key type and the value type, so keys
                // become member names and values are read and written as long?.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIReadOnlyDictionaryInfo<global::System.Collections.Generic.IReadOnlyDictionary<string, long?>, string, long?>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the map as a JSON object with one member per entry, in the order the dictionary
        /// enumerates them. An empty map gives {}. For example, a→3 and b→null gives
        /// {"a":3,"b":null}.
        /// </summary>
        private void IReadOnlyDictionaryStringNullableInt64SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyDictionary<string, long?> value)
        {
            // A null map becomes JSON null instead of an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            foreach (KeyValuePair<string, long?> entry in value)
            {
                // The key is written verbatim as the member name. Keys of a dictionary are
                // distinct, so no member repeats.
                writer.WritePropertyName(entry.Key);
                // Each value goes through the NullableInt64 metadata rather than a direct number
                // write, so a null entry is written as JSON null and number handling follows that
                // metadata.
                global::System.Text.Json.JsonSerializer.Serialize(writer, entry.Value, NullableInt64);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>> IReadOnlyListEmbeddingCollectionInfo
        {
            // Lazily resolves and caches metadata for a read-only list of EmbeddingCollectionInfo.
            get => _IReadOnlyListEmbeddingCollectionInfo ?? (_IReadOnlyListEmbeddingCollectionInfo = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>)));
        }

        /// <summary>
        /// Builds array metadata for the list and attaches a direct-write handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>> Create_IReadOnlyListEmbeddingCollectionInfo(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>>
                {
                    // ObjectCreator is null, so this metadata supplies no way to construct the
                    // list interface when reading.
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListEmbeddingCollectionInfoSerializeHandler
                };

                // CreateIEnumerableInfo treats the read-only list as a general sequence, so it is
                // written as a JSON array whose items follow the element type's metadata.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>, global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the list as a JSON array, handing each element to
        /// EmbeddingCollectionInfoSerializeHandler. An empty list gives [].
        /// </summary>
        private void IReadOnlyListEmbeddingCollectionInfoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo> value)
        {
            // A null list becomes JSON null, which readers can tell apart from an empty array.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Elements are written in the list's enumeration order. Each element, including a null
            // one, is passed to the element handler unchanged.
            foreach (global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingCollectionInfo element in value)
            {
                EmbeddingCollectionInfoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>> IReadOnlyListEmbeddingContentRef
        {
            // Lazily resolves and caches metadata for a read-only list of EmbeddingContentRef, the
            // same way as the collection-info list.
            get => _IReadOnlyListEmbeddingContentRef ?? (_IReadOnlyListEmbeddingContentRef = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>)));
        }

        /// <summary>
        /// Mirrors Create_IReadOnlyListEmbeddingCollectionInfo for EmbeddingContentRef elements: no
        /// creator, general sequence metadata and a direct array handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>> Create_IReadOnlyListEmbeddingContentRef(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>>
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListEmbeddingContentRefSerializeHandler
                };

                // The element type argument makes each list item follow the EmbeddingContentRef
                // metadata during conversion.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>, global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the list as a JSON array of EmbeddingContentRef objects. A null list gives null,
        /// and an empty list gives [].
        /// </summary>
        private void IReadOnlyListEmbeddingContentRefSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingContentRef element in value)
            {
                // Each element is delegated to EmbeddingContentRefSerializeHandler, which writes
                // its value in place inside the array.
                EmbeddingContentRefSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>> IReadOnlyListEmbeddingKey
        {
            // Lazily resolves and caches metadata for a read-only list of EmbeddingKey. The first
            // read consults Options, and later reads reuse the stored instance.
            get => _IReadOnlyListEmbeddingKey ?? (_IReadOnlyListEmbeddingKey = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>)));
        }
    }
}
