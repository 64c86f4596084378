using System.Collections.Generic;
using System.ComponentModel;
using TELRIREX.ZalveRel.Client.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace TELRIREX.ZalveRel.Client.ViewModels;

/// <summary>
/// A group of the chat session list: its label and its items, latest activity first.
/// </summary>
public class ChatSessionListGroup
    : ObservableObject
    , IViewModel
{
    private readonly List<ChatSessionListGroupItem> _items = [];

    public ChatSessionListGroup(DateTimeGrouping grouping)
    {
        Grouping = grouping;
    }

    internal DateTimeGrouping Grouping { get; }

    public string Name =>
        Grouping.Label;

    public IEnumerable<ChatSessionListGroupItem> Items =>
        _items;

    internal int Count =>
        _items.Count;

    internal void Add(ChatSessionListGroupItem item)
    {
        // Listens for LastActivityWhen changes, so a new activity moves the item to the front.
        item.PropertyChanged += OnItemPropertyChanged;
        _items.Add(item);
        Sort();
    }

    internal bool Remove(ChatSessionListGroupItem item)
    {
        if (!_items.Remove(item))
        {
            return false;
        }

        // Unsubscribed on removal, so an item that moved to another group no longer re-sorts this
        // one.
        item.PropertyChanged -= OnItemPropertyChanged;
        OnPropertyChanged(nameof(Items));
        return true;
    }

    private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ChatSessionListGroupItem.LastActivityWhen))
        {
            Sort();
        }
    }

    private void Sort()
    {
        // Compares y to x for descending order; for example, 14:00 comes before 09:30.
        _items.Sort((x, y) => y.LastActivityWhen.CompareTo(x.LastActivityWhen));
        OnPropertyChanged(nameof(Items));
    }
}
