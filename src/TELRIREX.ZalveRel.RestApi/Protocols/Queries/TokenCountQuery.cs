// ReSharper disable ArrangeTypeModifiers

namespace TELRIREX.ZalveRel.RestApi.Protocols.Queries
{
    /// <summary>
    /// Queries regarding token counts
    /// </summary>
    internal static class TokenCountQuery
    {
        #region Public Record Types

        /// <summary>
        /// The result type is int, but the client reads it as a nullable int.
        /// </summary>
        public record Text(string Value) : IQuery<int>
        {
        }

        #endregion
    }
}
