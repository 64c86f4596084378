/*
 * Inline editor for a chat message: a memo bound to ChatSessionMessageEditAction.Content, plus
 * cancel and send buttons wired to the view model's commands. Enter without Shift sends when
 * CanConfirm is true, and Alt+Enter inserts a newline. The memo grows from 3 to 10 rows as text is
 * added. Growth uses a per-row pixel height measured once after the first render. Each Content
 * change then measures the textarea's scroll height through IJsUtils and converts it to a clamped
 * row count before the base change handling runs.
 */
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;
using DevExpress.Blazor.Base;
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using TELRIREX.ZalveRel.Client.Blazor.Services;
using System.Linq;
using System.Linq.Expressions;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class ChatSessionMessageEditActionView : ViewModelViewBase<ViewModels.ChatSessionMessageEditAction>
    {
        [Inject]
        IJsUtils JsUtils { get; set; }

        /// <summary>
        /// Captured memo instance. Its InputId is the handle for every JS call, so those calls rely
        /// on a render having already happened.
        /// </summary>
        DxMemo _dxMemo;
        /// <summary>
        /// Row count passed to the memo. It starts at RowsMin and returns there whenever content
        /// becomes empty.
        /// </summary>
        int _rows = RowsMin;
        const int RowsMin = 3;
        const int RowsMax = 10;
        /// <summary>
        /// Pixels per row, measured in OnAfterRenderAsync. Scroll heights are divided by this value
        /// to derive row counts.
        /// </summary>
        double _heightPerRow;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "vstack");

            builder.OpenComponent<DxMemo>(2);
            // This key-up handler drives Enter-to-send and the Alt+Enter newline.
            builder.AddComponentParameter(3, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnDxMemoKeyUp));
            builder.AddComponentParameter(4, "CssClass", "flex-grow-1 rounded-0");
            builder.AddComponentParameter(5, "Rows", _rows);
            builder.AddComponentParameter(6, "NullText", "Type your message");
            // OnInput binding pushes every keystroke into ViewModel.Content, which fires the
            // property change that resizes the memo.
            builder.AddComponentParameter(7, "BindValueMode", BindValueMode.OnInput);
            builder.AddComponentParameter(8, "ResizeMode", MemoResizeMode.Disabled);
            builder.AddComponentParameter(9, "Text", ViewModel.Content);
            builder.AddComponentParameter(10, "TextChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Content = value));
            builder.AddComponentParameter(11, "TextExpression", (Expression<Func<string>>)(() => ViewModel.Content));
            builder.AddComponentReferenceCapture(12, component => _dxMemo = (DxMemo)component);
            builder.CloseComponent();

            builder.AddMarkupContent(13, "\r\n\r\n    ");

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "hstack justify-content-end");

            builder.OpenComponent<CommandButton>(16);
            builder.AddComponentParameter(17, "Command", ViewModel.CancelCommand);
            builder.AddComponentParameter(18, "CssClass", "chat-msg-ctrl-item px-1");
            builder.AddComponentParameter(19, "IconCssClass", "bi bi-x-lg");
            builder.AddComponentParameter(20, "RenderStyle", ButtonRenderStyle.Secondary);
            builder.AddComponentParameter(21, "RenderStyleMode", ButtonRenderStyleMode.Text);
            builder.AddComponentParameter(22, "SizeMode", SizeMode.Large);
            builder.AddComponentParameter(23, "Tooltip", "Cancel");
            builder.CloseComponent();

            builder.AddMarkupContent(24, "\r\n\r\n        ");

            builder.OpenComponent<CommandButton>(25);
            builder.AddComponentParameter(26, "Command", ViewModel.ConfirmCommand);
            builder.AddComponentParameter(27, "CssClass", "chat-msg-ctrl-item px-1");
            builder.AddComponentParameter(28, "IconCssClass", "bi bi-send");
            builder.AddComponentParameter(29, "RenderStyle", ButtonRenderStyle.Secondary);
            builder.AddComponentParameter(30, "RenderStyleMode", ButtonRenderStyleMode.Text);
            builder.AddComponentParameter(31, "SizeMode", SizeMode.Large);
            builder.AddComponentParameter(32, "Tooltip", "Send");
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Runs on key-up, after the textarea has already received the key. Shift+Enter is ignored,
        /// so its newline stays in the text.
        /// </summary>
        async Task OnDxMemoKeyUp(KeyboardEventArgs args)
        {
            if ((args.Code == "Enter" || args.Code == "NumpadEnter") && !args.ShiftKey)
            {
                // Alt+Enter inserts the newline explicitly through JS, then scrolls the input to
                // its end so the caret stays in view.
                if (args.AltKey)
                {
                    await JsUtils.InsertAtCaret(_dxMemo.InputId, "\n");
                    await JsUtils.ScrollToBottom(_dxMemo.InputId);
                    return;
                }

                // A plain Enter sends when confirming is allowed. Otherwise a simulated backspace
                // removes the newline the key just typed.
                if (ViewModel.CanConfirm)
                    await HandleSend(true);
                else
                    await JsUtils.SimulateBackspace(_dxMemo.InputId);
            }
        }


        /// <summary>
        /// Reads the live textarea value rather than ViewModel.Content. When Enter triggered the
        /// send, one trailing '\n' is dropped and written back to Content: "hi\n" becomes "hi". If
        /// the text is empty after that, including a lone "\n", the method returns without
        /// confirming.
        /// </summary>
        async Task HandleSend(bool initiatedByEnterKey)
        {
            var content = await JsUtils.GetElementProperty<string>(_dxMemo.InputId, "value");

            if (initiatedByEnterKey && !string.IsNullOrEmpty(content) && content[content.Length - 1] == '\n')
               ViewModel.Content = content = content.Substring(0, content.Length - 1);

            if (string.IsNullOrEmpty(content))
                return;

            await ViewModel.ConfirmCommand.ExecuteAsync(null);
        }

        /// <summary>
        /// On the first render only, the memo's client height is divided by the starting row count,
        /// e.g. 60 px over 3 rows gives 20 px per row. If the JS call throws, a fixed height of 68
        /// is used instead.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            if (firstRender)
            {
                int clientHeight;
                try
                {
                    clientHeight = await JsUtils.GetClientHeight(_dxMemo.InputId);
                }
                catch
                {
                    clientHeight = 68;
                }
                _heightPerRow = (double)clientHeight / _rows;
            }
        }

        /// <summary>
        /// When Content changes, empty text resets rows to RowsMin. Otherwise rows equal
        /// scrollHeight / _heightPerRow, with midpoints rounded toward positive infinity, clamped
        /// to 3..10. With 20 px per row, 130 px gives 6.5 and so 7 rows, while 250 px gives 12.5,
        /// so 13, clamped to 10. A failed JS call keeps the current rows.
        /// </summary>
        protected override async void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Content))
            {
                if (ViewModel.Content == "")
                    _rows = RowsMin;
                else
                {
                    try
                    {
                        await JsUtils.GetClientHeight(_dxMemo.InputId);
                        var scrollHeight = await JsUtils.GetScrollHeight(_dxMemo.InputId);
                        var requiredRows = (int)Math.Round(scrollHeight / _heightPerRow, 0, MidpointRounding.ToPositiveInfinity);
                        _rows = Math.Min(Math.Max(requiredRows, RowsMin), RowsMax);
                    }
                    catch
                    {
                        // keep current rows
                    }
                }
            }

            // This call comes after the awaited measurements, so the base handling sees the
            // updated _rows.
            base.OnPropertyChanged(sender, e);
        }
    }
}
