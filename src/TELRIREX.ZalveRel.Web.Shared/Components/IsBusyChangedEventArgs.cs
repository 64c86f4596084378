namespace TELRIREX.ZalveRel.Web.Shared.Components;

/// <summary>Provides information about the busy state of the component.</summary>
public record IsBusyChangedEventArgs(bool IsBusy);
