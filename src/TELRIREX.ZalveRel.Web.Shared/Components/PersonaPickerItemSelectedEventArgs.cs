using TELRIREX.ZalveRel.Web.Shared.ViewModels;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

/// <summary>Provides information about the <see cref="PersonaInfoViewModel"/> that was selected.</summary>
public record PersonaPickerItemSelectedEventArgs(PersonaInfoViewModel Selected);
