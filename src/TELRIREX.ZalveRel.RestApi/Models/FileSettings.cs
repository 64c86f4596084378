/*
 * Record requiring a string-to-nullable-long extension map, read and written as JSON through a
 * custom converter, and a long maximum file size.
 */
using TELRIREX.ZalveRel.RestApi.Serialization.Converters;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Models;

public record FileSettings
{
    [JsonConverter(typeof(CaseInsensitiveIReadOnlyDictionaryJsonConverter<long?>))]
    public required IReadOnlyDictionary<string, long?> AllowedFileExtensions { get; init; }
    public required long MaxFileSize { get; init; }
}
