/*
 * Defines the base dialog view model: a button set given as DialogButtons flags, a title, and
 * optional async callbacks for accept and reject. Labels and enablement are derived from the
 * flags. Both commands run their callback and then ask App to close the dialog. The generic
 * subclass adds a typed content view model for the dialog body.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using TELRIREX.ZalveRel.Client.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public abstract partial class Dialog(App app, DialogButtons buttons, string title, Func<CancellationToken, Task>? onAccepted, Func<CancellationToken, Task>? onRejected)
    : ObservableObject, IDialog
{
    private readonly Func<CancellationToken, Task>? _onAccepted = onAccepted;
    private readonly Func<CancellationToken, Task>? _onRejected = onRejected;

    protected App App { get; } = app;

    public DialogButtons Buttons { get; } = buttons;

    public string Title { get; } = title;

    public string? AcceptLabel
    {
        get
        {
            // Null when the Accept flag is absent. Otherwise the label is "Yes" if the Yes flag is
            // also set, else "OK". For example, Accept alone gives "OK".
            return (Buttons & DialogButtons.Accept) == DialogButtons.Accept
                ? (Buttons & DialogButtons.Yes) == DialogButtons.Yes
                    ? "Yes"
                    : (Buttons & DialogButtons.Accept) == DialogButtons.Accept
                        ? "OK"
                        : throw new InvalidEnumArgumentException(nameof(Buttons), (int)Buttons, typeof(DialogButtons))
                : null;
        }
    }

    public string? RejectLabel
    {
        get
        {
            // Mirrors AcceptLabel: null without the Reject flag, "No" when the No flag is set, and
            // "Cancel" otherwise.
            return (Buttons & DialogButtons.Reject) == DialogButtons.Reject
                ? (Buttons & DialogButtons.No) == DialogButtons.No
                    ? "No"
                    : (Buttons & DialogButtons.Reject) == DialogButtons.Reject
                        ? "Cancel"
                        : throw new InvalidEnumArgumentException(nameof(Buttons), (int)Buttons, typeof(DialogButtons))
                : null;
        }
    }


    public bool CanAccept => (Buttons & DialogButtons.Accept) == DialogButtons.Accept;
    public bool CanReject => (Buttons & DialogButtons.Reject) == DialogButtons.Reject;


    [RelayCommand]
    private async Task Accept(CancellationToken cancellationToken)
    {
        // The token comes from the generated async command. Because the dialog is closed in
        // finally, it closes even when the callback throws or is cancelled, and the exception
        // still propagates to the caller.
        try
        {
            if (_onAccepted is not null)
                await _onAccepted(cancellationToken);
        }
        finally
        {
            App.CloseDialog(this);
        }
    }

    [RelayCommand(CanExecute = nameof(CanReject))]
    private async Task Reject(CancellationToken cancellationToken)
    {
        try
        {
            // Same close-in-finally rule as Accept: the dialog is removed whether or not the
            // reject callback completes.
            if (_onRejected is not null)
                await _onRejected(cancellationToken);
        }
        finally
        {
            App.CloseDialog(this);
        }
    }
}

public class Dialog<T>(App app, DialogButtons buttons, string title, T content, Func<CancellationToken, Task>? onAccepted = null, Func<CancellationToken, Task>? onRejected = null)
    : Dialog(app, buttons, title, onAccepted, onRejected)
    where T : IViewModel
{
    public T Content { get; } = content;
}
