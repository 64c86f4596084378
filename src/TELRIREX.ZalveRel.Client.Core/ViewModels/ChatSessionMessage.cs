/*
 * View model for one chat message. It wraps a ChatMessage, splits its Markdown content into
 * ChatSessionMessageBlock entries, and exposes the variant, copy, feedback, resend, regenerate and
 * retry commands. Whether each command is available depends on the owning ChatSession's sending
 * state, the message's position and any pending Action. The owning session sets position through
 * UpdateRelativePositionProperties, pushes text through SetContent and SetReferences, and calls
 * NotifyIsSendingChanged; the commands call back into its Handle methods. The Can properties are
 * computed, so the IsLastMessage and Action setters and NotifyIsSendingChanged raise change events
 * for the dependent names by hand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TELRIREX.ZalveRel.Client.ViewModels.Actions;
using TELRIREX.ZalveRel.Extensions;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Enumerable = System.Linq.Enumerable;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class ChatSessionMessage
    : ObservableObject
    , IViewModel
{
    private readonly ChatSession _chatSession;
    private readonly ChatMessage _chatMessage;

    /// <summary>
    /// Ids of this message's variants in order; the active position is found by looking up this
    /// message's own Id.
    /// </summary>
    private IReadOnlyList<Guid> _variantIds;
    /// <summary>
    /// False for error and greeting messages, and every Can property as well as IsBusy requires it.
    /// </summary>
    private readonly bool _allowActions;
    /// <summary>
    /// One entry per top-level Markdown block; existing entries are reused when the content is
    /// parsed again.
    /// </summary>
    private readonly ObservableCollections.ObservableList<ChatSessionMessageBlock> _blocks;
    private Markdig.Syntax.MarkdownDocument _contentMarkdown;
    private IReadOnlyList<ChatSessionMessageEmbeddingReference> _references;
    private ChatSessionMessageUserFeedback? _userFeedback;
    private bool _isUserFeedbackVisible;
    private bool _isFirstMessage;
    private bool _isLastMessage;
    private ActionBase? _action;

    public ChatSessionMessage(ChatSession chatSession, ChatMessage chatMessage,
        IReadOnlyList<Guid> variantIds, bool allowActions)
    {
        _chatSession = chatSession;
        _chatMessage = chatMessage;
        _variantIds = variantIds;
        _allowActions = allowActions;
        _blocks = [];
        // Any add or remove on the list raises a change for Blocks, since Blocks returns this same
        // list.
        _blocks.CollectionChanged += (in ObservableCollections.NotifyCollectionChangedEventArgs<ChatSessionMessageBlock> arg) => OnPropertyChanged(nameof(Blocks));
        // Must run after _chatSession and _chatMessage are assigned, because parsing goes through
        // the session and reads AuthorRole from the message.
        ParseMarkdown(chatMessage.Content);
        // Null and empty reference lists both become an empty list, so References is never null.
        _references = chatMessage.EmbeddingContentRefs is not { Count: > 0 }
            ? new List<ChatSessionMessageEmbeddingReference>()
            : chatMessage.EmbeddingContentRefs.Select(ChatSessionMessageEmbeddingReference.Create).ToList();
        _userFeedback = chatMessage.UserFeedback == null
            ? null
            : new ChatSessionMessageUserFeedback(this, UserFeedbackTraits.None, chatMessage.UserFeedback);
    }

    internal static ChatSessionMessage CreateError(ChatSession chatSession, string content)
    {
        // With Guid.Empty as Id and no variants, VariantCount is 0 and VariantActiveIndex is -1
        // for these messages.
        var chatMessage = new ChatMessage(Guid.Empty, DateTimeOffset.UtcNow, null, null,
            ChatAuthorRole.Error, content, null, null);

        return new ChatSessionMessage(chatSession, chatMessage, [], false);
    }

    internal static ChatSessionMessage CreateGreeting(ChatSession chatSession, DateTimeOffset timestamp, string content)
    {
        var chatMessage = new ChatMessage(Guid.Empty, timestamp, null, null,
            ChatAuthorRole.Assistant, content, null, null);

        return new ChatSessionMessage(chatSession, chatMessage, [], false);
    }

    public ChatSession ChatSession =>
        _chatSession;

    public Guid Id =>
        _chatMessage.Id;

    public DateTimeOffset Timestamp =>
        _chatMessage.Timestamp;

    public ChatAuthorRole AuthorRole =>
        _chatMessage.AuthorRole;

    public string Content =>
        _chatMessage.Content;

    public IReadOnlyList<ChatSessionMessageBlock> Blocks =>
        _blocks;

    public IReadOnlyList<Guid> VariantIds
    {
        get => _variantIds;
        private set
        {
            if (!ReferenceEquals(_variantIds, value) || !_variantIds.SequenceEqual(value))
            {
                _variantIds = value;
                OnPropertyChanged(nameof(VariantIds));
                OnPropertyChanged(nameof(VariantCount));
                OnPropertyChanged(nameof(VariantActiveIndex));
                OnPropertyChanged(nameof(CanChangeVariant));
                OnPropertyChanged(nameof(CanChangeVariantLeft));
                OnPropertyChanged(nameof(CanChangeVariantRight));
            }
        }
    }

    public int VariantCount =>
        VariantIds.Count;

    /// <summary>
    /// Gives -1 when this message's Id is not in VariantIds.
    /// </summary>
    public int VariantActiveIndex =>
        VariantIds.IndexOf(Id);

    public IReadOnlyList<ChatSessionMessageEmbeddingReference> References
    {
        get =>
            _references;
        private set =>
            SetProperty(ref _references, value);
    }

    public ChatSessionMessageUserFeedback? UserFeedback
    {
        get =>
            _userFeedback;
        internal set =>
            SetProperty(ref _userFeedback, value);
    }

    public bool IsBusy =>
        _allowActions && _chatSession.IsSending && IsLastMessage;

    public bool IsEmpty =>
        string.IsNullOrEmpty(_chatMessage.Content);

    public bool IsSending =>
        _chatSession.IsSending;

    public bool IsUserFeedbackVisible
    {
        get =>
            _isUserFeedbackVisible;
        internal set =>
            SetProperty(ref _isUserFeedbackVisible, value);
    }

    /// <summary>
    /// With variants [a, b, c] and this message b, the index is 1, so both directions are allowed;
    /// a allows only right and c only left.
    /// </summary>
    public bool CanChangeVariant =>
        _allowActions && !_chatSession.IsSending && Action == null && VariantIds.Count > 1;

    public bool CanChangeVariantLeft =>
        CanChangeVariant && VariantActiveIndex > 0;

    public bool CanChangeVariantRight =>
        CanChangeVariant && VariantActiveIndex < VariantCount - 1;

    /// <summary>
    /// A reply consisting of a single fenced code block is not copied here; that block's own
    /// CanCopy covers it.
    /// </summary>
    public bool CanCopy =>
        _allowActions && !_chatSession.IsSending && AuthorRole == ChatAuthorRole.Assistant && Action == null && !IsEmpty &&
        !IsContentSingleFencedBlock;

    public bool CanSendUserFeedback =>
        _allowActions && !_chatSession.IsSending && AuthorRole == ChatAuthorRole.Assistant && Action == null;

    public bool CanToggleUserFeedback =>
        _allowActions && !_chatSession.IsSending && AuthorRole == ChatAuthorRole.Assistant && Action == null;

    /// <summary>
    /// Only the last assistant message can be regenerated, and only while the session is not
    /// sending.
    /// </summary>
    public bool CanRegenerate =>
        _allowActions && !_chatSession.IsSending && AuthorRole == ChatAuthorRole.Assistant && IsLastMessage;

    public bool CanResend =>
        _allowActions && !_chatSession.IsSending && AuthorRole == ChatAuthorRole.User && Action == null;

    /// <summary>
    /// Offered on the last message when it has no content, when the session's last error has
    /// IsRetryable other than false, or when the error code is StreamInterrupted. With no last
    /// error and non-empty content, retry is unavailable.
    /// </summary>
    public bool CanRetry =>
        _allowActions && !_chatSession.IsSending && IsLastMessage &&
        (IsEmpty || _chatSession.LastError is { IsRetryable: not false } or {ErrorCode: ChatErrorCode.StreamInterrupted}) && Action == null;

    public bool IsFirstMessage
    {
        get =>
            _isFirstMessage;
        internal set =>
            SetProperty(ref _isFirstMessage, value);
    }

    public bool IsLastMessage
    {
        get =>
            _isLastMessage;
        internal set
        {
            // CanRetry and IsBusy read this flag, so they are re-raised only when the flag
            // actually changes.
            if (SetProperty(ref _isLastMessage, value))
            {
                OnPropertyChanged(nameof(CanRetry));
                OnPropertyChanged(nameof(IsBusy));
            }
        }
    }

    public ActionBase? Action
    {
        get =>
            _action;
        private set
        {
            if (SetProperty(ref _action, value))
            {
                OnPropertyChanged(nameof(CanChangeVariant));
                OnPropertyChanged(nameof(CanChangeVariantLeft));
                OnPropertyChanged(nameof(CanChangeVariantRight));
                OnPropertyChanged(nameof(CanCopy));
                OnPropertyChanged(nameof(CanSendUserFeedback));
                OnPropertyChanged(nameof(CanToggleUserFeedback));
                OnPropertyChanged(nameof(CanResend));
                OnPropertyChanged(nameof(CanRetry));
            }
        }
    }

    public void SetContent(string content)
    {
        // Writes through to the wrapped ChatMessage before re-parsing, so Content and IsEmpty
        // return the new text.
        _chatMessage.Content = content;

        ParseMarkdown(content);
    }

    public void SetReferences(IReadOnlyList<EmbeddingContentRef> embeddingContentRefs)
    {
        _chatMessage.EmbeddingContentRefs = embeddingContentRefs;

        References = embeddingContentRefs.Select(ChatSessionMessageEmbeddingReference.Create).ToList();
    }

    private bool IsContentSingleFencedBlock =>
        _blocks?.Count == 1 && _blocks[0].IsFencedBlock;

    internal void NotifyIsSendingChanged()
    {
        OnPropertyChanged(nameof(IsBusy));
        OnPropertyChanged(nameof(IsSending));
        OnPropertyChanged(nameof(CanChangeVariant));
        OnPropertyChanged(nameof(CanChangeVariantLeft));
        OnPropertyChanged(nameof(CanChangeVariantRight));
        OnPropertyChanged(nameof(CanCopy));
        OnPropertyChanged(nameof(CanRegenerate));
        OnPropertyChanged(nameof(CanResend));
        OnPropertyChanged(nameof(CanRetry));
        OnPropertyChanged(nameof(CanSendUserFeedback));
        OnPropertyChanged(nameof(CanToggleUserFeedback));

        foreach (var block in _blocks)
        {
            block.NotifyIsSendingChanged();
        }
    }

    internal void SetUserFeedback(UserFeedback? userFeedback)
    {
        _chatMessage.UserFeedback = userFeedback;
    }

    internal void UpdateRelativePositionProperties(int index, int messageCount)
    {
        // For example, with messageCount 5, index 0 is first, index 4 is last, and indexes 1 to 3
        // are neither.
        if (messageCount == 1)
        {
            IsFirstMessage = true;
            IsLastMessage = true;
        }
        else
        {
            IsFirstMessage = index == 0;
            IsLastMessage = index == (messageCount - 1);
        }
    }

    private Task ActionCancel(CancellationToken cancellationToken)
    {
        Action = null;

        return Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanChangeVariantLeft))]
    private async Task ChangeVariantLeft(CancellationToken cancellationToken)
    {
        // Picks the neighbouring id to the left; CanChangeVariantLeft requires an active index
        // above 0.
        await _chatSession.HandleMessageSetActiveVariant(this, VariantIds[VariantActiveIndex - 1], cancellationToken);
    }

    [RelayCommand(CanExecute = nameof(CanChangeVariantRight))]
    private async Task ChangeVariantRight(CancellationToken cancellationToken)
    {
        await _chatSession.HandleMessageSetActiveVariant(this, VariantIds[VariantActiveIndex + 1], cancellationToken);
    }

    [RelayCommand(CanExecute = nameof(CanResend))]
    private Task Resend(CancellationToken cancellationToken)
    {
        // Opens an edit prompt filled with the current text; nothing is sent until ResendConfirm
        // runs.
        Action = new ChatSessionMessageEditAction(ResendConfirm, ActionCancel, Content);

        return Task.CompletedTask;
    }

    private async Task ResendConfirm(ChatSessionMessageEditAction editAction, CancellationToken cancellationToken)
    {
        // Sends the edited text, not Content. If the session call throws, Action stays set.
        await _chatSession.HandleMessageResendUserMessage(this, editAction.Content, cancellationToken);
        Action = null;
    }

    [RelayCommand(CanExecute = nameof(CanRegenerate))]
    private async Task Regenerate(CancellationToken cancellationToken)
    {
        await _chatSession.HandleMessageRegenerateAssistantMessage(this, cancellationToken);
        Action = null;
    }

    [RelayCommand(CanExecute = nameof(CanRetry))]
    private Task Retry(CancellationToken cancellationToken)
    {
        if (AuthorRole == ChatAuthorRole.User)
        {
            throw new NotSupportedException();
        }

        return _chatSession.HandleMessageRetryCompletion(this, cancellationToken);
    }

    [RelayCommand(CanExecute = nameof(CanToggleUserFeedback))]
    private Task ToggleUserFeedback(CancellationToken cancellationToken)
    {
        if (IsUserFeedbackVisible)
        {
            // While the panel is visible, a toggle hides it unless the feedback is being edited
            // and CanSave is true.
            if (!_userFeedback!.IsEditing || !_userFeedback.CanSave)
            {
                IsUserFeedbackVisible = false;
            }
        }
        else
        {
            // Created empty on first opening when the message has no feedback yet.
            _userFeedback ??= new ChatSessionMessageUserFeedback(this, UserFeedbackTraits.None, null);
            IsUserFeedbackVisible = true;
        }

        return Task.CompletedTask;
    }

    [MemberNotNull(nameof(_contentMarkdown))]
    private void ParseMarkdown(string content)
    {
        // The session does the parsing and is given the author role along with the text.
        _contentMarkdown = _chatSession.ParseMarkdown(AuthorRole, content);

        // Walks the longer of the old and new block lists, pairing entries by position.
        var maxCount = Math.Max(_blocks.Count, _contentMarkdown.Count);

        for (var index = 0; index < maxCount; index++)
        {
            var existingChild = index < _blocks.Count ? _blocks[index].Block : null;
            var newChild = index < _contentMarkdown.Count ? _contentMarkdown[index] : null;

            if (existingChild != null || newChild != null)
            {
                if (existingChild == null)
                {
                    // Add appends at the end, and that is position index, because entries are
                    // removed only once the new blocks have run out.
                    _blocks.Add(new ChatSessionMessageBlock(this, newChild!));
                }
                else if (newChild == null)
                {
                    // After RemoveAt the next old entry shifts into this slot, so index is stepped
                    // back to recheck it. For example, going from 5 old blocks to 3 new ones
                    // removes entries at index 3 twice and leaves 3 entries.
                    _blocks.RemoveAt(index);
                    index--;
                }
                else if(index >= maxCount - 2)
                {
                    _blocks[index].Block = newChild;
                }
            }
        }
    }
}
