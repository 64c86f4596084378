/*
 * Holds an editable name for a rename prompt with confirm and cancel callbacks exposed as
 * generated commands. Confirm hands its callback whatever Name holds at that moment, so edits made
 * through the property since construction are what gets applied.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels.Actions;

public partial class RenameAction : ActionBase
{
    private readonly Func<string, CancellationToken, Task> _onConfirm;
    private readonly Func<CancellationToken, Task> _onCancel;

    [ObservableProperty]
    private string _name;

    public RenameAction(string name, Func<string, CancellationToken, Task> onConfirm, Func<CancellationToken, Task> onCancel)
    {
        _name = name;
        _onConfirm = onConfirm;
        _onCancel = onCancel;
    }

    [RelayCommand]
    private async Task Confirm(CancellationToken cancellationToken)
    {
        await _onConfirm(Name, cancellationToken);
    }

    [RelayCommand]
    private async Task Cancel(CancellationToken cancellationToken)
    {
        await _onCancel(cancellationToken);
    }
}
