/*
 * Reads object-typed JSON values as plain .NET values instead of JsonElement. A boolean becomes a
 * bool, and a number becomes a long when it fits, otherwise a double. A string becomes a DateTime
 * when it parses as one, otherwise a string. Any other token is returned as a detached
 * JsonElement. Writing serializes through the value's runtime type.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Application.Serialization;

/// <summary>
/// Converter to deserialize <see cref="object"/> properties into their runtime types inferred from the <see cref="JsonTokenType"/>, instead of JsonElement.
/// </summary>
public class ObjectToInferredTypesConverter : JsonConverter<object>
{
    /// <inheritdoc/>
    public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.True:
                return true;
            case JsonTokenType.False:
                return false;
            case JsonTokenType.Number:
                // "12" yields long 12, while "1.5" or an integer beyond long range falls through
                // to double.
                if (reader.TryGetInt64(out long l))
                {
                    return l;
                }
                return reader.GetDouble();
            case JsonTokenType.String:
                if (reader.TryGetDateTime(out DateTime datetime))
                {
                    return datetime;
                }
                return reader.GetString()!;
            // Clone gives an element that stays valid independently of the parsed document.
            default:
                // Use JsonElement as fallback.
                return JsonDocument.ParseValue(ref reader).RootElement.Clone();
        }
    }

    /// <inheritdoc/>
    public override void Write(Utf8JsonWriter writer, object objectToWrite, JsonSerializerOptions options)
    {
        // Passing the runtime type emits the value's own members rather than treating it as a bare
        // object.
        JsonSerializer.Serialize(writer, objectToWrite, objectToWrite.GetType(), options);
    }
}
