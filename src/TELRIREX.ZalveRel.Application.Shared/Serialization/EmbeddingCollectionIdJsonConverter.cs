using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Serialization;

/// <summary>
/// A specialized converter for serializing <see cref="EmbeddingKey"/>. To allow for the <see cref="EmbeddingKey"/> to be usable as a dictionary key.
/// </summary>
public class EmbeddingCollectionIdJsonConverter : JsonConverter<EmbeddingKey>
{
    /// <inheritdoc/>
    public override EmbeddingKey Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // An empty JSON string reads back as Empty, and Write emits "" for Empty, so Empty
        // survives a round trip.
        if (reader.ValueTextEquals(Array.Empty<byte>()))
        {
            return EmbeddingKey.Empty;
        }

        // For a JSON null token GetString returns null, and Parse then throws
        // ArgumentNullException.
        return EmbeddingKey.Parse(reader.GetString()!);
    }

    /// <inheritdoc/>
    public override void Write(Utf8JsonWriter writer, EmbeddingKey value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString());
    }

    /// <inheritdoc/>
    public override EmbeddingKey ReadAsPropertyName(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Property names use the same text form as values, which lets EmbeddingKey serve as a
        // dictionary key.
        return Read(ref reader, typeToConvert, options);
    }

    /// <inheritdoc/>
    public override void WriteAsPropertyName(Utf8JsonWriter writer, EmbeddingKey value, JsonSerializerOptions options)
    {
        writer.WritePropertyName(value.ToString());
    }
}
