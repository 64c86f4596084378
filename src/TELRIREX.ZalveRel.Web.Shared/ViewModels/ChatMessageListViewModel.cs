/*
 * Keeps the chat thread's message view models in order, plus an optional greeting and error entry
 * that sit outside the list. Enumeration yields the greeting first, then the list, then the error.
 * Every message passes through CreateViewModel, which parses its markdown with MarkdownService, so
 * MarkdownService must be set before any message, greeting or error is added. Add, AddRange and
 * ReplaceLast keep the rule that only the final list item has IsLastMessage set. The greeting and
 * the error never carry that flag.
 */
using System.Collections;
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Services;

namespace TELRIREX.ZalveRel.Web.Shared.ViewModels;

internal class ChatMessageListViewModel : IEnumerable<ChatMessageViewModel>
{
    private readonly List<ChatMessageViewModel> _list = [];
    private ChatMessageViewModel? _greetingMessage;
    private ChatMessageViewModel? _errorMessage;
    private IMarkdownService? _markdownService;

    public IMarkdownService MarkdownService
    {
        // Reading the service before it is set throws instead of returning null.
        get => _markdownService ?? throw new InvalidOperationException(
            $"A {nameof(MarkdownService)} is required and has not been set.");
        set => _markdownService = value;
    }

    public string? GreetingMessage
    {
        set
        {
            // A null or empty value removes the greeting.
            if (string.IsNullOrEmpty(value))
            {
                _greetingMessage = null;
                return;
            }

            // With no messages yet, the greeting uses the short role-and-content constructor.
            // Otherwise it takes the timestamp of the first message, with empty ids and no
            // references.
            var greetingChatMessage = _list.Count == 0
                ? new ChatMessage(ChatAuthorRole.Assistant, value)
#pragma warning disable CA5394
                : new(Id: Guid.Empty, ChatSessionId: Guid.Empty, _list[0].ChatMessage.Timestamp,
                    ChatAuthorRole.Assistant,
                    EmbeddingContentRefs: null)
                {
                    Content = value
                };
#pragma warning restore CA5394
            _greetingMessage = CreateViewModel(greetingChatMessage);
            _greetingMessage.IsGreeting = true;
        }
    }

    public string? ErrorMessage
    {
        // A null or empty value removes the error. Any other value becomes a System-role message.
        set => _errorMessage = string.IsNullOrEmpty(value)
            ? null
            : CreateViewModel(new ChatMessage(ChatAuthorRole.System, value));
    }

    /// <summary>
    /// True only when there is no greeting, no error and no list message.
    /// </summary>
    public bool IsEmpty => _greetingMessage == null && _errorMessage == null && _list.Count == 0;

    public ChatMessageViewModel Add(ChatMessage chatMessage)
    {
        // This clears the flag on the previous last item, so that exactly one item keeps
        // IsLastMessage.
        if (_list.Count > 0)
        {
            _list[^1].IsLastMessage = false;
        }

        var viewModel = CreateViewModel(chatMessage);
        viewModel.IsLastMessage = true;
        _list.Add(viewModel);
        return viewModel;
    }

    /// <summary>
    /// This throws ArgumentOutOfRangeException when the list is empty, because ^1 then resolves to
    /// index -1. Earlier items keep their flags, which are already false.
    /// </summary>
    public void ReplaceLast(ChatMessage chatMessage)
    {
#pragma warning disable CA1508
        var viewModel = CreateViewModel(chatMessage);
#pragma warning restore CA1508
        viewModel.IsLastMessage = true;
        _list[^1] = viewModel;
    }

    public void AddRange(ICollection<ChatMessage> values)
    {
        // An empty input returns early, which leaves the flags untouched and avoids reading
        // _list[^1] on a list that may be empty.
        if (values.Count == 0)
        {
            return;
        }

        if (_list.Count > 0)
        {
            _list[^1].IsLastMessage = false;
        }

        _list.EnsureCapacity(_list.Count + values.Count);
        _list.AddRange(values.Select(CreateViewModel));
        // New view models start with the flag false. For example, with 2 items, adding 3 leaves
        // indexes 0 to 3 false and index 4 true.
        _list[^1].IsLastMessage = true;
    }

    public void Clear()
    {
        _list.Clear();
        _greetingMessage = null;
        _errorMessage = null;
    }

    #region IEnumerable<ChatMessageViewModel> implementation

    /// <summary>
    /// This picks one of four sequences depending on which of the greeting and error are set, with
    /// the greeting always first and the error always last.
    /// </summary>
    public IEnumerator<ChatMessageViewModel> GetEnumerator()
        => _greetingMessage == null
            ? _errorMessage == null
                ? _list.GetEnumerator()
                : _list.Append(_errorMessage).GetEnumerator()
            : _errorMessage == null
                ? _list.Prepend(_greetingMessage).GetEnumerator()
                : _list.Prepend(_greetingMessage).Append(_errorMessage).GetEnumerator();

    #endregion IEnumerable<ChatMessageViewModel> implementation

    #region IEnumerable implementation

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    #endregion IEnumerable implementation

    #region Private Methods

    /// <summary>
    /// The markdown is parsed at creation, so every stored view model already has its document and
    /// string filled.
    /// </summary>
    private ChatMessageViewModel CreateViewModel(ChatMessage chatMessage)
    {
        var viewModel = new ChatMessageViewModel(chatMessage);
        viewModel.UpdateContentMarkdown(MarkdownService);
        return viewModel;
    }

    #endregion Private Methods
}
