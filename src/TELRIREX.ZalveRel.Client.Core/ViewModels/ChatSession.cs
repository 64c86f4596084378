/*
 * Drives one chat conversation view. A timeline navigator holds the full message history, and its
 * event handlers mirror the visible user and assistant entries into an observable list. A
 * synchronized view turns that list into ChatSessionMessage view models and keeps their position
 * flags current. The mode methods (persona list, session start, existing session) reset the
 * session, navigator, error and greeting before anything is shown or loaded. The send paths first
 * show a provisional user message, then call the REST client and replace that message with the
 * server's records. They then stream the assistant completion into the last view model, and every
 * failure goes through TryHandleChatError, which sets LastError and ErrorMessage.
 */
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using ObservableCollections;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Extensions;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class ChatSession : ObservableRecipient, INavigableViewModel,
  IRecipient<ChatSessionSelected>, IRecipient<PersonaSelected>, IRecipient<ChatSessionUpdated>
{
  /// <summary>
  /// The logger is resolved through App only on first use, so building the view model does not
  /// request it.
  /// </summary>
  private readonly Lazy<ILogger<ChatSession>> _lazyLogger;
  private readonly IMarkdownService _markdownService;
  private readonly IStringBuilderObjectPool _stringBuilderObjectPool;
  /// <summary>
  /// The navigator keeps the whole branching history; the four handlers below turn its add, clear,
  /// remove and truncate events into edits of _messages. They read _messages when they run, so
  /// assigning it later in the constructor works only while the navigator raises no event before
  /// then.
  /// </summary>
  private readonly ChatSessionTimelineNavigator<ChatMessage> _timelineNavigator;
  private readonly ObservableList<ChatMessage> _messages;
  private readonly ISynchronizedView<ChatMessage, ChatSessionMessage> _messagesView;
  /// <summary>
  /// Maps a message Id to its view model; the view filter's change callback fills and empties it,
  /// and it is used to refresh the neighbour of an added or removed entry.
  /// </summary>
  private readonly Dictionary<Guid, ChatSessionMessage> _messageViewModels = [];
  private IReadOnlyList<File> _files;
  private ChatSessionMode _mode;
  private TELRIREX.ZalveRel.RestApi.Models.ChatSession? _currentChatSession;
  private Persona? _persona;
  private ChatErrorInfo? _lastError;
  private ChatSessionMessage? _errorMessage;
  private ChatSessionMessage? _greetingMessage;
  private bool _isLoading;
  private bool _isSending;
  [ObservableProperty]
  private bool _autoScroll;

  public ChatSession(App app)
  {
    App = app;
    _lazyLogger = new Lazy<ILogger<ChatSession>>(() => App.GetLogger<ChatSession>());
    _markdownService = app.GetRequiredService<IMarkdownService>();
    _stringBuilderObjectPool = app.GetRequiredService<IStringBuilderObjectPool>();
    _timelineNavigator = new ChatSessionTimelineNavigator<ChatMessage>(
      new ChatSessionTimelineNavigator<ChatMessage>.EventHandlers(
      (sender, item, index) =>
      {
        // Only user and assistant items are mirrored; any other role, such as the system message
        // from a session start, stays in the navigator but is never displayed.
        switch (item.AuthorRole)
        {
          case ChatAuthorRole.User:
          case ChatAuthorRole.Assistant:
            _messages.Add(item);
            break;
        }
      },
      (sender) =>
      {
        _messages.Clear();
      },
      (sender, item, index) =>
      {
        switch (item.AuthorRole)
        {
          case ChatAuthorRole.User:
          case ChatAuthorRole.Assistant:
            _messages.Remove(item);
            break;
        }
      },
      (sender, afterIndex) =>
      {
        // Keeps entries up to and including the one matching sender[afterIndex]. For example, with
        // five displayed messages and that item at index 2, removeIndex is 3 and the last two are
        // removed. If the item is not displayed at all, the whole list is cleared.
        if (_messages.Count == 0) { return; }

        var lastTimelineItem = sender[afterIndex];
        var lastMessagesIndex = _messages.FindLastIndex(x => x.Id == lastTimelineItem.Id);
        if (lastMessagesIndex == -1) { _messages.Clear(); return; }

        var removeIndex = lastMessagesIndex + 1;
        _messages.RemoveRange(removeIndex, _messages.Count - removeIndex);
      }));
    _messages = new ObservableList<ChatMessage>();
    // Each view model receives the navigator's peer Ids for its message; a message with an empty
    // Guid gets an empty array instead of a lookup.
    _messagesView = _messages.CreateView<ChatSessionMessage>(
      m => new ChatSessionMessage(this, m,
        m.Id != Guid.Empty ? _timelineNavigator.GetPeerIds(m.Id) : Array.Empty<Guid>(), true));
    // The filter accepts every item; only the change callback at the end is used, to keep
    // _messageViewModels and the position flags in step.
    _messagesView.AttachFilter(new SynchronizedViewFilter<ChatMessage, ChatSessionMessage>(
      (ChatMessage _, ChatSessionMessage _) => true,
      null,
      null,
      args =>
      {
        switch (args.Action)
        {
          case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
            // Both the new entry and the one before it are refreshed, because the previous last
            // item is no longer last. For example, adding a third message updates index 2 with
            // count 3, then index 1 with count 3.
            _messageViewModels[args.NewView.Id] = args.NewView;
            args.NewView.UpdateRelativePositionProperties(args.NewViewIndex, _messages.Count);
            if (_messages.Count > 1)
            {
              var lastIndex = _messages.Count - 2;
              _messageViewModels[_messages[lastIndex].Id].UpdateRelativePositionProperties(lastIndex, _messages.Count);
            }
            break;
          case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
            // After a removal only the new last item is refreshed, with the reduced count; an
            // empty list needs no refresh.
            _messageViewModels.Remove(args.OldView.Id);
            if (_messages.Count > 0)
            {
              var lastIndex = _messages.Count - 1;
              _messageViewModels[_messages[lastIndex].Id].UpdateRelativePositionProperties(lastIndex, _messages.Count);
            }
            break;
          case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
          case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
            // The list is only appended to, removed from or cleared, so these actions are treated
            // as a broken invariant.
            throw new InvalidOperationException("Unexpected Replace or Move event");
          case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
            _messageViewModels.Clear();
            break;
        }
      }));
    // Messages is a projection with no change events of its own, so every list change raises a
    // change for it to make bindings re-enumerate.
    _messages.CollectionChanged += (in ObservableCollections.NotifyCollectionChangedEventArgs<ChatMessage> e) =>
    {
      OnPropertyChanged(nameof(Messages));
    };
    _files = [];

    Input = new ChatSessionInput(this);

    // Activating the recipient registers this object for the ChatSessionSelected, PersonaSelected
    // and ChatSessionUpdated messages.
    IsActive = true;
  }

  public App App { get; }
  public ChatSessionInput Input { get; }
  public bool IsLoading
  {
    get => _isLoading;
    private set
    {
      // The messenger notification goes out only when the value actually changes.
      if (SetProperty(ref _isLoading, value, nameof(IsLoading)))
      {
        Messenger.Send(new ChatSessionIsLoadingChanged(value));
      }
    }
  }
  public bool IsSending
  {
    get => _isSending;
    private set
    {
      if (SetProperty(ref _isSending, value, nameof(IsSending)))
      {
        Messenger.Send(new ChatSessionIsSendingChanged(value));
        // Each displayed view model is told so that any state depending on an ongoing send
        // refreshes.
        foreach (var (_, msg) in _messagesView)
        {
          msg.NotifyIsSendingChanged();
        }
      }
    }
  }
  public ChatSessionMessage? ErrorMessage
  {
    get => _errorMessage;
    private set => SetProperty(ref _errorMessage, value, nameof(ErrorMessage));
  }
  public ChatSessionMessage? GreetingMessage
  {
    get => _greetingMessage;
    private set => SetProperty(ref _greetingMessage, value, nameof(GreetingMessage));
  }
  public ChatErrorInfo? LastError => _lastError;
  /// <summary>
  /// Enumerates the synchronized view on each read rather than a snapshot.
  /// </summary>
  public IEnumerable<ChatSessionMessage> Messages => _messagesView.Select(x => x.View);
  public IReadOnlyList<File> Files
  {
    get => _files;
    private set => SetProperty(ref _files, value, nameof(Files));
  }
  public ChatSessionMode Mode
  {
    get => _mode;
    private set => SetProperty(ref _mode, value, nameof(Mode));
  }
  internal Persona? Persona
  {
    get => _persona;
    private set => SetProperty(ref _persona, value, nameof(Persona));
  }

  internal string GetMarkdownDocumentAsString(Markdig.Syntax.MarkdownDocument markdownDocument) =>
    _markdownService.ToMarkdown(markdownDocument);

  private TELRIREX.ZalveRel.RestApi.Models.ChatSession? CurrentChatSession
  {
    get => _currentChatSession;
    set
    {
      // Files are rebuilt only when the session reference changes; a null session or one without
      // files gives a new empty list.
      if (SetProperty(ref _currentChatSession, value, nameof(CurrentChatSession)))
      {
        Files = value is null || value.Files.Count == 0
          ? new List<File>()
          : value.Files.Select(File.Create).ToList();
      }
    }
  }

  public async Task SetModeChatSessionStart(Guid? personaId)
  {
    // The cached persona is used first; the REST call runs only when none is cached and the Id is
    // non-empty. If no persona is found, nothing changes.
    var persona = App.GetPersonaOrDefault(personaId);
    if (persona is null && personaId is not null && personaId != Guid.Empty)
    {
      persona = await App.GetRestApiClient().GetPersona(personaId.Value);
    }

    if (persona is not null)
    {
      // Clearing the session first also resets Files through the CurrentChatSession setter.
      CurrentChatSession = null;
      Persona = persona;
      _timelineNavigator.Clear();
      ClearError();
      SetGreetingMessage(null, Persona.Greeting);
      Mode = ChatSessionMode.ChatSessionStart;
      AutoScroll = false;
    }
  }

  public async Task SetModeChatSession(TELRIREX.ZalveRel.RestApi.Models.ChatSession chatSession, CancellationToken cancellationToken = default)
  {
    CurrentChatSession = chatSession;
    Persona = App.GetPersonaOrDefault(chatSession.PersonaId);
    _timelineNavigator.Clear();
    ClearError();
    // The greeting is stamped with the session's creation time rather than the current time.
    SetGreetingMessage(chatSession.WhenCreated, Persona?.Greeting);
    Mode = ChatSessionMode.ChatSession;
    AutoScroll = true;
    // IsLoading is raised and control yielded before the request so the loading state can render
    // first.
    IsLoading = true;
    await Functions.Yield();
    try
    {
      // Items load only when the result is not null; on an exception the dialog is shown and the
      // error logged, leaving the navigator empty from the Clear above.
      var items = await App.GetRestApiClient().GetChatSessionMessageList(CurrentChatSession.Id, cancellationToken);
      if (items is not null)
      {
        _timelineNavigator.Load(items);
      }
    }
    catch (Exception exception)
    {
      App.ShowDialog(DialogButtons.Accept, "Error", "There was an error loading this chat session, please try again later.");
      _lazyLogger.Value.LogError(exception, "Error loading Chat Session with Id {ChatSessionId}", chatSession.Id);
    }
    finally
    {
      IsLoading = false;
      await Functions.Yield();
    }
  }

  internal async Task<bool> HandleInputSend(string input, IReadOnlyList<File> files, CancellationToken cancellationToken)
  {
    // Without a persona nothing is sent and the input handler receives false.
    if (Persona is null)
    {
      App.ShowErrorDialog("This Persona is no longer available.");
      return false;
    }

    Mode = ChatSessionMode.ChatSession;
    AutoScroll = true;

    // Before a session exists the chosen files are kept here so SendUserMessage can pass their Ids
    // to StartChatSession.
    if (CurrentChatSession is null)
    {
      Files = files;
    }

    // A provisional message with a local Guid shows the input at once; the send paths later remove
    // it with RemoveLast and add the server's records.
    var chatMessage = new ChatMessage(
      id: Guid.NewGuid(),
      timestamp: DateTimeOffset.UtcNow,
      predecessorId: null,
      successorId: null,
      authorRole: ChatAuthorRole.User,
      content: input,
      embeddingContentRefs: null,
      userFeedback: null);
    _timelineNavigator.Add(chatMessage);

    return await SendUserMessage(input, cancellationToken);
  }

  internal async Task<bool> HandleMessageRegenerateAssistantMessage(
    ChatSessionMessage assistantChatSessionMessage, CancellationToken cancellationToken)
  {
    try
    {
      IsSending = true;
      ClearError();
      await Functions.Yield();

      var restApiClient = App.GetRestApiClient();

      // An empty assistant message has no content yet, so its completion is streamed directly
      // instead of asking the server for a new variant.
      if (assistantChatSessionMessage.IsEmpty)
      {
        return await GetCompletionStream(restApiClient, assistantChatSessionMessage, cancellationToken);
      }

      var regenerateResult = await restApiClient.RegenerateAssistantMessage(CurrentChatSession!.Id,
          assistantChatSessionMessage.Id, cancellationToken);
      if (regenerateResult is null)
      {
        return false;
      }

      // On success the new variant is streamed; on failure OnSendFailure records the error.
      return await regenerateResult.Value.Match(
        async (ChatMessage assistantChatMessage) =>
        {
          // The new assistant variant is added under the same predecessor, and the last entry of
          // the view afterwards is taken as the message to stream into.
          _timelineNavigator.AddSuccessor(assistantChatMessage.PredecessorId!.Value, assistantChatMessage);
          var responseChatSessionMessage = _messagesView.Last().View;

          return await GetCompletionStream(restApiClient, responseChatSessionMessage, cancellationToken);
        },
        OnSendFailure
      );
    }
    finally
    {
      IsSending = false;
    }
  }

  internal async Task HandleMessageRetryCompletion(
    ChatSessionMessage responseChatSessionMessage, CancellationToken cancellationToken)
  {
    try
    {
      IsSending = true;
      ClearError();
      await Functions.Yield();

      var restApiClient = App.GetRestApiClient();

      // The same response message Id is streamed again; because the content builder starts empty,
      // earlier partial text is replaced rather than extended.
      await GetCompletionStream(restApiClient, responseChatSessionMessage, cancellationToken);
    }
    finally
    {
      IsSending = false;
    }
  }

  internal async Task<bool> HandleMessageResendUserMessage(
    ChatSessionMessage userChatSessionMessage, string input, CancellationToken cancellationToken)
  {
    if (CurrentChatSession is null)
    {
      throw new InvalidOperationException("attempt to resend a message failed because the current session is not set");
    }

    // The edited message is added as a sibling of the original under the same predecessor, so it
    // shows before the server answers.
    var predecessorId = _timelineNavigator.GetPredecessorId(userChatSessionMessage.Id)!.Value;
    var chatMessage = new ChatMessage(
      id: Guid.NewGuid(),
      timestamp: DateTimeOffset.UtcNow,
      predecessorId: null,
      successorId: null,
      authorRole: ChatAuthorRole.User,
      content: input,
      embeddingContentRefs: null,
      userFeedback: null);
    _timelineNavigator.AddSuccessor(predecessorId, chatMessage);
    var restApiClient = App.GetRestApiClient();

    ClearError();
    IsSending = true;
    await Functions.Yield();

    try
    {
      var sendResult = await restApiClient.ResendUserMessage(
        CurrentChatSession.Id,
        userChatSessionMessage.Id,
        input,
        cancellationToken);
      if (sendResult is null)
      {
        return false;
      }

      return await sendResult.Value.Match(
        async (ChatMessageSendResult sendMessageResult) =>
        {
          var (userMessage, responseMessage) = sendMessageResult;
          // The session's last-activity time is taken from the response and broadcast with the
          // session Id as token. The provisional message is then swapped for the server's user
          // message, and the response is appended after it.
          CurrentChatSession = CurrentChatSession with { WhenLastActivity = responseMessage.Timestamp };
          Messenger.Send(new ChatSessionUpdated(CurrentChatSession), CurrentChatSession.Id);
          _timelineNavigator.RemoveLast();
          _timelineNavigator.AddSuccessor(predecessorId, userMessage);
          _timelineNavigator.Add(responseMessage);
          await Functions.Yield();

          var responseChatSessionMessage = _messagesView.Last().View;

          return await GetCompletionStream(restApiClient, responseChatSessionMessage, cancellationToken);
        },
        OnSendFailure
      );
    }
    finally
    {
      IsSending = false;
    }
  }

  internal async Task HandleMessageSetActiveVariant(
    ChatSessionMessage chatSessionMessage, Guid variantId, CancellationToken cancellationToken)
  {
    var predecessorId = _timelineNavigator.GetPredecessorId(chatSessionMessage.Id)!.Value;
    // The server is updated first, so if that call throws the local active variant stays
    // unchanged.
    await App.GetRestApiClient().SetChatMessageActiveSuccessor(CurrentChatSession!.Id,
      predecessorId, variantId, cancellationToken);
    _timelineNavigator.SetActiveSuccessor(predecessorId, variantId);
  }

  internal Markdig.Syntax.MarkdownDocument ParseMarkdown(ChatAuthorRole authorRole, string markdown)
  {
    if (authorRole == ChatAuthorRole.Assistant)
    {
      // Assistant replies are parsed with YAML front matter isolated only when the persona has
      // embedding collection keys or the session has files; other text gets a plain parse.
      if (Persona?.EmbeddingCollectionKeys?.Any() == true ||
        CurrentChatSession?.Files.Any() == true)
      {
        return _markdownService.ParseIsolatingYamlFrontMatter(markdown);
      }
    }

    return _markdownService.Parse(markdown);
  }

  private async Task<bool> SendUserMessage(string input, CancellationToken cancellationToken)
  {
    var restApiClient = App.GetRestApiClient();
    // Set only when a new session starts; it is awaited in the finally block so the automatic name
    // is applied even when streaming fails.
    Task<string>? autoNameSessionTask = null;
    ClearError();
    IsSending = true;
    await Functions.Yield();
    try
    {
      if (CurrentChatSession is null)
      {
        // No files are sent as null rather than an empty list.
        var fileIds = Files.Count == 0 ? null : Files.Select(x => x.Id).ToList();
        var startResult = await restApiClient.StartChatSession(
          Persona!.Id, input, fileIds, cancellationToken);

        if (startResult is null)
        {
          return false;
        }

        return await startResult.Value.Match(
          async (ChatSessionStartResult chatSessionStartResult) =>
          {
            CurrentChatSession = chatSessionStartResult.ChatSession;
            Messenger.Send(new ChatSessionCreated(CurrentChatSession));

            // The rename with a null name is started without awaiting, so it runs alongside the
            // completion stream.
            autoNameSessionTask = restApiClient.RenameChatSession(
              CurrentChatSession.Id, null, cancellationToken);

            // The provisional user message is replaced by the server's system, user and response
            // messages; the system message stays in the navigator only.
            _timelineNavigator.RemoveLast();
            _timelineNavigator.Add(chatSessionStartResult.SystemMessage);
            _timelineNavigator.Add(chatSessionStartResult.UserMessage);
            // The yields between adds let the user message render before the response placeholder
            // appears.
            await Functions.Yield();

            _timelineNavigator.Add(chatSessionStartResult.ResponseMessage);
            await Functions.Yield();

            var responseChatSessionMessage = _messagesView.Last().View;

            return await GetCompletionStream(restApiClient, responseChatSessionMessage, cancellationToken);
          },
          OnSendFailure
        );
      }
      else
      {
        var sendResult = await restApiClient.SendChatMessage(
          CurrentChatSession!.Id, input, cancellationToken);

        if (sendResult is null)
        {
          return false;
        }

        return await sendResult.Value.Match(
          async (ChatMessageSendResult chatMessageSendResult) =>
          {
            var (userMessage, responseMessage) = chatMessageSendResult;
            CurrentChatSession = CurrentChatSession with { WhenLastActivity = responseMessage.Timestamp };
            Messenger.Send(new ChatSessionUpdated(CurrentChatSession), CurrentChatSession.Id);
            _timelineNavigator.RemoveLast();
            _timelineNavigator.Add(userMessage);
            await Functions.Yield();

            _timelineNavigator.Add(responseMessage);
            await Functions.Yield();

            var responseChatSessionMessage = _messagesView.Last().View;

            return await GetCompletionStream(restApiClient, responseChatSessionMessage, cancellationToken);
          },
          OnSendFailure
        );
      }
    }
    finally
    {
      // The automatic name is applied before IsSending drops, so a new send cannot start while it
      // is pending.
      await ApplyAutoSessionName(autoNameSessionTask);
      IsSending = false;
    }

    async Task ApplyAutoSessionName(Task<string>? task)
    {
      // Any exception from the rename task is caught and ignored, so a naming failure never
      // changes the send result.
      if (task is null) { return; }

      try
      {
        var name = await task;
        // The session may have been cleared while the rename was running, in which case the name
        // is dropped.
        if (CurrentChatSession is not null)
        {
          CurrentChatSession = CurrentChatSession with { Name = name };
          Messenger.Send(new ChatSessionUpdated(CurrentChatSession), CurrentChatSession.Id);
        }
      }
      catch
      {
      }
    }
  }

  void IRecipient<ChatSessionUpdated>.Receive(ChatSessionUpdated message)
  {
    // Only the name is copied from the update; the local record's other fields, such as
    // WhenLastActivity, are kept.
    if (CurrentChatSession?.Id == message.ChatSession.Id)
    {
      CurrentChatSession = CurrentChatSession with { Name = message.ChatSession.Name };
    }
  }

  void IRecipient<PersonaSelected>.Receive(PersonaSelected message) =>
    SetModePersonaList(message.Persona?.Id);

  async void IRecipient<ChatSessionSelected>.Receive(ChatSessionSelected message)
  {
    // Selections are ignored while a send is running, so the conversation cannot be switched
    // mid-stream.
    if (IsSending) { return; }

    if (message.ChatSession is null)
    {
      // A null session returns to the persona list for the persona currently selected in the app's
      // list.
      SetModePersonaList(App.ChatSessionPersonaList.SelectedItem?.Id);
    }
    else
    {
      await SetModeChatSession(message.ChatSession);
    }
  }

  private void SetModePersonaList(Guid? personaId)
  {
    CurrentChatSession = null;
    Persona = App.GetPersonaOrDefault(personaId);
    _timelineNavigator.Clear();
    ClearError();
    SetGreetingMessage(null, Persona?.Greeting);
    Mode = ChatSessionMode.PersonaList;
    AutoScroll = false;
  }

  private void SetGreetingMessage(DateTimeOffset? timestamp, string? greeting)
  {
    // A null or whitespace greeting leaves no greeting message; a missing timestamp defaults to
    // the current UTC time.
    GreetingMessage = string.IsNullOrWhiteSpace(greeting) ? null : ChatSessionMessage.CreateGreeting(
      this,
      timestamp ?? DateTimeOffset.UtcNow, greeting!);
  }

  private void ClearError()
  {
    _lastError = null;
    ErrorMessage = null;
  }

  private async Task<bool> GetCompletionStream(
    IRestApiClient restApiClient,
    ChatSessionMessage responseChatSessionMessage,
    CancellationToken cancellationToken)
  {
    StringBuilder? contentBuilder = null;

    try
    {
      Exception? streamException = null;
      // Errors raised by the stream are captured and end it as an empty sequence, so chunks
      // already received remain shown.
      var stream = restApiClient
        .GetChatMessageCompletionStream(CurrentChatSession!.Id, responseChatSessionMessage.Id, cancellationToken)
        .Catch<string, Exception>(ex =>
        {
          streamException = ex;
          return AsyncEnumerable.Empty<string>();
        });

      contentBuilder = _stringBuilderObjectPool.RentStringBuilder();
      await foreach (var s in stream)
      {
        // The full text so far is set on every chunk; for chunks "Hel" then "lo" the message
        // receives "Hel" and then "Hello".
        contentBuilder.Append(s);
        var content = contentBuilder.ToString();
        responseChatSessionMessage.SetContent(content);
        await Functions.Yield();
      }

      if (streamException is not null)
      {
        // Cancellation makes TryHandleChatError return false, so this returns true with no error
        // shown; any other exception shows an error and returns the recovery result.
        return !TryHandleChatError(streamException) || await TryRecoverSession();
      }

      // The final result is fetched only after a stream that ended without an exception; success
      // attaches the response references and returns true.
      var result = await restApiClient.GetChatMessageCompletionStreamResult(responseChatSessionMessage.Id, cancellationToken);
      if (result is null)
      {
        return false;
      }

      return await result.Value.Match(
        onSuccess: (ChatMessageCompletionStreamResult success) =>
        {
          responseChatSessionMessage.SetReferences(success.ResponseReferences);
          return Task.FromResult(true);
        },
        onFailure: async (ChatErrorInfo failure) =>
        {
          TryHandleChatError(failure);
          return await TryRecoverSession();
        }
      );
    }
    finally
    {
      // The builder goes back to the pool only if it was rented, which is not the case when
      // creating the stream throws.
      if (contentBuilder is not null)
      {
        _stringBuilderObjectPool.Return(contentBuilder);
      }
    }
  }

  private async Task<bool> OnSendFailure(ChatErrorInfo chatErrorInfo)
  {
    // A non-null error is always recorded, and with TryRecoverSession returning false every
    // failure yields false.
    return TryHandleChatError(chatErrorInfo) && await TryRecoverSession();
  }

  private bool TryHandleChatError(Exception exception)
  {
    // Cancellation is not treated as an error, so no message is shown and false is returned.
    if (exception is null ||
      exception is TaskCanceledException ||
      exception is OperationCanceledException) { return false; }

    // Any other exception becomes a retryable UnknownError that carries the exception's message.
    var chatErrorInfo = new ChatErrorInfo(ChatErrorCode.UnknownError, exception.Message, true);
    return TryHandleChatError(chatErrorInfo);
  }

  private bool TryHandleChatError(ChatErrorInfo chatErrorInfo)
  {
    if (chatErrorInfo is null) { return false; }

    _lastError = chatErrorInfo;
    // Error codes with a known message use it; otherwise a generic text with the server's message
    // appended is shown.
    if (!chatErrorInfo.ErrorCode.TryGetErrorMessage(out var errorMessage))
    {
      errorMessage = $"An error occurred, please try again. {chatErrorInfo.Message}";
    }

    ErrorMessage = ChatSessionMessage.CreateError(this, errorMessage);

    _lazyLogger.Value.LogError(
      "An error occurred: ErrorCode: \"{ErrorCode}\", Message: \"{Message}\", IsRetryable: \"{IsRetryable}\"",
      chatErrorInfo.ErrorCode, chatErrorInfo.Message, chatErrorInfo.IsRetryable
    );

    return true;
  }

  private Task<bool> TryRecoverSession()
  {
    // No recovery is attempted, so every caller that relies on recovery reports failure.
    return Task.FromResult(false);
  }
}
