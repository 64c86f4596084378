// Stands in for Cysharp's ObservableCollections (API 2.1–2.2): the ObservableList<T> members 002 uses.
using System.Collections;

namespace ObservableCollections;

public class ObservableList<T> : IReadOnlyList<T>
{
    private readonly List<T> _list = [];

    public event NotifyCollectionChangedEventHandler<T>? CollectionChanged;

    /// <summary>
    /// Read-only here; the library's list also has a setter, which raises Replace.
    /// </summary>
    public T this[int index] => _list[index];

    public int Count => _list.Count;

    public void Add(T item)
    {
        var index = _list.Count;
        _list.Add(item);
        CollectionChanged?.Invoke(NotifyCollectionChangedEventArgs<T>.Add(item, index));
    }

    public bool Remove(T item)
    {
        var index = _list.IndexOf(item);
        if (index < 0)
        {
            return false;
        }

        RemoveAt(index);
        return true;
    }

    public void RemoveAt(int index)
    {
        var item = _list[index];
        _list.RemoveAt(index);
        CollectionChanged?.Invoke(NotifyCollectionChangedEventArgs<T>.Remove([item], index));
    }

    public void RemoveRange(int index, int count)
    {
        var items = _list.GetRange(index, count).ToArray();
        _list.RemoveRange(index, count);
        CollectionChanged?.Invoke(NotifyCollectionChangedEventArgs<T>.Remove(items, index));
    }

    public void Clear()
    {
        _list.Clear();
        CollectionChanged?.Invoke(NotifyCollectionChangedEventArgs<T>.Reset());
    }

    public ISynchronizedView<T, TView> CreateView<TView>(Func<T, TView> transform)
    {
        return new SynchronizedView<T, TView>(this, transform);
    }

    public IEnumerator<T> GetEnumerator() => _list.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
