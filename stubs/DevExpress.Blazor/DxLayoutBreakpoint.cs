// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// Renders nothing. Through wwwroot/layout-breakpoint.js (matchMedia) it tells whether the viewport is at most MaxWidth px
// wide: at start and whenever the window crosses MaxWidth, it sets IsActive and raises IsActiveChanged.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace DevExpress.Blazor;

public class DxLayoutBreakpoint : DxComponentBase, IAsyncDisposable
{
    private DotNetObjectReference<DxLayoutBreakpoint>? _reference;
    private IJSObjectReference? _observer;
    private bool _isDisposed;

    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;

    /// <summary>The widest viewport (px) for which the breakpoint is active.</summary>
    [Parameter] public int MaxWidth { get; set; }

    [Parameter] public bool IsActive { get; set; }

    [Parameter] public EventCallback<bool> IsActiveChanged { get; set; }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            await using var module = await JSRuntime.InvokeAsync<IJSObjectReference>("import", "./_content/DevExpress.Blazor/layout-breakpoint.js");
            // The caller may be gone by now (the sign-in pages' layout is left once signed in).
            if (_isDisposed)
            {
                return;
            }
            _reference = DotNetObjectReference.Create(this);
            _observer = await module.InvokeAsync<IJSObjectReference>("observe", _reference, MaxWidth);
            if (_isDisposed)
            {
                await DisposeAsync();
            }
        }
    }

    [JSInvokable]
    public async Task OnMatchChanged(bool isActive)
    {
        if (isActive != IsActive)
        {
            IsActive = isActive;
            await IsActiveChanged.InvokeAsync(isActive);
        }
    }

    public async ValueTask DisposeAsync()
    {
        _isDisposed = true;
        if (_observer is not null)
        {
            await _observer.InvokeVoidAsync("dispose");
            await _observer.DisposeAsync();
            _observer = null;
        }
        _reference?.Dispose();
    }
}
