/*
 * Builds JSON options on web defaults (camelCase names, case-insensitive reads), adds the
 * embedding collection id converter and installs the custom type info resolver. A lazily created
 * shared instance serves callers that need no options of their own.
 */
using System.Collections.Frozen;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Serialization;

/// <summary>
/// Provides JsonSerializerOptions instances for ZalveRel's types.
/// </summary>
public static class ZalveRelJsonSerializerOptions
{
    /// <summary>
    /// Created on first access and reused afterwards; Lazy's default mode is thread-safe, so Create
    /// runs only once for the shared instance.
    /// </summary>
    private static readonly Lazy<JsonSerializerOptions> _instance = new(()=>Create());

    /// <summary>
    /// Gets the singleton instance of JsonSerializerOptions.
    /// </summary>
    public static JsonSerializerOptions Instance => _instance.Value;

    public static JsonSerializerOptions Create()
    {
        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
        Configure(options);
        return options;
    }

    public static void Configure(JsonSerializerOptions jsonSerializerOptions)
    {
        jsonSerializerOptions.Converters.Add(new EmbeddingCollectionIdJsonConverter());
        jsonSerializerOptions.TypeInfoResolver = new ZalveRelJsonTypeInfoResolver();
    }
}
