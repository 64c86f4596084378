using System.Collections.Frozen;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Serialization.Converters;

/// <summary>
/// JSON converter to support case insensitivity for <see cref="IReadOnlyDictionary{TKey,TValue}"/>.
/// Registering this converter for a dictionary property type will automatically make it case insensitive.
/// </summary>
internal sealed class CaseInsensitiveIReadOnlyDictionaryJsonConverter<TValue> : JsonConverter<IReadOnlyDictionary<string, TValue>> {
    public override IReadOnlyDictionary<string, TValue>? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
        var d = (IReadOnlyDictionary<string, TValue>?)JsonSerializer.Deserialize(ref reader, typeToConvert, options);
        // Copying into a frozen dictionary with OrdinalIgnoreCase makes key lookups
        // case-insensitive. A JSON null gives null.
        return d?.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);
    }

    public override void Write(Utf8JsonWriter writer, IReadOnlyDictionary<string, TValue> value, JsonSerializerOptions options) {
        // Keys are written with their stored casing.
        JsonSerializer.Serialize(writer, value, options);
    }
}
