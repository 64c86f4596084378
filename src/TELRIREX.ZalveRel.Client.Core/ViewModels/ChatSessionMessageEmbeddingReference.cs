/*
 * Turns a REST embedding reference into a display record with a 1-based title, in which no text or
 * array is null.
 */
using System.Linq;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public record ChatSessionMessageEmbeddingReference(string Title, string Id, string Content, string Permalink, string[] Breadcrumb)
{
  public static ChatSessionMessageEmbeddingReference Create(EmbeddingContentRef embeddingContentRef, int index)
  {
    // Index 0 gives "Reference #1".
    string title = $"Reference #{index + 1}";
    string id = embeddingContentRef.EmbeddingKey.ToString();
    string content = embeddingContentRef.Content ?? "";
    string permalink = embeddingContentRef.Permalink ?? "";
    // A null breadcrumb becomes an empty array; otherwise ToArray copies it, so the record holds
    // its own array.
    string[] breadcrumb = embeddingContentRef.Breadcrumb?.ToArray() ?? [];
    return new ChatSessionMessageEmbeddingReference(title, id, content, permalink, breadcrumb);
  }
}
