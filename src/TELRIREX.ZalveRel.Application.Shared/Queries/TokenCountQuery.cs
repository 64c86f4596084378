/*
 * Declares a query that returns an integer token count for a text value.
 */
namespace TELRIREX.ZalveRel.Application.Queries;

public static class TokenCountQuery
{
    public record Text(string Value) : IQuery<int>;
}
