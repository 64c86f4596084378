using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Every member is required, so an object initializer or System.Text.Json deserialization fails
/// unless all four are supplied.
/// </summary>
public record PersonaBuilderSettings
{
    /// <summary>
    /// Indicates whether the persona builder is enabled.
    /// </summary>
    public required bool Enabled { get; init; }

    /// <summary>
    /// A subset of the systemwide <see cref="ChatSessionSettings.AllowedFileExtensions"/> applicable to
    /// newly created personas.
    /// </summary>
    /// <remarks>
    /// Allowed extensions must also exist in the systemwide <see cref="ChatSessionSettings.AllowedFileExtensions"/>,
    /// which can be verified using the settings endpoint.
    /// </remarks>
    [JsonConverter(typeof(Serialization.Converters.CaseInsensitiveIReadOnlyDictionaryJsonConverter<long?>))]
    public required IReadOnlyDictionary<string, long?> AllowedFileExtensions { get; init; }

    /// <summary>
    /// A limit to the number of files allowed, applicable to newly created personas. This limit must be less than or equal to the systemwide
    /// <see cref="ChatSessionSettings.MaxFileCount"/>, which can be verified using the settings endpoint.
    /// </summary>
    public required int MaxFileCount { get; init; }

    /// <summary>
    /// A limit to the maximum total file size of files allowed, applicable to newly created personas. This limit must be less than or equal to the systemwide
    /// <see cref="ChatSessionSettings.MaxFileSize"/>, which can be verified using the settings endpoint.
    /// </summary>
    public required long MaxFileSize { get; init; }
}
