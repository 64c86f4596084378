/*
 * A record pairing a collection's key and name with its optional parent's.
 */
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Web.Shared.ViewModels;

public record EmbeddingCollectionInfoViewModel(EmbeddingKey? ParentKey, string? ParentName, EmbeddingKey Key, string Name);
