/*
 * Shows a secondary text-style DxButton with a copy icon. After a click, it awaits the caller's
 * Click callback, then swaps to a check icon for two seconds before switching back. The revert
 * comes from a System.Timers.Timer, whose Elapsed event runs off the renderer's thread. The
 * handler therefore stops the timer, restores the icon and asks for a rerender through
 * InvokeAsync. Dispose unhooks the handler and releases the timer.
 */
using DevExpress.Blazor;
using System.ComponentModel;
using System.Timers;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

using Timer = System.Timers.Timer;

public class CopyButton : ComponentBase, IDisposable
{
    [Parameter]
    public EventCallback<MouseEventArgs> Click { get; set; }

    [Parameter]
    public string? CssClass { get; set; }

    [Parameter]
    public string? CssStyle { get; set; }

    [Parameter]
    [DefaultValue(null)]
    public SizeMode? SizeMode { get; set; }

    /// <summary>
    /// Created on the first click and reused after that, so a button that is never clicked never
    /// holds a timer.
    /// </summary>
    private Timer? _timer = null;

    private string _iconCssClass = NormalIconCssClass;

    private static string NormalIconCssClass => "bi bi-copy";
    
    private static string FeedbackIconCssClass => "bi bi-check-lg";

    private async Task OnClickedPrivate(MouseEventArgs args)
    {
        if (_timer == null)
        {
            _timer = new Timer(TimeSpan.FromSeconds(2));
            _timer.Elapsed += OnTimerElapsed;
        }

        // The icon changes only after the callback has finished. If the callback throws, the icon
        // stays as it is and the timer is not started. The rerender that shows the check icon
        // comes from the event callback, which is bound to this component.
        if (Click.HasDelegate)
            await Click.InvokeAsync(args);

        _iconCssClass = FeedbackIconCssClass;
        _timer.Start();
    }

    /// <summary>
    /// Stops the timer so it fires once per click rather than every two seconds.
    /// </summary>
    private void OnTimerElapsed(object source, ElapsedEventArgs e)
    {
        _timer?.Stop();
        _iconCssClass = NormalIconCssClass;
        // StateHasChanged must run on the renderer's synchronization context. InvokeAsync moves it
        // there from the timer thread.
        InvokeAsync(StateHasChanged);
    }

    void IDisposable.Dispose()
    {
        if (_timer != null)
        {
            _timer.Elapsed -= OnTimerElapsed;
            _timer.Stop();
            _timer.Dispose();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<DxButton>(0);
        __builder.AddComponentParameter(1, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickedPrivate));
        __builder.AddComponentParameter(2, "CssClass", CssClass);
        __builder.AddComponentParameter(3, "IconCssClass", _iconCssClass);
        __builder.AddComponentParameter(4, "RenderStyle", ButtonRenderStyle.Secondary);
        __builder.AddComponentParameter(5, "RenderStyleMode", ButtonRenderStyleMode.Text);
        __builder.AddComponentParameter(6, "SizeMode", SizeMode);
        __builder.AddComponentParameter(7, "style", CssStyle);
        __builder.AddComponentParameter(8, "title", "Copy");
        __builder.CloseComponent();
    }
}
