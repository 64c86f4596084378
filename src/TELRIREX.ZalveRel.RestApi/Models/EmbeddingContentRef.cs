namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Represents an embedding key and its associated content.
/// </summary>
/// <param name="EmbeddingKey">Embedding key.</param>
/// <param name="Content">Content.</param>
/// <param name="Permalink">Permalink.</param>
/// <param name="Breadcrumb">Ordered list of related entities.</param>
public record EmbeddingContentRef
(
    EmbeddingKey EmbeddingKey,
    string       Content,
    string?      Permalink,
    string[]?    Breadcrumb
);
