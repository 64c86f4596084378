using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Represents embedding collection information.
/// </summary>
/// <param name="Key">Embedding key.</param>
/// <param name="Name">Name.</param>
/// <param name="Children"><see cref="EmbeddingCollectionInfo"/> children.</param>
public record EmbeddingCollectionInfo
(
    EmbeddingKey                        Key,
    string                              Name,
    [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    IReadOnlyList<EmbeddingCollectionInfo> Children
);
