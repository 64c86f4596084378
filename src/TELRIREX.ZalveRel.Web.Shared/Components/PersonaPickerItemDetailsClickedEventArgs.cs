using TELRIREX.ZalveRel.Web.Shared.ViewModels;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

/// <summary>Provides information about the <see cref="PersonaInfoViewModel"/> that details for were requested.</summary>
public record PersonaPickerItemDetailsClickedEventArgs(PersonaInfoViewModel Item);
