/*
 * Holds the display data for one citation, built from an embedding reference.
 */
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Web.Shared.ViewModels;

public record ReferenceViewModel(string Title, string Id, string Content, string Permalink, string[] Breadcrumb)
{
    /// <summary>
    /// The index starts at zero, so index 0 gives the title "Reference #1". A missing permalink
    /// becomes an empty string, and a missing breadcrumb becomes an empty array.
    /// </summary>
    public static ReferenceViewModel Create(EmbeddingContentRef embeddingContentRef, int index)
        => new($"Reference #{index + 1}",
            embeddingContentRef.EmbeddingKey.ToString(),
            embeddingContentRef.Content,
            embeddingContentRef.Permalink ?? "",
            embeddingContentRef.Breadcrumb ?? []);
}
