/*
 * A Blazor page that shows a memo text box and, below it, the token count of its text, which it
 * gets from IApiClient. The memo pushes its text back through the TextChanged callback after its
 * input delay. Each new value set on Text starts CountTokens. That method clears the old count,
 * shows a spinner while the call runs, then re-renders. Several calls can overlap, so each one
 * compares the text it captured with the current _text to decide whether its result and its end of
 * the busy state still apply.
 */
using System.Linq.Expressions;
using TELRIREX.ZalveRel.Web.Shared.Layouts;
using TELRIREX.ZalveRel.Web.Shared.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Web.Shared.Pages;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

[Authorize]
[Layout(typeof(MainLayout))]
[Route("/tokencounter")]
public class TokenCounterPage : ComponentBase
{
    private bool _isBusy;
    private string _text = "";
    private int? _tokenCount;

    [Inject]
    private IApiClient ApiClient { get; set; } = null!;

    public string Text
    {
        get => _text;
        set
        {
            if (_text != value)
            {
                _text = value;
                // The task is discarded, so the setter returns at once. CountTokens catches
                // exceptions from the API call itself. Setting the same text again starts no
                // request.
                _ = InvokeAsync(CountTokens);
            }
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MainLayoutSidebar>(0);
        builder.CloseComponent();
        builder.AddMarkupContent(1, "\r\n\r\n");
        builder.OpenComponent<DxMemo>(2);
        builder.AddComponentParameter(3, "CssClass", "cw-480");
        builder.AddComponentParameter(4, "Rows", 30);
        builder.AddComponentParameter(5, "ResizeMode", MemoResizeMode.Vertical);
        builder.AddComponentParameter(6, "BindValueMode", BindValueMode.OnDelayedInput);
        builder.AddComponentParameter(7, "InputDelay", 1000);
        builder.AddComponentParameter(8, "Text", Text);
        builder.AddComponentParameter(9, "TextChanged",
            EventCallback.Factory.Create<string>(this, (string value) => Text = value));
        builder.AddComponentParameter(10, "TextExpression", (Expression<Func<string>>)(() => Text));
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\r\n\r\n");
        builder.AddMarkupContent(12, "<h4>Tokens: </h4>");
        // While busy, rendering stops here, so the count heading is not emitted until the call for
        // the current text finishes.
        if (_isBusy)
        {
            builder.AddMarkupContent(13,
                "<div class=\"spinner-border text-primary\" role=\"status\"><span class=\"visually-hidden\">Loading...</span></div>");
            return;
        }

        builder.OpenElement(14, "h5");
        // The count is null after a failed call, so the page shows "?".
        builder.AddContent(15, _tokenCount.HasValue ? _tokenCount.ToString() : "?");
        builder.CloseElement();
    }

    private async Task CountTokens()
    {
        // The text is captured before the await so that, afterwards, the method can tell whether
        // the user has typed something newer.
        var text = _text;
        _isBusy = true;
        try
        {
            // The count is cleared before the call so that a failure leaves it unknown rather than
            // showing the count of older text.
            _tokenCount = null;
            // Null or empty text counts as 0 without calling the API.
            var tokenCount = string.IsNullOrEmpty(text) ? 0 : await ApiClient.GetTokenCount(text);
            // A count of text that was edited since is not shown; the count of the edit is.
            if (text == _text)
                _tokenCount = tokenCount;
        }
        catch (Exception)
        {
            // The count stays unknown ("?").
        }
        finally
        {
            // Only the call for the current text ends the busy state. For example, if "a" is
            // typed, then "ab" before the "a" call returns, the "a" call leaves the spinner up and
            // the "ab" call clears it.
            if (text == _text)
                _isBusy = false;
        }
        StateHasChanged();
    }
}
