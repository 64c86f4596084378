/*
 * Describes a persona as sent over the REST API. Its optional chat-session limits and embedding
 * collection keys are left out of the JSON when null. Allowed file extensions are read and written
 * through the CaseInsensitiveIReadOnlyDictionaryJsonConverter.
 */
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Limits that a persona leaves unset stay null and do not appear in the output.
/// </summary>
public record Persona(
    Guid Id,
    string Name,
    string Description,
    string Greeting,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [property:
        JsonConverter(
            typeof(Serialization.Converters.CaseInsensitiveIReadOnlyDictionaryJsonConverter<long?>))]
    IReadOnlyDictionary<string, long?>? ChatSessionAllowedFileExtensions,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    int? ChatSessionMaxFileCount,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    long? ChatSessionMaxFileSize,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    IReadOnlyList<string>? EmbeddingCollectionKeys);
