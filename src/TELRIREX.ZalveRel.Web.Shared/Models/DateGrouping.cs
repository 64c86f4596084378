namespace TELRIREX.ZalveRel.Client.Models;

/// <summary>
/// The date group of a chat session in the chat list, ordered by its start: the groups of <see cref="DateTimeGrouping"/>.
/// </summary>
public readonly record struct DateGrouping(DateTimeGrouping Grouping) : IComparable<DateGrouping>
{
    /// <summary>
    /// Only the DateTime part of the local time is used; the offset is dropped.
    /// </summary>
    public static DateGrouping Create(DateTimeOffset localTime) => new(DateTimeGrouping.Create(localTime.DateTime));

    public string GetLabel() => Grouping.Label;

    /// <summary>
    /// Ordered by group start alone, so two groupings with the same start compare as equal whatever
    /// their labels.
    /// </summary>
    public int CompareTo(DateGrouping other) => Grouping.Start.CompareTo(other.Grouping.Start);
}
