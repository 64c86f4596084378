using System;
using System.Collections.Generic;
using System.Linq;
using TELRIREX.ZalveRel.Models;

namespace TELRIREX.ZalveRel.Client.ViewModels;

/// <summary>
/// Holds the message tree of a chat session and its active path (the timeline).
/// </summary>
/// <remarks>
/// Each message names its predecessor; a message's successors are its variants, of which
/// <see cref="IChatSessionMessageRelationsMutable.SuccessorId"/> names the active one. The timeline starts at the
/// root and follows the active successors. The event handlers are called once the tree has been updated.
/// </remarks>
public class ChatSessionTimelineNavigator<T>
    where T : class, IChatSessionMessageRelationsMutable
{
    private readonly EventHandlers _eventHandlers;
    /// <summary>
    /// Holds every item by id. The successor lists keep insertion order, and items without a
    /// predecessor go to _rootIds.
    /// </summary>
    private readonly Dictionary<Guid, T> _items = [];
    private readonly Dictionary<Guid, List<Guid>> _successorIds = [];
    private readonly List<Guid> _rootIds = [];
    private readonly List<T> _timeline = [];

    public ChatSessionTimelineNavigator(EventHandlers eventHandlers)
    {
        _eventHandlers = eventHandlers;
    }

    /// <summary>Gets the item at <paramref name="index"/> of the timeline.</summary>
    public T this[int index] =>
        _timeline[index];

    /// <summary>Gets the ids of the variants of <paramref name="id"/>: the successors of its predecessor, itself included.</summary>
    public IReadOnlyList<Guid> GetPeerIds(Guid id)
    {
        return _items.TryGetValue(id, out var item)
            ? GetSuccessorIds(item.PredecessorId).ToArray()
            : [];
    }

    public Guid? GetPredecessorId(Guid id)
    {
        return _items.TryGetValue(id, out var item) ? item.PredecessorId : null;
    }

    public void Clear()
    {
        _items.Clear();
        _successorIds.Clear();
        _rootIds.Clear();
        _timeline.Clear();
        _eventHandlers.Cleared(this);
    }

    /// <summary>Loads a whole tree and follows its active path from the root.</summary>
    public void Load(IEnumerable<T> items)
    {
        Clear();

        foreach (var item in items)
        {
            Link(item);
        }

        if (_rootIds.Count > 0)
        {
            // When several roots exist, only the first is followed.
            AppendActivePath(_items[_rootIds[0]]);
        }
    }

    /// <summary>Appends <paramref name="item"/> to the timeline, as the active successor of the last item.</summary>
    public void Add(T? item)
    {
        if (item is null) { return; }

        if (_timeline.Count > 0)
        {
            // An existing PredecessorId is kept. The first item added to an empty timeline without
            // one becomes a root.
            item.PredecessorId ??= _timeline[^1].Id;
        }

        Link(item);
        Append(item);
    }

    /// <summary>Makes <paramref name="item"/> the active successor of <paramref name="predecessorId"/>, in place of the timeline after it.</summary>
    public void AddSuccessor(Guid predecessorId, T item)
    {
        item.PredecessorId = predecessorId;
        Link(item);
        // Linking comes first so the new item is a known variant. If the predecessor is not on the
        // timeline, the whole timeline is removed.
        TruncateAfter(predecessorId);
        Append(item);
    }

    /// <summary>Removes the last item of the timeline from the tree.</summary>
    public void RemoveLast()
    {
        if (_timeline.Count == 0) { return; }

        var index = _timeline.Count - 1;
        var item = _timeline[index];
        _timeline.RemoveAt(index);
        _items.Remove(item.Id);
        // The predecessor's SuccessorId is cleared only if it pointed at the removed item.
        GetSuccessorIds(item.PredecessorId).Remove(item.Id);
        if (item.PredecessorId is Guid predecessorId && _items.TryGetValue(predecessorId, out var predecessor) &&
            predecessor.SuccessorId == item.Id)
        {
            predecessor.SuccessorId = null;
        }

        _eventHandlers.Removed(this, item, index);
    }

    /// <summary>Makes <paramref name="successorId"/> the active successor of <paramref name="predecessorId"/> and follows its active path.</summary>
    public void SetActiveSuccessor(Guid predecessorId, Guid successorId)
    {
        // Both ids must be in the tree, or the dictionary indexer throws KeyNotFoundException.
        _items[predecessorId].SuccessorId = successorId;
        TruncateAfter(predecessorId);
        AppendActivePath(_items[successorId]);
    }

    private List<Guid> GetSuccessorIds(Guid? predecessorId)
    {
        // A null predecessor maps to the root list.
        if (predecessorId is not Guid id) { return _rootIds; }

        if (!_successorIds.TryGetValue(id, out var successorIds))
        {
            // Lists are created on first request, so asking about a leaf adds an empty entry.
            successorIds = [];
            _successorIds.Add(id, successorIds);
        }

        return successorIds;
    }

    private void Link(T item)
    {
        _items[item.Id] = item;

        var peerIds = GetSuccessorIds(item.PredecessorId);
        // Relinking an item replaces its entry but never duplicates its id among its peers.
        if (!peerIds.Contains(item.Id))
        {
            peerIds.Add(item.Id);
        }
    }

    private void Append(T item)
    {
        // A predecessor that is not in the tree is left unchanged; the item is still appended.
        if (item.PredecessorId is Guid predecessorId && _items.TryGetValue(predecessorId, out var predecessor))
        {
            predecessor.SuccessorId = item.Id;
        }

        _timeline.Add(item);
        _eventHandlers.Added(this, item, _timeline.Count - 1);
    }

    private void AppendActivePath(T item)
    {
        // Follows SuccessorId until it is null or unknown. These links must not form a cycle, or
        // this never ends.
        for (T? next = item; next is not null;
            next = next.SuccessorId is Guid successorId ? _items.GetValueOrDefault(successorId) : null)
        {
            _timeline.Add(next);
            _eventHandlers.Added(this, next, _timeline.Count - 1);
        }
    }

    private void TruncateAfter(Guid id)
    {
        // For example, with 4 items and id at index 1, items 2 and 3 are removed and
        // TruncatedAfter gets 1. An id not on the timeline gives -1, so everything is removed and
        // Cleared is raised instead.
        var afterIndex = _timeline.FindIndex(x => x.Id == id);
        var removeIndex = afterIndex + 1;
        if (removeIndex >= _timeline.Count) { return; }

        _timeline.RemoveRange(removeIndex, _timeline.Count - removeIndex);
        if (afterIndex == -1)
        {
            _eventHandlers.Cleared(this);
        }
        else
        {
            _eventHandlers.TruncatedAfter(this, afterIndex);
        }
    }

    /// <summary>
    /// Added and Removed get the item's timeline index; TruncatedAfter gets the index of the last
    /// item kept.
    /// </summary>
    public record EventHandlers(
        Action<ChatSessionTimelineNavigator<T>, T, int> Added,
        Action<ChatSessionTimelineNavigator<T>> Cleared,
        Action<ChatSessionTimelineNavigator<T>, T, int> Removed,
        Action<ChatSessionTimelineNavigator<T>, int> TruncatedAfter);
}
