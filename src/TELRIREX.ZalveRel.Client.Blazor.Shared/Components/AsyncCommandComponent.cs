/*
 * Base for components that show an async relay command. It maps the EnabledMode and VisibleMode
 * parameters to the Enabled and Visible flags. It subscribes to the command's CanExecuteChanged
 * once in OnInitialized, so the component re-renders when that state changes, and it removes the
 * handler in Dispose.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public abstract class AsyncCommandComponent : ComponentBase, IDisposable
{
    private bool _isDisposed;

    [Parameter]
    public IAsyncRelayCommand? Command { get; set; }

    [Parameter]
    [DefaultValue(CommandCondition.IfCanExecute)]
    public CommandCondition EnabledMode { get; set; } = CommandCondition.IfCanExecute;

    [Parameter]
    [DefaultValue(CommandCondition.Always)]
    public CommandCondition VisibleMode { get; set; }

    /// <summary>
    /// Evaluated on each read, so a derived component's markup reflects CanExecute at render time:
    /// Always gives true, IfCanExecute asks the command with a null argument, and any other value
    /// gives false.
    /// </summary>
    protected bool Enabled => CheckCommandCondition(EnabledMode);
    protected bool Visible => CheckCommandCondition(VisibleMode);

    protected override void OnInitialized()
    {
        base.OnInitialized();

        if (Command != null)
            Command.CanExecuteChanged += OnCommandCanExecuteChanged;
    }

    // Private Methods

    private bool CheckCommandCondition(CommandCondition condition) => condition switch
    {
        CommandCondition.Always        => true,
        CommandCondition.IfCanExecute  => Command!.CanExecute(null),
        _                              => false,
    };

    private void OnCommandCanExecuteChanged(object? sender, EventArgs e)
    {
        // The event may be raised outside the renderer's synchronization context, so the re-render
        // is marshalled through InvokeAsync.
        InvokeAsync(StateHasChanged);
    }

    // IDisposable Implementation

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        // The flag turns repeated Dispose calls into no-ops, so the handler is removed at most
        // once.
        if (!_isDisposed)
        {
            _isDisposed = true;

            if (disposing)
            {
                if (Command != null)
                    Command.CanExecuteChanged -= OnCommandCanExecuteChanged;
            }
        }
    }
}
