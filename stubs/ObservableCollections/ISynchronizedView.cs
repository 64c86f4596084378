// Stands in for Cysharp's ObservableCollections (API 2.1–2.2): a view that keeps one TView per item of an
// ObservableList<T>, in the list's order, and tells its filter of every change.
using System.Collections;
using System.Collections.Specialized;

namespace ObservableCollections;

public interface ISynchronizedView<T, TView> : IEnumerable<(T Value, TView View)>
{
    void AttachFilter(SynchronizedViewFilter<T, TView> filter);
}

internal sealed class SynchronizedView<T, TView> : ISynchronizedView<T, TView>
{
    private readonly Func<T, TView> _transform;
    private readonly List<(T Value, TView View)> _list;
    private SynchronizedViewFilter<T, TView>? _filter;

    public SynchronizedView(ObservableList<T> source, Func<T, TView> transform)
    {
        _transform = transform;
        _list = source.Select(x => (x, transform(x))).ToList();
        // Never unsubscribed here: this view has no Dispose, while the library's synchronized
        // views are IDisposable and detach from the list when disposed.
        source.CollectionChanged += OnSourceCollectionChanged;
    }

    public void AttachFilter(SynchronizedViewFilter<T, TView> filter)
    {
        _filter = filter;
        foreach (var (value, view) in _list)
        {
            filter.InvokeMatch(value, view);
        }
    }

    public IEnumerator<(T Value, TView View)> GetEnumerator() =>
        _list.Where(x => _filter is null || _filter.IsMatch(x.Value, x.View)).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    private void OnSourceCollectionChanged(in NotifyCollectionChangedEventArgs<T> e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                for (var i = 0; i < e.NewItems.Count; i++)
                {
                    var index = e.NewStartingIndex + i;
                    var value = e.NewItems[i];
                    var view = _transform(value);
                    _list.Insert(index, (value, view));
                    _filter?.InvokeMatch(value, view);
                    _filter?.InvokeCollectionChanged(
                        new SynchronizedViewChangedEventArgs<T, TView>(NotifyCollectionChangedAction.Add, view, index, default!));
                }
                break;
            case NotifyCollectionChangedAction.Remove:
                for (var i = 0; i < e.OldItems.Count; i++)
                {
                    var (_, view) = _list[e.OldStartingIndex];
                    _list.RemoveAt(e.OldStartingIndex);
                    _filter?.InvokeCollectionChanged(
                        new SynchronizedViewChangedEventArgs<T, TView>(NotifyCollectionChangedAction.Remove, default!, -1, view));
                }
                break;
            case NotifyCollectionChangedAction.Reset:
                _list.Clear();
                _filter?.InvokeCollectionChanged(
                    new SynchronizedViewChangedEventArgs<T, TView>(NotifyCollectionChangedAction.Reset, default!, -1, default!));
                break;
        }
    }
}
