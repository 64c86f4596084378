/*
 * Defines persona query records, each naming through IQuery the result type its handler returns.
 */
using TELRIREX.ZalveRel.RestApi.Models;
// ReSharper disable ArrangeTypeModifiers

namespace TELRIREX.ZalveRel.RestApi.Protocols.Queries
{
    internal static class PersonaQuery
    {
        #region Public Record Types

        /// <summary>
        /// Takes the same Guid key as Single, but asks for a PersonaDetail rather than a Persona.
        /// </summary>
        public record Detail(Guid Id) : IQuery<PersonaDetail>
        {
        }

        public record List : IQuery<List<Persona>>
        {
        }

        public record Single(Guid Id) : IQuery<Persona>
        {
        }

        #endregion
    }
}
