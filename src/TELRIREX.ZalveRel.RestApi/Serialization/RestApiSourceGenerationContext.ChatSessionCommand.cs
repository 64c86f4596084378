/*
 * Supplies System.Text.Json contract metadata, as part of the RestApiSourceGenerationContext
 * serializer context, for the StreamCompletion message command and for the Delete, Rename and
 * Start session commands. Each type is described by three pieces: a property initializer listing
 * its readable properties, a constructor-parameter list that deserialization uses to call the
 * type's parameterized constructor, and a serialize handler that writes the object straight to a
 * Utf8JsonWriter. The public JsonTypeInfo properties resolve lazily through Options.GetTypeInfo
 * and keep the result in backing fields. Values are only ever filled in through constructor
 * arguments, so every property setter here throws.
 */
namespace TELRIREX.ZalveRel.RestApi.Serialization
{
    internal partial class RestApiSourceGenerationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property list for StreamCompletion against the given options. Index order in
        /// the returned array follows declaration order: ChatSessionId at 0, ResponseMessageId at
        /// 1.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatMessageCommandStreamCompletionPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of properties filled in below, or a slot
            // stays null.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                // Converter null lets the options pick the Guid converter. The Setter throws
                // because both properties are init-only, so reading JSON must supply them through
                // the constructor parameters described further down.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.StreamCompletion),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.StreamCompletion)obj).ChatSessionId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ChatSessionId",
                JsonPropertyName = null
            };
            // Binds the description to these options so naming policy and converters from the
            // options apply to the property.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.StreamCompletion),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.StreamCompletion)obj).ResponseMessageId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ResponseMessageId",
                JsonPropertyName = null
            };
            // Same Guid handling as the first property, placed in the second slot.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info1);
            return properties;
        }

        /// <summary>
        /// Fast write path that bypasses the property metadata entirely. Adding, renaming or
        /// reordering a property therefore means changing both this handler and the property
        /// initializer, or the two paths disagree.
        /// </summary>
        private void ChatMessageCommandStreamCompletionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatMessageCommand.StreamCompletion value)
        {
            // A null command is written as a JSON null literal instead of an object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Writes the fields in fixed order, for example {"ChatSessionId": ...,
            // "ResponseMessageId": ...}, with each Guid written as a JSON string through the
            // Utf8JsonWriter Guid overload.
            writer.WriteStartObject();
            writer.WriteString(PropName_ChatSessionId, value.ChatSessionId);
            writer.WriteString(PropName_ResponseMessageId, value.ResponseMessageId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the constructor parameters System.Text.Json passes when it creates a
        /// StreamCompletion from JSON.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatMessageCommandStreamCompletionCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Name links each parameter to the property of the same name. Position is the
                // index in the argument array handed to the creator, so ChatSessionId is args[0]
                // and ResponseMessageId is args[1]. HasDefaultValue false marks the parameters as
                // having no declared default.
                Name = "ChatSessionId",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)
            },
            new()
            {
                Name = "ResponseMessageId",
                ParameterType = typeof(global::System.Guid),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)
            }
        };
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete> ChatSessionCommandDelete
        {
            // The first read resolves the contract through Options.GetTypeInfo and stores it in
            // the backing field. Later reads return the stored instance without asking the options
            // again.
            get => _ChatSessionCommandDelete ?? (_ChatSessionCommandDelete = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete)));
        }

        /// <summary>
        /// Builds the contract for Delete, which Options.GetTypeInfo reaches when this context acts
        /// as the resolver.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete> Create_ChatSessionCommandDelete(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a custom converter for Delete, that converter's type info is
            // used and the object metadata below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete>
                {
                    // No parameterless creator is given, so deserialization always goes through
                    // the one-argument constructor, which casts args[0] to Guid for Id.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete(((global::System.Guid)args[0])),
                    PropertyMetadataInitializer = _ => ChatSessionCommandDeletePropInit(options),
                    ConstructorParameterMetadataInitializer = ChatSessionCommandDeleteCtorParamInit,
                    SerializeHandler = ChatSessionCommandDeleteSerializeHandler
                };
                // Combines the creator, the property and parameter initializers and the fast write
                // handler into one object contract.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete>(options, objectInfo);
                // Null NumberHandling leaves number handling to the options instead of overriding
                // it for this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the source of the info in both branches, including when it
            // came from a runtime converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lists the single Id property of Delete.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatSessionCommandDeletePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // One slot, matching the single property filled in below.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                // Id is read through its getter only. Its setter throws, so the Guid reaches the
                // object only as the constructor argument at position 0.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null
            };
            // Creates the Guid property bound to the given options and fills the only slot.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);
            return properties;
        }

        /// <summary>
        /// Writes a Delete command directly, without going through the property metadata.
        /// </summary>
        private void ChatSessionCommandDeleteSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Delete value)
        {
            // A null command becomes a JSON null literal.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Produces an object with a single field holding the Guid as a string, under the name
            // stored in PropName_Id.
            writer.WriteStartObject();
            writer.WriteString(PropName_Id, value.Id);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The one constructor parameter for Delete. Its Position 0 matches the args[0] cast in the
        /// creator.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatSessionCommandDeleteCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Name matches the Id property so the value read for that property is passed to
                // the constructor.
                Name = "Id",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)
            }
        };
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename> ChatSessionCommandRename
        {
            // Resolves Rename's contract once through the options and reuses the stored result
            // afterwards.
            get => _ChatSessionCommandRename ?? (_ChatSessionCommandRename = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename)));
        }

        /// <summary>
        /// Builds the contract for Rename, following the same steps as Delete.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename> Create_ChatSessionCommandRename(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A custom converter registered in the options for Rename takes precedence over the
            // object metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename>
                {
                    // Instances are created only through the two-argument constructor. For
                    // example, args of a Guid and "Notes" become new Rename(guid, "Notes"):
                    // args[0] is cast to Guid, args[1] to string.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename(((global::System.Guid)args[0]), ((string)args[1])),
                    PropertyMetadataInitializer = _ => ChatSessionCommandRenamePropInit(options),
                    ConstructorParameterMetadataInitializer = ChatSessionCommandRenameCtorParamInit,
                    SerializeHandler = ChatSessionCommandRenameSerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lists the Id and Name properties of Rename, in slots 0 and 1.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatSessionCommandRenamePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Two slots, one per property filled in below.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Guid>(options, info0);
            // Name is a string property. As with Id, the setter throws, so the value only arrives
            // through constructor position 1.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename),
                Converter = null,
                Getter = static obj => ((global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename)obj).Name,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null
            };
            // Fills the second slot with a string property bound to the given options.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            return properties;
        }

        /// <summary>
        /// Writes a Rename command directly to the writer, with Id first and Name second.
        /// </summary>
        private void ChatSessionCommandRenameSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Rename value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_Id, value.Id);
            // A null Name is written by this Utf8JsonWriter overload as a JSON null value under
            // the property name.
            writer.WriteString(PropName_Name, value.Name);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Constructor parameters for Rename, in the order the creator reads them from args.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatSessionCommandRenameCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Id sits at position 0 with a Guid default. Name, the second entry, has a null
                // DefaultValue and no declared default.
                Name = "Id",
                ParameterType = typeof(global::System.Guid),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default(global::System.Guid)
            },
            new()
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null
            }
        };
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start> ChatSessionCommandStart
        {
            // Lazily resolves Start's contract through the options and keeps it for later reads.
            get => _ChatSessionCommandStart ?? (_ChatSessionCommandStart = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start>)Options.GetTypeInfo(typeof(global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start)));
        }

        /// <summary>
        /// Builds the contract for Start, following the same steps as Delete and Rename.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start> Create_ChatSessionCommandStart(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime custom converter for Start in the options replaces the object metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start>
                {
                    // Start is built from five constructor arguments taken by index: args[0] is a
                    // Guid, args[1] and args[2] are strings, args[3] is a list of EmbeddingKey,
                    // and args[4] is a list of Guid.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start(((global::System.Guid)args[0]), ((string)args[1]), ((string)args[2]), ((global::System.Collections.Generic.IReadOnlyList<global::TELRIREX.ZalveRel.RestApi.Models.EmbeddingKey>)args[3]), ((global::System.Collections.Generic.IReadOnlyList<global::System.Guid>)args[4])),
                    PropertyMetadataInitializer = _ => ChatSessionCommandStartPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatSessionCommandStartCtorParamInit,
                    SerializeHandler = ChatSessionCommandStartSerializeHandler
                };
                // Combines the five-argument creator with Start's property initializer, parameter
                // list and write handler into one contract, with number handling left to the
                // options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::TELRIREX.ZalveRel.RestApi.Protocols.Commands.ChatSessionCommand.Start>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Sets this context as the origin of the info in both branches before it is returned.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
