using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TELRIREX.ZalveRel.Client.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

namespace TELRIREX.ZalveRel.Client.ViewModels;

/// <summary>
/// The user's chat sessions, grouped by the date of their last activity (latest first).
/// </summary>
public partial class ChatSessionList
    : ObservableRecipient
    , IViewModel
    , IRecipient<ChatSessionIsLoadingChanged>
    , IRecipient<ChatSessionIsSendingChanged>
    , IRecipient<ChatSessionCreated>
{
    private readonly App _app;
    private readonly List<ChatSessionListGroup> _groups = [];

    private ChatSessionListGroupItem? _selectedItem;
    private bool _showPersonaNames;
    private bool _isLoading;
    private bool _isChatSessionLoading;
    private bool _isChatSessionSending;

    public ChatSessionList(App app)
    {
        _app = app;

        // Registers the IRecipient handlers with the messenger; without it, no loading, sending or
        // created messages arrive.
        IsActive = true;
    }

    public IEnumerable<ChatSessionListGroup> Groups =>
        _groups;

    public bool IsLoading
    {
        get =>
            _isLoading;
        private set =>
            SetProperty(ref _isLoading, value);
    }

    /// <summary>False while the chat session loads or sends.</summary>
    public bool IsEnabled =>
        !_isChatSessionLoading && !_isChatSessionSending;

    public bool ShowPersonaNames
    {
        get =>
            _showPersonaNames;
        set
        {
            if (SetProperty(ref _showPersonaNames, value))
            {
                foreach (var item in _groups.SelectMany(x => x.Items))
                {
                    item.NotifyShowPersonaNameChanged();
                }
            }
        }
    }

    public ChatSessionListGroupItem? SelectedItem
    {
        get =>
            _selectedItem;
        set
        {
            // The old item is read before SetProperty, so both the old and the new item can
            // refresh their IsSelected.
            var oldSelectedItem = _selectedItem;

            if (SetProperty(ref _selectedItem, value))
            {
                oldSelectedItem?.NotifySelectionChanged();
                value?.NotifySelectionChanged();
                // Sent only on a real change of selection.
                Messenger.Send(new ChatSessionSelected(value?.ChatSession));
            }
        }
    }

    internal void HandleItemGroupingChange(ChatSessionListGroupItem item, DateTimeGrouping oldGrouping)
    {
        var oldGroup = _groups.Find(x => x.Grouping == oldGrouping);
        // If the item is not in the group for its old grouping, it is left where it is.
        if (oldGroup is null || !oldGroup.Remove(item))
        {
            return;
        }

        // The old group is removed once it is empty; AddToGroup creates and sorts in the new group
        // if it does not exist yet.
        RemoveIfEmpty(oldGroup);
        AddToGroup(item);
        OnPropertyChanged(nameof(Groups));
    }

    internal async Task Delete(ChatSessionListGroupItem item, CancellationToken cancellationToken)
    {
        // The server delete comes first; if it throws, the item stays in the list.
        await _app.GetRestApiClient().DeleteChatSession(item.Id, cancellationToken);

        var group = _groups.Find(x => x.Grouping == item.Grouping);
        if (group is not null && group.Remove(item))
        {
            RemoveIfEmpty(group);
            OnPropertyChanged(nameof(Groups));
        }

        // Clearing the selection also sends ChatSessionSelected(null).
        if (SelectedItem == item)
        {
            SelectedItem = null;
        }
    }

    internal Task<string> Rename(ChatSessionListGroupItem item, string name, CancellationToken cancellationToken)
    {
        return _app.GetRestApiClient().RenameChatSession(item.Id, name, cancellationToken);
    }

    [RelayCommand]
    private async Task Load(CancellationToken cancellationToken)
    {
        IsLoading = true;

        try
        {
            var chatSessions = await _app.GetRestApiClient().GetChatSessionList(cancellationToken);
            // A null result keeps the current groups.
            if (chatSessions is null)
            {
                return;
            }

            _groups.Clear();
            foreach (var chatSession in chatSessions)
            {
                AddToGroup(new ChatSessionListGroupItem(this, chatSession));
            }

            OnPropertyChanged(nameof(Groups));
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    private Task NewChatSession()
    {
        // Setting null when nothing is selected raises no change and no message, so the message is
        // sent here to still start a new session.
        if (SelectedItem is null)
        {
            Messenger.Send(new ChatSessionSelected(null));
        }

        SelectedItem = null;

        return Task.CompletedTask;
    }

    private void AddToGroup(ChatSessionListGroupItem item)
    {
        var group = _groups.Find(x => x.Grouping == item.Grouping);
        if (group is null)
        {
            group = new ChatSessionListGroup(item.Grouping);
            _groups.Add(group);
            // Groups are sorted by Grouping.Start, latest first.
            _groups.Sort((x, y) => y.Grouping.Start.CompareTo(x.Grouping.Start));
        }

        group.Add(item);
    }

    private void RemoveIfEmpty(ChatSessionListGroup group)
    {
        if (group.Count == 0)
        {
            _groups.Remove(group);
        }
    }

    void IRecipient<ChatSessionIsLoadingChanged>.Receive(ChatSessionIsLoadingChanged message)
    {
        _isChatSessionLoading = message.NewValue;
        OnPropertyChanged(nameof(IsEnabled));
    }

    void IRecipient<ChatSessionIsSendingChanged>.Receive(ChatSessionIsSendingChanged message)
    {
        _isChatSessionSending = message.NewValue;
        OnPropertyChanged(nameof(IsEnabled));
    }

    void IRecipient<ChatSessionCreated>.Receive(ChatSessionCreated message)
    {
        // A newly created session is added to its group and selected at once.
        var item = new ChatSessionListGroupItem(this, message.ChatSession);
        AddToGroup(item);
        OnPropertyChanged(nameof(Groups));
        SelectedItem = item;
    }
}
