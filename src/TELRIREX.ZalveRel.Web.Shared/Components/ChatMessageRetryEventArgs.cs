using TELRIREX.ZalveRel.Web.Shared.ViewModels;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

/// <summary>Provides information about the <see cref="ChatMessageViewModel"/> that was retried.</summary>

public record ChatMessageRetryEventArgs(ChatMessageViewModel ChatMessage);
