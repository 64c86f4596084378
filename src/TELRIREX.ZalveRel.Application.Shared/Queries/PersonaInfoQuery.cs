/*
 * Declares a parameterless query that returns a list of persona info entries.
 */
using System.Collections.Generic;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Queries;

public static class PersonaInfoQuery
{
    public record List : IQuery<List<PersonaInfo>>;
}
