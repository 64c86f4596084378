using System.Collections.Immutable;
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Services;

namespace TELRIREX.ZalveRel.Web.Shared.ViewModels;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

/// <summary>
/// Represents a persona and its details.
/// </summary>
public class PersonaDetailViewModel
{
    private readonly PersonaDetail _personaDetail;
    private readonly string _descriptionHtml;
    private readonly IImmutableList<EmbeddingCollectionInfoViewModel> _embeddingCollections;

    /// <summary>
    /// Initializes a new instance of the <see cref="PersonaDetailViewModel"/> class.
    /// </summary>
    /// <param name="personaDetail">The underlying <see cref="PersonaDetail"/> for the new instance.</param>
    /// <param name="descriptionHtml">The rendered HTML description of the persona.</param>
    /// <param name="embeddingCollections">The collections of embeddings to search over to generate the chat thread response.</param>
    private PersonaDetailViewModel(PersonaDetail personaDetail, string descriptionHtml,
        IImmutableList<EmbeddingCollectionInfoViewModel> embeddingCollections)
    {
        _personaDetail = personaDetail;
        _descriptionHtml = descriptionHtml;
        _embeddingCollections = embeddingCollections;
    }

    /// <summary>
    /// Creates a new instance of the <see cref="PersonaDetailViewModel"/> class.
    /// </summary>
    /// <param name="personaDetail">The underlying <see cref="PersonaDetail"/> for the persona view model.</param>
    /// <param name="markdownService">The <see cref="IMarkdownService"/> for rendering the persona description.</param>
    /// <returns>The new <see cref="PersonaDetailViewModel"/> instance.</returns>
    public static PersonaDetailViewModel Create(PersonaDetail personaDetail, IMarkdownService markdownService)
    {
        // An empty description gives "" without calling the markdown service.
        string GetDescriptionHtml() =>
            string.IsNullOrEmpty(personaDetail.Description)
                ? ""
                : markdownService.RenderMarkdownToHtml(personaDetail.Description);

        // Flattens one level of nesting. A collection with children is not listed itself; only its
        // children are, each carrying the parent's key and name.
        IImmutableList<EmbeddingCollectionInfoViewModel> GetEmbeddingCollections()
        {
            if (personaDetail.EmbeddingCollections == null || personaDetail.EmbeddingCollections.Count == 0)
            {
                return ImmutableList<EmbeddingCollectionInfoViewModel>.Empty;
            }

            // Collections without children get null for the parent key and parent name.
            var topLevelCollections = personaDetail.EmbeddingCollections
                .Where(x => x.Children == null || x.Children.Count == 0)
                .Select(x => new EmbeddingCollectionInfoViewModel(null, null, x.Key, x.Name));

            // Only direct children are read; children of children are not looked at.
            var childCollections = personaDetail.EmbeddingCollections
                .Where(x => x.Children != null && x.Children.Count > 0)
                .SelectMany(x => x.Children!,
                    (parent, child) => new EmbeddingCollectionInfoViewModel(parent.Key, parent.Name, child.Key,
                        child.Name))
                .ToList();

            // Collections without children come first, then children in parent order. Example: A
            // (no children), then B with B1 and B2, gives A (parent null), B1 (parent B), B2
            // (parent B).
            return topLevelCollections.Concat(childCollections).ToImmutableList();
        }

        // The HTML and the collection list are fixed at creation. Id and Name are read from the
        // PersonaDetail each time they are asked for.
        return new PersonaDetailViewModel(personaDetail, GetDescriptionHtml(), GetEmbeddingCollections());
    }

    /// <summary>
    /// Gets the unique identifier for the persona.
    /// </summary>
    public Guid Id => _personaDetail.Id;

    /// <summary>
    /// Gets the name of the persona.
    /// </summary>
    public string Name => _personaDetail.Name;

    /// <summary>
    /// Gets the rendered HTML description of the persona.
    /// </summary>
    public string DescriptionHtml => _descriptionHtml;

    /// <summary>
    /// Gets the collection of embedding collections for the persona.
    /// </summary>
    public IImmutableList<EmbeddingCollectionInfoViewModel> EmbeddingCollections => _embeddingCollections;
}
