// Stands in for Cysharp's ObservableCollections (API 2.1–2.2): the four-argument filter of a synchronized view
// and the change it reports.
using System.Collections.Specialized;

namespace ObservableCollections;

public class SynchronizedViewFilter<T, TView>
{
    private readonly Func<T, TView, bool> _isMatch;
    private readonly Action<T, TView>? _whenTrue;
    private readonly Action<T, TView>? _whenFalse;
    private readonly Action<SynchronizedViewChangedEventArgs<T, TView>>? _onCollectionChanged;

    public SynchronizedViewFilter(Func<T, TView, bool> isMatch, Action<T, TView>? whenTrue, Action<T, TView>? whenFalse,
        Action<SynchronizedViewChangedEventArgs<T, TView>>? onCollectionChanged)
    {
        _isMatch = isMatch;
        _whenTrue = whenTrue;
        _whenFalse = whenFalse;
        _onCollectionChanged = onCollectionChanged;
    }

    internal bool IsMatch(T value, TView view) => _isMatch(value, view);

    internal void InvokeMatch(T value, TView view)
    {
        if (IsMatch(value, view))
        {
            _whenTrue?.Invoke(value, view);
        }
        else
        {
            _whenFalse?.Invoke(value, view);
        }
    }

    internal void InvokeCollectionChanged(SynchronizedViewChangedEventArgs<T, TView> args) => _onCollectionChanged?.Invoke(args);
}

public readonly struct SynchronizedViewChangedEventArgs<T, TView>
{
    internal SynchronizedViewChangedEventArgs(NotifyCollectionChangedAction action, TView newView, int newViewIndex, TView oldView)
    {
        Action = action;
        NewView = newView;
        NewViewIndex = newViewIndex;
        OldView = oldView;
    }

    public NotifyCollectionChangedAction Action { get; }

    public TView NewView { get; }

    public int NewViewIndex { get; }

    public TView OldView { get; }
}
