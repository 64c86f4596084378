/*
 * Reads and writes EmbeddingKey as a JSON string. An empty string maps straight to
 * EmbeddingKey.Empty, any other text goes to EmbeddingKey.Parse, and writing uses the key's
 * ToString.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.RestApi.Serialization.Converters;

internal sealed class EmbeddingKeyJsonConverter : JsonConverter<EmbeddingKey> {
    public override EmbeddingKey Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
        // ValueTextEquals throws for tokens that are neither strings nor property names.
        if (reader.ValueTextEquals(ReadOnlySpan<byte>.Empty)) {
            return EmbeddingKey.Empty;
        }
        var value = reader.GetString();
        return EmbeddingKey.Parse(value);
    }

    public override void Write(Utf8JsonWriter writer, EmbeddingKey value, JsonSerializerOptions options) {
        writer.WriteStringValue(value.ToString());
    }
}
