/*
 * Declares a query that returns the persona detail for one persona id.
 */
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Queries;

public static class PersonaDetailQuery
{
    public record Single(Guid PersonaId) : IQuery<PersonaDetail>;
}
