/*
 * Renders a chat input: a DevExpress memo beside a button that either sends or cancels. Text typed
 * into the memo is copied into _content, and the number of rows grows with the content. On the
 * first render the code measures the height of one row; on each later change it turns the scroll
 * height into a row count between 3 and 10. Enter or the button sends. HandleSend reads the text
 * straight from the DOM through JsUtils, clears the box and then raises Send. While busy with a
 * Cancel handler bound, the button raises Cancel instead.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

#pragma warning disable BL0007

using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TELRIREX.ZalveRel.Client.Blazor.Services;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

public class ChatMessageInputBox : ComponentBase
{

    [Inject]
    private IJsUtils JsUtils { get; set; }

    /// <summary>Gets or sets if component is enabled.</summary>
    [Parameter]
    public bool Enabled { get; set; } = true;

    /// <summary>Gets or sets whether component is busy.</summary>
    [Parameter]
    public bool IsBusy { get; set; }

    /// <summary>Event callback for when send is requested.</summary>
    [Parameter]
    public EventCallback<string> Send { get; set; }

    /// <summary>Event callback for when cancel is requested.</summary>
    [Parameter]
    public EventCallback Cancel { get; set; }

    /// <summary>
    /// This stays at RowsMin or at a value clamped between RowsMin and RowsMax, and it resets to
    /// RowsMin on empty text or after a send.
    /// </summary>
    private int _rows = RowsMin;
    private string _content = "";

    /// <summary>
    /// Null until the first render captures it; every JsUtils call uses its InputId.
    /// </summary>
    private DxMemo _dxMemo;

    private const int RowsMin = 3;
    private const int RowsMax = 10;


    private string ButtonIconCssClass => IsCancelMode ? "bi bi-sign-stop fs-3" : "bi bi-send fs-3";

    /// <summary>
    /// Set once on the first render as the measured height divided by the starting row count.
    /// </summary>
    private double _heightPerRow = 0.0;
    /// <summary>
    /// True only while busy with a Cancel handler bound. It switches both the button icon and the
    /// click action.
    /// </summary>
    private bool IsCancelMode
    {
        get
        {
            return IsBusy && Cancel.HasDelegate;
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");

        __builder.AddAttribute(1, "class", "vstack");

        __builder.OpenElement(2, "div");

        __builder.AddAttribute(3, "class", "d-flex flex-row");

        __builder.OpenComponent<DxMemo>(4);

        __builder.AddComponentParameter(5, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnDxMemoKeyUp));

        __builder.AddComponentParameter(6, "TextChanged", EventCallback.Factory.Create<string>(this, OnDxMemoTextChanged));

        __builder.AddComponentParameter(7, "Text", _content);

        __builder.AddComponentParameter(8, "CssClass", "flex-grow-1 rounded-0");

        __builder.AddComponentParameter(9, "Enabled", Enabled);

        // While busy the text is read-only but stays visible.
        __builder.AddComponentParameter(10, "ReadOnly", IsBusy);

        __builder.AddComponentParameter(11, "Rows", _rows);

        __builder.AddComponentParameter(12, "NullText", "Type your message");

        // OnInput raises TextChanged on each keystroke, so the row count follows the text as it is
        // typed.
        __builder.AddComponentParameter(13, "BindValueMode", BindValueMode.OnInput);

        __builder.AddComponentParameter(14, "ResizeMode", MemoResizeMode.Disabled);

        __builder.AddComponentReferenceCapture(15, value => _dxMemo = (DxMemo)value);

        __builder.CloseComponent();

        __builder.AddMarkupContent(16, "\r\n        ");

        __builder.OpenComponent<DxButton>(17);

        __builder.AddComponentParameter(18, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnSendButtonClick));

        __builder.AddComponentParameter(19, "CssClass", "align-self-stretch rounded-0");

        // With Enabled true and IsBusy true but no Cancel handler, the button is disabled; with a
        // Cancel handler it stays enabled so the user can cancel.
        __builder.AddComponentParameter(20, "Enabled", Enabled && (Cancel.HasDelegate || !IsBusy));

        __builder.AddComponentParameter(21, "IconCssClass", ButtonIconCssClass);

        __builder.AddComponentParameter(22, "RenderStyle", ButtonRenderStyle.Primary);

        __builder.AddComponentParameter(23, "RenderStyleMode", ButtonRenderStyleMode.Contained);

        __builder.AddComponentParameter(24, "style", "width:70px;");

        __builder.CloseComponent();

        __builder.CloseElement();

        __builder.CloseElement();
    }

    public async ValueTask FocusAsync()
    {
        if (_dxMemo is null)
            return;

        // Any failure while focusing is swallowed, so callers never see an exception.
        try { await _dxMemo.FocusAsync(); } catch { /* ignored */ };
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        if (firstRender)
        {
            // Get height of single row memo
            double clientHeight;
            // Measured while the memo has RowsMin rows. If the call fails, 68 is used instead,
            // which gives 68 / 3 ≈ 22.67 per row.
            try { clientHeight = await JsUtils.GetClientHeight(_dxMemo.InputId); }
            catch { clientHeight = 68.0; } // Fail Safe

            _heightPerRow = clientHeight / _rows;
        }
    }


    private async Task OnDxMemoKeyUp(KeyboardEventArgs args)
    {

        // Shift+Enter is left alone. Alt+Enter adds a newline through JS and scrolls down; a plain
        // Enter sends.
        if ((args.Code == "Enter" || args.Code == "NumpadEnter") && !args.ShiftKey)
        {

            if (args.AltKey)
            {
                await JsUtils.InsertAtCaret(_dxMemo.InputId, "\n");
                await JsUtils.ScrollToBottom(_dxMemo.InputId);
            }
            else
            {
                await HandleSend(true);
            }
        }
    }

    private async Task OnDxMemoTextChanged(string text)
    {
        _content = text;

        // Empty text resets the rows without any JS calls.
        if (text == "")
        {
            _rows = RowsMin;
        }
        else
        {
            // Get height of client
            var clientHeight = await JsUtils.GetClientHeight(_dxMemo.InputId);

            // Get height of scroll
            var scrollHeight = await JsUtils.GetScrollHeight(_dxMemo.InputId);

            // Calculate rows using height per row
            var rows = (int)Math.Round(scrollHeight / _heightPerRow, 0, MidpointRounding.ToPositiveInfinity);

            // Clamp row count
            _rows = Math.Min(Math.Max(rows, RowsMin), RowsMax);
        }
    }

    private async Task OnSendButtonClick(MouseEventArgs e)
    {
        if (IsCancelMode)
        {
            await Cancel.InvokeAsync();
        }
        else
        {
            await HandleSend(false);
        }
    }

    private async Task HandleSend(bool initiatedByEnterKey)
    {
        // The element's value is read rather than _content, so the text sent is exactly what the
        // textarea holds.
        var content = await JsUtils.GetElementProperty<string>(_dxMemo.InputId, "value");

        // A send by the Enter key can leave a trailing newline in the text. Only one newline is
        // removed, so "hi\n" becomes "hi".
        if (initiatedByEnterKey && !string.IsNullOrEmpty(content) && content[^1] == '\n')
        {
            content = content.Substring(0, content.Length - 1);
            _content = content; // Manually update the DxMemo because the OnTextChanged event is not fired (Happens to be only if it does not contain \n. Will cause input to bleed into new prompt)
        }

        // Empty text, or text that was only a newline, clears nothing and sends nothing.
        if (string.IsNullOrEmpty(content))
            return;

        // The box is cleared and its rows reset before Send is invoked, and this happens even when
        // no Send handler is bound.
        _content = "";

        _rows = RowsMin;

        if (Send.HasDelegate)
        {
            await Send.InvokeAsync(content);
        }       
    }
}
