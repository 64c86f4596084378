/*
 * Declares a parameterless query that returns the current usage summary.
 */
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Queries;

public static class UsageSummaryQuery
{
    public record Current : IQuery<UsageSummary>;
}
