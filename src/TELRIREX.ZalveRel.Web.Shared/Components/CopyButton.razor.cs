/*
 * Shows a clipboard icon button that runs the caller's Click callback and then swaps the icon to a
 * check mark for two seconds. One timer, created on the first click and reused afterwards, puts
 * the clipboard icon back and asks the component to re-render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

public partial class CopyButton : IDisposable
{
    private string _iconCssClass = "bi bi-clipboard";
    private System.Timers.Timer? _timer;

    [Parameter]
    public string CssClass { get; set; } = "";

    [Parameter]
    public string CssStyle { get; set; } = "";

    [Parameter]
    public EventCallback<MouseEventArgs> Click { get; set; }

    /// <summary>
    /// The fixed 40px square comes first, so width or height in the caller's CssStyle comes later
    /// in the declaration and wins.
    /// </summary>
    private string CssStylePrivate => "width:40px;height:40px;" + CssStyle;

    private async Task OnClickedPrivate(MouseEventArgs args)
    {
        if (_timer == null)
        {
            // The two-second interval is how long the check icon stays visible.
            _timer = new System.Timers.Timer(TimeSpan.FromSeconds(2));
            _timer.Elapsed += OnTimerElapsed;
        }

        if (Click.HasDelegate)
        {
            await Click.InvokeAsync(args);
        }

        // This is set only after the awaited callback returns, so if the callback throws, the icon
        // stays unchanged and the timer never starts.
        _iconCssClass = "bi bi-check-lg";
        _timer.Start();
    }

    private void OnTimerElapsed(object? source, System.Timers.ElapsedEventArgs e)
    {
        // Stopping here makes the reset fire once, because the timer would otherwise keep
        // repeating.
        _timer?.Stop();

        _iconCssClass = "bi bi-clipboard";

        // Elapsed runs outside the renderer's context, so the re-render is marshalled through
        // InvokeAsync.
        InvokeAsync(StateHasChanged);
    }

    void IDisposable.Dispose()
    {
        if (_timer != null)
        {
            // The handler is detached before disposal so a late tick can't touch a disposed
            // component.
            _timer.Elapsed -= OnTimerElapsed;
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
