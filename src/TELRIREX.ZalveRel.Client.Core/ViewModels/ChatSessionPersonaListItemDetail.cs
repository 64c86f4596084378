/*
 * Loads one persona's details from the REST API for a dialog and flattens its embedding
 * collections into display rows. The view model starts empty. Name, Description and
 * EmbeddingCollections are filled when the rendering host calls OnBeforeRenderAsync, and IsLoading
 * is true for the duration of the fetch.
 */
using System.Collections.Immutable;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public class ChatSessionPersonaListItemDetail(App app, Guid personaId) : ObservableObject, IViewModel
{
    private readonly App _app = app;
    private readonly Guid _personaId = personaId;

    private bool _isLoading;
    private string _name = "";
    private string _description = "";
    private IReadOnlyList<ChatSessionPersonaListItemDetailEmbeddingCollection> _embeddingCollections = Array.Empty<ChatSessionPersonaListItemDetailEmbeddingCollection>();

    public bool IsLoading
    {
        get => _isLoading;
        private set => SetProperty(ref _isLoading, value);
    }

    public string Name
    {
        get => _name;
        private set => SetProperty(ref _name, value);
    }

    public string Description
    {
        get => _description;
        private set => SetProperty(ref _description, value);
    }

    public IReadOnlyList<ChatSessionPersonaListItemDetailEmbeddingCollection> EmbeddingCollections
    {
        get => _embeddingCollections;
        private set => SetProperty(ref _embeddingCollections, value);
    }

    /// <summary>
    /// Fetches on every call, whatever the value of firstRender. When the API returns null, the
    /// properties keep their previous values.
    /// </summary>
    async Task IViewModel.OnBeforeRenderAsync(bool firstRender)
    {
        IsLoading = true;

        try
        {
            var personaDetail = await _app.GetRestApiClient().GetPersonaDetail(_personaId);
            if (personaDetail is null)
                return;

            Name = personaDetail.Name;
            Description = personaDetail.Description;
            EmbeddingCollections = GetEmbeddingCollections(personaDetail);
        }
        finally
        {
            // Runs on success, on a null result and on exceptions alike, so IsLoading never stays
            // true after the call.
            IsLoading = false;
        }
    }

    /// <summary>
    /// Flattens a one-level tree. A collection without children becomes one row with null parent
    /// fields. A collection with children is not emitted itself; instead, each child becomes a row
    /// carrying its parent's key and name. Childless collections come first, then children in
    /// source order. For example, A with no children and B with B1 and B2 give A, B/B1, B/B2.
    /// </summary>
    private static ImmutableList<ChatSessionPersonaListItemDetailEmbeddingCollection> GetEmbeddingCollections(PersonaDetail personaDetail)
    {
        // Null and an empty list both yield the shared empty immutable list.
        if (personaDetail.EmbeddingCollections is null || personaDetail.EmbeddingCollections.Count == 0)
            return ImmutableList<ChatSessionPersonaListItemDetailEmbeddingCollection>.Empty;

        var withoutChildren = personaDetail.EmbeddingCollections
            .Where(static x => x.Children is null || x.Children.Count == 0)
            .Select(static x => new ChatSessionPersonaListItemDetailEmbeddingCollection(null, null, x.Key, x.Name));

        var withChildren = personaDetail.EmbeddingCollections
            .Where(static x => x.Children is not null && x.Children.Count > 0)
            .SelectMany(
                static x => x.Children!,
                static (parent, child) => new ChatSessionPersonaListItemDetailEmbeddingCollection(parent.Key, parent.Name, child.Key, child.Name));

        return withoutChildren.Concat(withChildren).ToImmutableList();
    }
}

/// <summary>
/// ParentKey and ParentName are null for top-level rows and set for child rows.
/// </summary>
public record ChatSessionPersonaListItemDetailEmbeddingCollection(EmbeddingKey? ParentKey, string? ParentName, EmbeddingKey Key, string Name);
