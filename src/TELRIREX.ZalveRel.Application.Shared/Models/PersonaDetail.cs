using System.Collections.Immutable;

namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// AI人格信息详情（包含向量数据库）
/// </summary>
/// <param name="Id">The persona Id.</param>
/// <param name="Name">The persona name.</param>
/// <param name="Description">The persona description.</param>
/// <param name="Greeting">The greeting from the persona.</param>
/// <param name="EmbeddingCollections">向量数据库列表。</param>
public record PersonaDetail(Guid Id, string Name, string? Description, string? Greeting, IImmutableList<EmbeddingCollectionInfo> EmbeddingCollections);
