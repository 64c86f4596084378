using System;
using System.Collections.Frozen;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels;

/// <summary>
/// The message input of a chat session, with the files to attach to a new chat session.
/// </summary>
/// <remarks>
/// The files follow the file limits of the chat session's persona; they can only be attached before the first
/// message, i.e. while no chat session exists.
/// </remarks>
public partial class ChatSessionInput
    : ObservableObject
    , IViewModel
{
    private readonly ChatSession _chatSession;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSend))]
    private string _input = "";

    /// <summary>
    /// Hooks the file list, the send command and the chat session, so the flags that are derived
    /// from them raise change notifications.
    /// </summary>
    public ChatSessionInput(ChatSession chatSession)
    {
        _chatSession = chatSession;

        Files = new FileUploadList(chatSession.App);
        Files.PropertyChanged += OnFilesPropertyChanged;
        SendCommand.PropertyChanged += OnSendCommandPropertyChanged;
        _chatSession.PropertyChanged += OnChatSessionPropertyChanged;
    }

    public FileUploadList Files { get; }

    public bool IsSending =>
        _chatSession.IsSending;

    public bool IsFileControlsVisible =>
        Files.MaxFileCount > 0;

    public bool CanAddFiles =>
        !IsChatSessionStarted && Files.CanAddFiles;

    public bool CanRemoveFiles =>
        !IsChatSessionStarted && Files.Count > 0;

    public bool CanSend =>
        !_chatSession.IsSending && !_chatSession.IsLoading && !Files.IsBusy && !string.IsNullOrWhiteSpace(Input);

    public bool CanStop =>
        SendCommand.CanBeCanceled;

    private bool IsChatSessionStarted =>
        _chatSession.Mode == ChatSessionMode.ChatSession;

    [RelayCommand(IncludeCancelCommand = true)]
    private async Task Send(CancellationToken cancellationToken)
    {
        // Captures the text before clearing it, so the send still gets the text after the box
        // empties.
        var input = Input;
        // Only entries whose File is already a RestApi.Models.File are sent; any other entries are
        // skipped.
        var files = Files.Items
            .Select(x => x.File)
            .OfType<RestApi.Models.File>()
            .Select(File.Create)
            .ToList();

        // Cleared before the await, so the box empties and CanSend turns false as soon as sending
        // starts.
        Input = "";

        // Files are cleared only when the send reports success; otherwise they stay attached.
        if (await _chatSession.HandleInputSend(input, files, cancellationToken))
        {
            Files.Clear();
        }
    }

    private void OnChatSessionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(ChatSession.IsSending):
                OnPropertyChanged(nameof(IsSending));
                OnPropertyChanged(nameof(CanSend));
                break;
            case nameof(ChatSession.IsLoading):
                OnPropertyChanged(nameof(CanSend));
                break;
            case nameof(ChatSession.Mode):
                OnPropertyChanged(nameof(CanAddFiles));
                OnPropertyChanged(nameof(CanRemoveFiles));
                break;
            case nameof(ChatSession.Persona):
                var persona = _chatSession.Persona;
                // With no persona, nothing is allowed and MaxFileCount is 0, which hides the file
                // controls.
                Files.AllowedFileExtensions = persona?.ChatSessionAllowedFileExtensions ?? FrozenDictionary<string, long?>.Empty;
                Files.MaxFileCount = persona?.ChatSessionMaxFileCount ?? 0;
                Files.MaxFileSize = persona?.ChatSessionMaxFileSize ?? 0;
                break;
        }
    }

    /// <summary>
    /// Every flag here reads Files, so any change to the list re-raises all of them.
    /// </summary>
    private void OnFilesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        OnPropertyChanged(nameof(IsFileControlsVisible));
        OnPropertyChanged(nameof(CanAddFiles));
        OnPropertyChanged(nameof(CanRemoveFiles));
        OnPropertyChanged(nameof(CanSend));
    }

    private void OnSendCommandPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAsyncRelayCommand.CanBeCanceled))
        {
            OnPropertyChanged(nameof(CanStop));
        }
    }
}
