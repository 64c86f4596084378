/*
 * Reports time saved, both firm-wide and for a user.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record UsageSummary(TimeSpan FirmTimeSaved, TimeSpan UserTimeSaved);
