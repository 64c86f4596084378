using ObservableCollections;

namespace TELRIREX.ZalveRel.Extensions;

public static class CollectionExtensions
{
    /// <summary>
    /// Linear search with the default comparer. Returns the first match, or -1 when the item is
    /// absent or the list is empty.
    /// </summary>
    public static int IndexOf<T>(this IReadOnlyList<T> list, T item)
    {
        var comparer = EqualityComparer<T>.Default;
        for (var index = 0; index < list.Count; index++)
        {
            if (comparer.Equals(list[index], item))
            {
                return index;
            }
        }

        return -1;
    }

    // On ObservableList<T> rather than IReadOnlyList<T>: Microsoft.OData.Edm (under the OData client) has a public
    // System.Collections.Generic.ReadOnlyListExtensions.FindLastIndex(IReadOnlyList<T>, Func<T, bool>), which
    // would make the call ambiguous.
    public static int FindLastIndex<T>(this ObservableList<T> list, Predicate<T> match)
    {
        // Scans from the end, so the last match wins. Returns -1 when nothing matches.
        for (var index = list.Count - 1; index >= 0; index--)
        {
            if (match(list[index]))
            {
                return index;
            }
        }

        return -1;
    }

    /// <summary>
    /// Adds items in order, one Add per item, without checking for duplicates.
    /// </summary>
    public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
    {
        foreach (var item in items)
        {
            collection.Add(item);
        }
    }

    public static int RemoveAll<T>(this ICollection<T> collection, Func<T, bool> match)
    {
        // Matches are copied first, because removing while enumerating the collection would throw.
        // The count returned is the number matched.
        var items = collection.Where(match).ToList();
        foreach (var item in items)
        {
            collection.Remove(item);
        }

        return items.Count;
    }
}
