namespace TELRIREX.ZalveRel.Data;

public static class Algorithms
{
    /// <summary>
    /// Finds the items only in <paramref name="first"/> and the items only in <paramref name="second"/>;
    /// returns true when there are any, i.e. when the two sets differ.
    /// </summary>
    public static bool TryFindSetExceptions<T>(IEnumerable<T> first, IEnumerable<T> second,
        out HashSet<T> firstOnly, out HashSet<T> secondOnly)
    {
        firstOnly = new HashSet<T>(first);
        secondOnly = new HashSet<T>(second);

        // The intersection works on a copy, because intersecting firstOnly in place would lose its
        // items. For example, {1,2,3} and {2,4} give {1,3}, {4} and true. Duplicates and order are
        // ignored.
        var common = new HashSet<T>(firstOnly);
        common.IntersectWith(secondOnly);
        firstOnly.ExceptWith(common);
        secondOnly.ExceptWith(common);

        return firstOnly.Count > 0 || secondOnly.Count > 0;
    }
}
