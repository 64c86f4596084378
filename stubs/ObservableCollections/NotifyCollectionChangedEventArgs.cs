// Stands in for Cysharp's ObservableCollections (API 2.1–2.2): the change notification of ObservableList<T>,
// passed by `in` to its handlers.
using System.Collections.Specialized;

namespace ObservableCollections;

public delegate void NotifyCollectionChangedEventHandler<T>(in NotifyCollectionChangedEventArgs<T> e);

/// <summary>
/// A plain struct of lists here; the library's is a ref struct holding spans.
/// </summary>
public readonly struct NotifyCollectionChangedEventArgs<T>
{
    private NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action,
        IReadOnlyList<T> newItems, int newStartingIndex, IReadOnlyList<T> oldItems, int oldStartingIndex)
    {
        Action = action;
        NewItems = newItems;
        NewStartingIndex = newStartingIndex;
        OldItems = oldItems;
        OldStartingIndex = oldStartingIndex;
    }

    public NotifyCollectionChangedAction Action { get; }

    public IReadOnlyList<T> NewItems { get; }

    public int NewStartingIndex { get; }

    public IReadOnlyList<T> OldItems { get; }

    public int OldStartingIndex { get; }

    internal static NotifyCollectionChangedEventArgs<T> Add(T item, int index) =>
        new(NotifyCollectionChangedAction.Add, [item], index, [], -1);

    internal static NotifyCollectionChangedEventArgs<T> Remove(IReadOnlyList<T> items, int index) =>
        new(NotifyCollectionChangedAction.Remove, [], -1, items, index);

    internal static NotifyCollectionChangedEventArgs<T> Reset() =>
        new(NotifyCollectionChangedAction.Reset, [], -1, [], -1);
}
