using System.Globalization;

namespace TELRIREX.ZalveRel.Client.Models;

/// <summary>
/// The group a local time falls in, seen from today: Today, Yesterday, Previous 7 Days, Previous 30 Days, or its month.
/// <see cref="Start"/> is the first day of the group, so later groups have later starts.
/// </summary>
public readonly record struct DateTimeGrouping(DateTime Start, string Label)
{
    /// <summary>
    /// Compares calendar dates against the local DateTime.Today, and each boundary is inclusive. If
    /// today is the 10th, the 9th is Yesterday, the 3rd is Previous 7 Days, and dates in the future
    /// count as Today.
    /// </summary>
    public static DateTimeGrouping Create(DateTime localTime)
    {
        var today = DateTime.Today;
        var date = localTime.Date;

        if (date >= today)
        {
            return new DateTimeGrouping(today, "Today");
        }

        if (date >= today.AddDays(-1))
        {
            return new DateTimeGrouping(today.AddDays(-1), "Yesterday");
        }

        if (date >= today.AddDays(-7))
        {
            return new DateTimeGrouping(today.AddDays(-7), "Previous 7 Days");
        }

        if (date >= today.AddDays(-30))
        {
            return new DateTimeGrouping(today.AddDays(-30), "Previous 30 Days");
        }

        // Older dates group by month. The label is "MMMM" within the current year and "MMMM yyyy"
        // otherwise.
        var month = new DateTime(date.Year, date.Month, 1);
        return new DateTimeGrouping(month,
            month.ToString(month.Year == today.Year ? "MMMM" : "MMMM yyyy", CultureInfo.InvariantCulture));
    }
}
