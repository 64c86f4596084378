using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

/// <summary>Provides information about the <see cref="ChatSession"/> that was renamed.</summary>
public record ChatSessionRenamedEventArgs(ChatSession ChatSession);
