/*
 * Wraps confirm and cancel callbacks as view-model commands; the generated ConfirmCommand and
 * CancelCommand each pass their cancellation token straight to the matching callback.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels.Actions;

public partial class ConfirmableAction : ActionBase
{
    private readonly Func<CancellationToken, Task> _onConfirm;
    private readonly Func<CancellationToken, Task> _onCancel;

    public ConfirmableAction(Func<CancellationToken, Task> onConfirm, Func<CancellationToken, Task> onCancel)
    {
        _onConfirm = onConfirm;
        _onCancel = onCancel;
    }

    [RelayCommand]
    private async Task Confirm(CancellationToken cancellationToken)
    {
        await _onConfirm(cancellationToken);
    }

    [RelayCommand]
    private async Task Cancel(CancellationToken cancellationToken)
    {
        await _onCancel(cancellationToken);
    }
}
