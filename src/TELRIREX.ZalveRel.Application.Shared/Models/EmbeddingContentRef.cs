namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// 向量化:表示模型对应的内容引用。
/// </summary>
/// <param name="EmbeddingKey">嵌入式向量对应的业务主键。</param>
/// <param name="Content">文档原文。</param>
/// <param name="Permalink">永久链接。</param>
/// <param name="Breadcrumb">嵌入文档所属的路径，当前目录所在的路径应放在最后。</param>
public record EmbeddingContentRef(EmbeddingKey EmbeddingKey, string Content, string? Permalink, string[]? Breadcrumb);
