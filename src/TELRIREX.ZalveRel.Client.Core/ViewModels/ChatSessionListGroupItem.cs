/*
 * View model for one entry in the chat session list. It copies the name, local last-activity time,
 * date grouping, persona name and file presence from a REST chat session record. It keeps them
 * current through ChatSessionUpdated messages registered under the session's Id. Selection is held
 * by the owning ChatSessionList: IsSelected reads and writes that list's SelectedItem, and the
 * list calls NotifySelectionChanged to raise the change. Delete and Rename only set Action to a
 * pending confirm/cancel object, which turns CanDelete and CanRename false until the confirm or
 * cancel callback clears it.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.Client.ViewModels.Actions;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class ChatSessionListGroupItem
    : ObservableObject
    , IViewModel
{
    /// <summary>
    /// Shown by Name whenever the stored name is null or empty, while the field itself keeps the
    /// empty value.
    /// </summary>
    private const string DefaultChatSessionName = "New chat";

    private readonly ChatSessionList _chatSessionList;
    /// <summary>
    /// Replaced as a whole on rename and on each update message, so ChatSession returns the latest
    /// record this item has seen.
    /// </summary>
    private RestApi.Models.ChatSession _chatSession;

    private string _name;
    private DateTime _lastActivityWhen;
    private DateTimeGrouping _grouping;
    private bool _hasFiles;
    private ActionBase? _action;

    public ChatSessionListGroupItem(ChatSessionList chatSessionList, RestApi.Models.ChatSession chatSession)
    {
        _chatSessionList = chatSessionList;
        _chatSession = chatSession;

        _name = chatSession.Name;
        _lastActivityWhen = chatSession.WhenLastActivity.LocalDateTime;
        _grouping = DateTimeGrouping.Create(_lastActivityWhen);
        PersonaName = chatSession.PersonaName;
        _hasFiles = chatSession.Files.Any();

        // Registered with Id as the token, so this item handles ChatSessionUpdated messages sent
        // under its own session's Id.
        Messenger.Instance.Register<ChatSessionListGroupItem, ChatSessionUpdated, Guid>(this,
            Id, OnChatSessionUpdated);
    }

    internal ChatSessionList ChatSessionList =>
        _chatSessionList;

    internal RestApi.Models.ChatSession ChatSession =>
        _chatSession;

    public Guid Id =>
        _chatSession.Id;

    public string Name
    {
        get =>
            string.IsNullOrEmpty(_name) ? DefaultChatSessionName : _name;
        private set =>
            SetProperty(ref _name, value);
    }

    public DateTime LastActivityWhen
    {
        get =>
            _lastActivityWhen;
        private set
        {
            // Grouping is recomputed only when the time really changed, and its setter may in turn
            // notify the owning list.
            if (SetProperty(ref _lastActivityWhen, value))
            {
                Grouping = DateTimeGrouping.Create(LastActivityWhen);
            }
        }
    }

    public DateTimeGrouping Grouping
    {
        get =>
            _grouping;
        private set
        {
            // Captured before SetProperty overwrites the field, because the list is given the
            // group the item was filed under until now.
            var oldValue = _grouping;

            if (SetProperty(ref _grouping, value))
            {
                _chatSessionList.HandleItemGroupingChange(this, oldValue);
            }
        }
    }

    public bool IsSelected
    {
        get =>
            _chatSessionList.SelectedItem == this;
        set
        {
            // Setting false clears the list's selection only if this item is the selected one, so
            // deselecting another item leaves the current selection alone.
            if (value)
            {
                _chatSessionList.SelectedItem = this;
            }
            else if (IsSelected)
            {
                _chatSessionList.SelectedItem = null;
            }
        }
    }

    public bool ShowPersonaName =>
        _chatSessionList.ShowPersonaNames;

    public string PersonaName { get; }

    public bool HasFiles
    {
        get =>
            _hasFiles;
        private set =>
            SetProperty(ref _hasFiles, value);
    }

    public ActionBase? Action
    {
        get =>
            _action;
        private set
        {
            if (SetProperty(ref _action, value))
            {
                // Both flags are computed from Action, so bindings learn of a change only through
                // these explicit notifications.
                OnPropertyChanged(nameof(CanDelete));
                OnPropertyChanged(nameof(CanRename));
            }
        }
    }

    /// <summary>
    /// False while a confirm or rename prompt is pending, so a second prompt cannot replace the
    /// open one.
    /// </summary>
    public bool CanDelete =>
        Action == null;

    public bool CanRename =>
        Action == null;

    internal void NotifySelectionChanged()
    {
        OnPropertyChanged(nameof(IsSelected));
    }

    internal void NotifyShowPersonaNameChanged()
    {
        OnPropertyChanged(nameof(ShowPersonaName));
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private Task Delete(CancellationToken cancellationToken)
    {
        Action = new ConfirmableAction(
            DeleteConfirm,
            ActionCancel);

        return Task.CompletedTask;
    }

    private Task ActionCancel(CancellationToken cancellationToken)
    {
        Action = null;

        return Task.CompletedTask;
    }

    private async Task DeleteConfirm(CancellationToken cancellationToken)
    {
        // Action is cleared only after the list's Delete completes; if that call throws, the
        // prompt stays open.
        await _chatSessionList.Delete(this, cancellationToken);
        Action = null;
    }

    [RelayCommand(CanExecute = nameof(CanRename))]
    private Task Rename(CancellationToken cancellationToken)
    {
        Action = new RenameAction(Name,
            RenameConfirm,
            ActionCancel);

        return Task.CompletedTask;
    }

    private async Task RenameConfirm(string name, CancellationToken cancellationToken)
    {
        // Compared with Name, which substitutes the default for an empty name. Confirming "New
        // chat" unchanged on an unnamed session therefore makes no Rename call.
        if (name != Name)
        {
            // The record takes the name returned by the list's Rename, not the typed text, so the
            // displayed name is whatever that call gives back.
            _chatSession = _chatSession with { Name = await _chatSessionList.Rename(this, name, cancellationToken) };
            SetName(_chatSession.Name);
            // Without a token: the open chat session takes the name, so its next update does not bring back the old one.
            Messenger.Instance.Send(new ChatSessionUpdated(_chatSession));
        }

        Action = null;
    }

    private void OnChatSessionUpdated(ChatSessionListGroupItem recipient, ChatSessionUpdated message)
    {
        // Takes the whole record from the message, then refreshes name, local time and file flag.
        // The time setter can regroup the item.
        _chatSession = message.ChatSession;

        SetName(_chatSession.Name);
        LastActivityWhen = _chatSession.WhenLastActivity.LocalDateTime;
        HasFiles = _chatSession.Files.Any();
    }

    private void SetName(string name)
    {
        Name = name;
    }
}
