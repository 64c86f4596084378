/*
 * Base for components bound to an IViewModel parameter. It forwards the component lifecycle, both
 * sync and async, to the view model's OnBeforeRender and OnAfterRender hooks, and it turns the
 * model's PropertyChanged events into re-renders. Rendering is gated by a flag that a property
 * change or ViewStateHasChanged sets and that each completed render clears.
 */
using System.ComponentModel;
using TELRIREX.ZalveRel.Client.ViewModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public abstract class ViewModelViewBase<T> : ComponentBase, IDisposable where T : IViewModel
{
    private bool _isDisposed;
    private bool _shouldRender;

    [Parameter]
    public T ViewModel { get; set; } = default!;

    protected override void OnInitialized()
    {
        base.OnInitialized();

        // Fails fast at initialization when the parent left ViewModel unset, before any hook or
        // subscription touches it.
        if (ViewModel == null)
        {
            throw new InvalidOperationException("The ViewModel is required and has not been set.");
        }

        if (ViewModel is INotifyPropertyChanged notifyPropertyChanged)
        {
            notifyPropertyChanged.PropertyChanged += OnPropertyChanged;
        }

        ViewModel.OnBeforeRender(true);
    }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
        await ViewModel.OnBeforeRenderAsync(true);
    }

    protected override void OnParametersSet()
    {
        base.OnParametersSet();
        ViewModel.OnBeforeRender(false);
    }

    protected override async Task OnParametersSetAsync()
    {
        await base.OnParametersSetAsync();
        await ViewModel.OnBeforeRenderAsync(false);
    }

    protected override void OnAfterRender(bool firstRender)
    {
        // Cleared after each render; because ShouldRender returns this flag, later renders,
        // including those after new parameters, only go through once a property change or
        // ViewStateHasChanged sets it again.
        _shouldRender = false;
        ViewModel.OnAfterRender(firstRender);
        base.OnAfterRender(firstRender);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        await ViewModel.OnAfterRenderAsync(firstRender);
    }

    protected virtual void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The OR-assignment keeps a pending request, so a later change that a subclass filters out
        // does not cancel an earlier one that asked for a render.
        _shouldRender |= ShouldRenderOnPropertyChanged(e.PropertyName);
        if (_shouldRender)
        {
            InvokeAsync(StateHasChanged);
        }
    }

    protected override bool ShouldRender()
    {
        return _shouldRender;
    }

    protected virtual bool ShouldRenderOnPropertyChanged(string? propertyName)
    {
        return true;
    }

    /// <summary>
    /// For view state kept outside the view model: it sets the flag so that ShouldRender lets the
    /// requested render through.
    /// </summary>
    protected void ViewStateHasChanged()
    {
        _shouldRender = true;
        StateHasChanged();
    }

    void IDisposable.Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!_isDisposed)
        {
            _isDisposed = true;

            // The handler is removed only when disposing, so the view model no longer holds a
            // reference back to this component.
            if (disposing && ViewModel is INotifyPropertyChanged notifyPropertyChanged)
            {
                notifyPropertyChanged.PropertyChanged -= OnPropertyChanged;
            }
        }
    }
}
