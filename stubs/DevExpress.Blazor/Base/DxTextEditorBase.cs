// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// What DxMemo and DxTextBox share: Text / TextChanged with BindValueMode, InputDelay, NullText, Enabled,
// ReadOnly, size, plain HTML attributes on the input element, and FocusAsync.

using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor.Base;

public abstract class DxTextEditorBase : DxComponentBase, IDisposable
{
    private const int DefaultInputDelay = 500;

    private string _text = "";
    private string? _lastTextParameter;
    private bool _hasTextParameter;
    private string? _lastNotifiedText;
    private CancellationTokenSource? _delay;
    private bool _disposed;

    private ElementReference _element;

    [Parameter] public string? Text { get; set; }

    [Parameter] public EventCallback<string> TextChanged { get; set; }

    /// <summary>Accepted for @bind-Text and validation; not used here.</summary>
    [Parameter] public Expression<Func<string>>? TextExpression { get; set; }

    [Parameter] public BindValueMode BindValueMode { get; set; } = BindValueMode.OnLostFocus;

    /// <summary>Milliseconds to wait after the last keystroke in <see cref="BindValueMode.OnDelayedInput"/> mode.</summary>
    [Parameter] public int? InputDelay { get; set; }

    /// <summary>Placeholder text.</summary>
    [Parameter] public string? NullText { get; set; }

    [Parameter] public string? CssClass { get; set; }

    [Parameter] public bool Enabled { get; set; } = true;

    [Parameter] public bool ReadOnly { get; set; }

    [Parameter] public SizeMode? SizeMode { get; set; }

    /// <summary>Plain HTML attributes (maxLength, title, onkeyup, …), put on the input element.</summary>
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object>? Attributes { get; set; }

    /// <summary>Focuses the input element. Does nothing (and does not throw) when the element is gone.</summary>
    public async ValueTask FocusAsync()
    {
        if (_disposed)
        {
            return;
        }

        try
        {
            await _element.FocusAsync();
        }
        catch
        {
            // The element was never rendered or has been removed.
        }
    }

    protected override void OnParametersSet()
    {
        // Take the Text parameter only when the parent changed it, so a parent re-rendering with an older value
        // (OnDelayedInput / OnLostFocus not yet reported) does not overwrite what the user is typing.
        if (!_hasTextParameter || Text != _lastTextParameter)
        {
            _hasTextParameter = true;
            _lastTextParameter = Text;
            _text = Text ?? "";
            _lastNotifiedText = _text;
        }
    }

    /// <summary>Adds the value, state, placeholder, events and plain attributes to the open input element.</summary>
    protected void AddEditorAttributes(RenderTreeBuilder builder)
    {
        builder.AddAttribute(100, "value", _text);
        builder.AddAttribute(101, "placeholder", NullText);
        builder.AddAttribute(102, "disabled", !Enabled);
        builder.AddAttribute(103, "readonly", ReadOnly);
        builder.AddAttribute(104, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, OnInput));
        builder.AddAttribute(105, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnChange));
        builder.AddMultipleAttributes(106, Attributes);
        builder.AddElementReferenceCapture(107, element => _element = element);
    }

    private async Task OnInput(ChangeEventArgs e)
    {
        _text = e.Value?.ToString() ?? "";
        switch (BindValueMode)
        {
            case BindValueMode.OnInput:
                CancelDelay();
                await NotifyAsync(_text);
                break;
            case BindValueMode.OnDelayedInput:
                CancelDelay();
                _delay = new CancellationTokenSource();
                _ = NotifyAfterDelayAsync(_text, _delay.Token);
                break;
        }
    }

    private async Task OnChange(ChangeEventArgs e)
    {
        // Leaving the editor reports the text at once in every mode (pending delayed input included).
        _text = e.Value?.ToString() ?? "";
        CancelDelay();
        if (_text != _lastNotifiedText)
        {
            await NotifyAsync(_text);
        }
    }

    private async Task NotifyAfterDelayAsync(string text, CancellationToken cancellationToken)
    {
        try
        {
            await Task.Delay(InputDelay ?? DefaultInputDelay, cancellationToken);
            await InvokeAsync(() => cancellationToken.IsCancellationRequested ? Task.CompletedTask : NotifyAsync(text));
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            await DispatchExceptionAsync(ex);
        }
    }

    private Task NotifyAsync(string text)
    {
        if (_disposed)
        {
            return Task.CompletedTask;
        }

        _lastNotifiedText = text;
        return TextChanged.InvokeAsync(text);
    }

    private void CancelDelay()
    {
        _delay?.Cancel();
        _delay?.Dispose();
        _delay = null;
    }

    public void Dispose()
    {
        _disposed = true;
        CancelDelay();
        GC.SuppressFinalize(this);
    }
}
