using System.Collections.Immutable;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// 向量化:表示包含向量模型的集合。
/// </summary>
/// <param name="Key">集合的业务主键。</param>
/// <param name="Name">集合的名称。</param>
/// <param name="Children">从属于当前集合的集合信息。</param>
public record EmbeddingCollectionInfo(EmbeddingKey Key, string Name, [property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] IImmutableList<EmbeddingCollectionInfo>? Children);
