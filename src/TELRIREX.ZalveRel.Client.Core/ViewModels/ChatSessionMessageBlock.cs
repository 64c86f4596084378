/*
 * Wraps one parsed Markdown block of a ChatSessionMessage and reports whether it is a fenced code
 * block. Copying is allowed only for such blocks while the session is not sending. The parent
 * message replaces Block on re-parse and calls NotifyIsSendingChanged when sending state changes.
 */
using System.Diagnostics.CodeAnalysis;
using Markdig.Extensions.Tables;
using Markdig.Syntax;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public class ChatSessionMessageBlock
    : ObservableObject
    , IViewModel
{
    private readonly ChatSessionMessage _chatSessionMessage;
    private Block _block;

    public ChatSessionMessageBlock(ChatSessionMessage chatSessionMessage, Block block)
    {
        _chatSessionMessage = chatSessionMessage;
        _block = block;
    }

    public Block Block
    {
        get =>
            _block;
        internal set =>
            SetProperty(ref _block, value);
    }

    public bool IsFencedBlock =>
        Block is FencedCodeBlock;

    public bool IsSending =>
        _chatSessionMessage.IsSending;

    public bool CanCopy =>
        !_chatSessionMessage.IsSending && IsFencedBlock;

    internal void NotifyIsSendingChanged()
    {
        OnPropertyChanged(nameof(IsSending));
        OnPropertyChanged(nameof(CanCopy));
    }
}
