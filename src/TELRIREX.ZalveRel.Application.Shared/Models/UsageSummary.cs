namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// Represents a usage summary.
/// </summary>
/// <param name="FirmTimeSaved">节约的时间。</param>
/// <param name="UserTimeSaved">用户节约的时间。</param>
public record UsageSummary(TimeSpan FirmTimeSaved, TimeSpan UserTimeSaved);
