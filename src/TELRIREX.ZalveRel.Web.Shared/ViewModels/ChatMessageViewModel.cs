/*
 * Wraps one ChatMessage for display, exposing its raw content, a parsed markdown form, display
 * flags and source references. Setters raise PropertyChanged only when the value actually changes.
 * Derived members such as ShowCopyButton, ShowRetryButton and Timestamp raise no events of their
 * own. ContentRaw writes through to the wrapped message. The markdown document and string are
 * refreshed only by UpdateContentMarkdown or SetContentRaw, so setting ContentRaw directly leaves
 * them stale.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Services;
using Markdig.Syntax;

namespace TELRIREX.ZalveRel.Web.Shared.ViewModels;

public class ChatMessageViewModel : INotifyPropertyChanged
{
    private readonly ChatMessage _chatMessage;

    private MarkdownDocument? _contentMarkdownDocument;
    private string? _contentMarkdownString;
    private bool _isLastMessage;
    private bool _isGreeting;
    private bool _isReceiving;

    public ChatMessageViewModel(ChatMessage chatMessage)
    {
        _chatMessage = chatMessage;
        // References are built once, from the message's own refs, at construction.
        SetReferences(_chatMessage.EmbeddingContentRefs);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public Guid Id => _chatMessage.Id;

    public ChatAuthorRole AuthorRole => _chatMessage.AuthorRole;

    public ChatMessage ChatMessage => _chatMessage;

    public string? ContentRaw
    {
        get => _chatMessage.Content;
        set
        {
            if (_chatMessage.Content != value)
            {
                _chatMessage.Content = value;
                NotifyPropertyChanged();
            }
        }
    }

    public MarkdownDocument? ContentMarkdownDocument
    {
        get => _contentMarkdownDocument;
        set
        {
            if (_contentMarkdownDocument != value)
            {
                _contentMarkdownDocument = value;
                NotifyPropertyChanged();
            }
        }
    }

    public string? ContentMarkdownString
    {
        get => _contentMarkdownString;
        set
        {
            if (_contentMarkdownString != value)
            {
                _contentMarkdownString = value;
                NotifyPropertyChanged();
            }
        }
    }

    public bool IsLastMessage
    {
        get => _isLastMessage;
        set
        {
            if (_isLastMessage != value)
            {
                _isLastMessage = value;
                NotifyPropertyChanged();
            }
        }
    }

    public bool IsGreeting
    {
        get => _isGreeting;
        set
        {
            if (_isGreeting != value)
            {
                _isGreeting = value;
                NotifyPropertyChanged();
            }
        }
    }

    public bool IsReceiving
    {
        get => _isReceiving;
        set
        {
            if (_isReceiving != value)
            {
                _isReceiving = value;
                NotifyPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Copy is hidden when the whole response is a single fenced code block.
    /// </summary>
    public bool ShowCopyButton => IsAuthorAssistant && !IsReceiving && !IsGreeting && !IsResponseSingleFencedTextBlock;

    /// <summary>
    /// Retry shows only for the last assistant message whose content is null or empty.
    /// </summary>
    public bool ShowRetryButton => IsAuthorAssistant && !IsReceiving && !IsGreeting && IsLastMessage &&
                                   string.IsNullOrEmpty(ContentRaw);

    public List<ReferenceViewModel>? References { get; private set; }

    public string Timestamp
    {
        get
        {
            var localTimestamp = _chatMessage.Timestamp.ToLocalTime();
            // Times from today show the short time ("t"). Older ones show the short date and time
            // ("g"), both in local time.
            var format = localTimestamp.Date == DateTime.Now.Date ? "t" : "g";
            return localTimestamp.ToString(format);
        }
    }

    public bool IsAuthorAssistant => AuthorRole == ChatAuthorRole.Assistant;
    public bool IsAuthorUser => AuthorRole == ChatAuthorRole.User;
    public bool IsAuthorSystem => AuthorRole == ChatAuthorRole.System;

    /// <summary>
    /// The list pattern matches a document with exactly one top-level block. A null document gives
    /// false.
    /// </summary>
    private bool IsResponseSingleFencedTextBlock =>
        ContentMarkdownDocument is [var block] && block is FencedCodeBlock;

    public void SetContentRaw(string? contentRaw, IMarkdownService markdownService)
    {
        // Unchanged content skips both the change event and the markdown re-parse.
        if (ContentRaw != contentRaw)
        {
            ContentRaw = contentRaw;
            UpdateContentMarkdown(markdownService);
        }
    }

    public void UpdateContentMarkdown(IMarkdownService markdownService)
    {
        // Null content is parsed as an empty string. The document and the front-matter-free string
        // both come from this single service call.
        ContentMarkdownDocument = markdownService.ParseIsolatingYamlFrontMatter(ContentRaw ?? "", out var markdownWithoutYamlFrontMatter);
        ContentMarkdownString = markdownWithoutYamlFrontMatter;
    }

    public void SetReferences(IReadOnlyList<EmbeddingContentRef>? embeddingContentRefs)
    {
        // Only assistant messages with at least one ref get a list. All other cases set References
        // to null, not to an empty list.
        if (_chatMessage.AuthorRole != ChatAuthorRole.Assistant ||
            embeddingContentRefs == null ||
            embeddingContentRefs.Count == 0)
        {
            References = null;
            return;
        }

        References = new List<ReferenceViewModel>(embeddingContentRefs.Count);
        References.AddRange(embeddingContentRefs.Select(ReferenceViewModel.Create));
    }

    /// <summary>
    /// CallerMemberName fills in the name of the property whose setter called this method.
    /// </summary>
    private void NotifyPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
