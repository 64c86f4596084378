using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using TELRIREX.ZalveRel.RestApi.Serialization.Converters;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

/// <summary>
/// Global options for <see cref="JsonSerializer"/> in ZalveRel.RestApi package.
///
/// By default uses <see cref="RestApiSourceGenerationContext"/> as the type resolver.
/// </summary>
public static class RestApiJsonSerializerOptions
{
    /// <summary>
    /// Options instance that can be used globally in applications.
    ///
    /// <remarks>
    /// Please don't update instance of the options in code <br />
    /// otherwise it will lead that updates won't be applied to other usages.
    /// </remarks>
    /// </summary>
    public static JsonSerializerOptions Instance => _instance.Value;

    /// <summary>
    /// Create a new instance of default json serializer options for <see cref="JsonSerializer"/>.
    /// </summary>
    public static JsonSerializerOptions Create()
    {
        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
        Configure(options);
        return options;
    }

    /// <summary>
    /// Configures defaults.
    /// </summary>
    public static void Configure(JsonSerializerOptions jsonSerializerOptions)
    {
        jsonSerializerOptions.Converters.Add(new EmbeddingKeyJsonConverter());

        // Order matters: Combine uses the first resolver that returns metadata for a type, so
        // source-generated metadata wins and reflection is only reached for types the context does
        // not cover.
        jsonSerializerOptions.TypeInfoResolver = JsonTypeInfoResolver.Combine(
            new RestApiSourceGenerationContext(),
            new RestApiFallbackJsonTypeInfoResolver());
    }

    /// <summary>
    /// Options are built on first access, and Lazy's default thread-safe mode gives concurrent
    /// first readers the same instance.
    /// </summary>
    private static readonly Lazy<JsonSerializerOptions> _instance = new(Create);
}
