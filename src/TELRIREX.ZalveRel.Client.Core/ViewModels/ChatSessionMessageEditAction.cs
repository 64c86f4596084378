/*
 * Holds an edited copy of a message's text and hands the outcome to callbacks given by the caller.
 * Confirm passes the whole action, and so its current Content, to the confirm delegate. Cancel
 * calls the cancel delegate. Confirm is enabled only when the text is non-empty and differs from
 * the starting text.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using TELRIREX.ZalveRel.Client.ViewModels.Actions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class ChatSessionMessageEditAction : ActionBase, IViewModel
{
  private readonly Func<ChatSessionMessageEditAction, CancellationToken, Task> _onConfirm;
  private readonly Func<CancellationToken, Task> _onCancel;
  /// <summary>
  /// Kept so that CanConfirm can reject an unchanged edit. For example, starting text "hi" stays
  /// unconfirmable until the text becomes something other than "hi" or empty.
  /// </summary>
  private readonly string _originalContent;

  [ObservableProperty] private string _content;

  public ChatSessionMessageEditAction(Func<ChatSessionMessageEditAction, CancellationToken, Task> onConfirm, Func<CancellationToken, Task> onCancel, string content)
  {
    _onConfirm = onConfirm;
    _onCancel = onCancel;
    _originalContent = content;
    _content = content;
  }

  public bool CanConfirm => !string.IsNullOrEmpty(Content) && Content != _originalContent;

  [RelayCommand(CanExecute = nameof(CanConfirm))]
  private async Task Confirm(CancellationToken cancellationToken)
  {
    await _onConfirm.Invoke(this, cancellationToken);
  }

  [RelayCommand]
  private async Task Cancel(CancellationToken cancellationToken)
  {
    await _onCancel.Invoke(cancellationToken);
  }
}
