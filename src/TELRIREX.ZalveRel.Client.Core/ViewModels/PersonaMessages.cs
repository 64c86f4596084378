/*
 * Message records for persona events: a loaded list, a change notice without data, and a
 * selection.
 */
using System.Collections.Generic;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Client.ViewModels
{
    public record PersonaListLoaded(IEnumerable<Persona> Personas);

    public record PersonasChanged;

    public record PersonaSelected(Persona Persona);
}
