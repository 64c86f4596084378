/*
 * Summarizes a persona together with details of its embedding collections.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record PersonaDetail(
    Guid Id,
    string Name,
    string Description,
    IReadOnlyList<EmbeddingCollectionInfo> EmbeddingCollections);
