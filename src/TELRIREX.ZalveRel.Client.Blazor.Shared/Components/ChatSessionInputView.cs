/*
 * Renders the chat input row from a ChatSessionInput view model: an optional file list, an attach
 * button that wraps a file picker, a text memo that grows with its content, and a send/stop
 * button. After the first render the memo's pixel height is measured to get a height per row. Each
 * later change to Input uses that figure and the scroll height to size the memo between 3 and 10
 * rows. Enter sends and Alt+Enter inserts a line break. A send reads the text straight from the
 * browser element before it runs the view model's send command.
 */
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class ChatSessionInputView :
        ViewModelViewBase<ChatSessionInput>
    {
        /// <summary>
        /// JS interop helpers that measure, edit and read the memo's underlying input element
        /// through its id.
        /// </summary>
        [Inject]
        IJsUtils JsUtils { get; set; } = null!;

        #region Properties
        /// <summary>
        /// Captured when the file list is rendered; picker changes are forwarded to it.
        /// </summary>
        FileUploadListView? _fileUploadListView;
        /// <summary>
        /// Captured memo instance whose InputId keys every JS call, so handlers that use the
        /// null-forgiving operator rely on a render having taken place first.
        /// </summary>
        DxMemo? _dxMemo;

        /// <summary>
        /// Bounds for the memo's row count; _rows starts at RowsMin and is always clamped back into
        /// this range.
        /// </summary>
        const int RowsMin = 3;
        const int RowsMax = 10;

        int _rows = RowsMin;

        /// <summary>
        /// Pixels per text row, measured once after the first render; for example, 68 px over 3
        /// rows gives about 22.67.
        /// </summary>
        double _heightPerRow;

        /// <summary>
        /// For example, keys ".pdf" and ".txt" yield ".pdf,.txt" for the picker's accept attribute.
        /// </summary>
        string AcceptedFileTypes
            => string.Join(',', ViewModel.Files.AllowedFileExtensions.Keys);

        string AddFileButtonTooltip
        {
            get
            {
                if (ViewModel.CanAddFiles)
                {
                    return "Add files...";
                }
                else
                {
                    return "Cannot attach files after sending the first message. "
                         + "Start a new chat session to attach different files.";
                }
            }
        }

        /// <summary>
        /// The class only styles the wrapper; the nested InputFile is disabled separately through
        /// its own parameter.
        /// </summary>
        string AddFileButtonCssClass
        {
            get
            {
                if (ViewModel.CanAddFiles)
                {
                    return "";
                }
                else
                {
                    return "dxbl-disabled";
                }
            }
        }

        /// <summary>
        /// While sending, the icon becomes a stop sign, which matches the click handler cancelling
        /// in that state.
        /// </summary>
        string SendButtonIconCssClass
        {
            get
            {
                if (ViewModel.IsSending)
                {
                    return "bi bi-sign-stop fs-3";
                }
                else
                {
                    return "bi bi-send fs-3";
                }
            }
        }
        #endregion

        #region Rendering
        /// <summary>
        /// Sequence numbers are fixed literals, so Blazor's diff can match each element and
        /// component across renders even when a conditional block is skipped.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "vstack");

            // The file list appears only when file controls are visible and the user can still add
            // or remove files.
            if (ViewModel.IsFileControlsVisible
             && (ViewModel.CanAddFiles || ViewModel.CanRemoveFiles))
            {
                builder.OpenComponent<FileUploadListView>(2);
                builder.AddComponentParameter(3, "CssClass",
                                              "row g-0 row-cols-1 row-cols-sm-5 file-upload-row");
                builder.AddComponentParameter(4, "ViewModel", ViewModel.Files);
                builder.AddComponentReferenceCapture(5, value
                    => _fileUploadListView = (FileUploadListView)value);
                builder.CloseComponent();
            }

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "d-flex flex-row");

            if (ViewModel.IsFileControlsVisible)
            {
                builder.OpenElement(8, "div");
                builder.AddAttribute(9, "class",
                                     "align-self-stretch rounded-0 dxbl-btn dxbl-btn-primary dxbl-lg "
                                   + "dxbl-btn-standalone drag-drop-zone " + AddFileButtonCssClass);
                builder.AddAttribute(10, "title", AddFileButtonTooltip);

                builder.OpenElement(11, "span");
                builder.AddAttribute(12, "class", "bi bi-paperclip fs-3");
                builder.CloseElement();

                // The picker is nested in the paperclip div; 'multiple' is allowed only when more
                // than one file may be attached.
                builder.OpenComponent<InputFile>(13);
                builder.AddComponentParameter(14, "OnChange",
                                              EventCallback.Factory.Create<InputFileChangeEventArgs>(this, OnInputFileChange));
                builder.AddComponentParameter(15, "disabled", !ViewModel.CanAddFiles);
                builder.AddComponentParameter(16, "accept", AcceptedFileTypes);
                builder.AddComponentParameter(17, "multiple", ViewModel.Files.MaxFileCount > 1);
                builder.CloseComponent();

                builder.CloseElement();
            }

            // Rows comes from _rows. With OnInput binding, each keystroke writes ViewModel.Input,
            // and an Input change is what OnPropertyChanged reacts to when it recalculates _rows.
            builder.OpenComponent<DxMemo>(18);
            builder.AddComponentParameter(19, "onkeyup",
                                          EventCallback.Factory.Create<KeyboardEventArgs>(this, OnDxMemoKeyUp));
            builder.AddComponentParameter(20, "CssClass", "flex-grow-1 rounded-0");
            builder.AddComponentParameter(21, "Rows", _rows);
            builder.AddComponentParameter(22, "NullText", "Type your message");
            builder.AddComponentParameter(23, "BindValueMode", BindValueMode.OnInput);
            builder.AddComponentParameter(24, "ResizeMode", MemoResizeMode.Disabled);
            builder.AddComponentParameter(25, "Text", ViewModel.Input);
            builder.AddComponentParameter(26, "TextChanged",
                                          EventCallback.Factory.Create<string>(this, (string value) => ViewModel.Input = value));
            builder.AddComponentParameter(27, "TextExpression",
                                          (Expression<Func<string>>)(() => ViewModel.Input));
            builder.AddComponentReferenceCapture(28, value
                => _dxMemo = (DxMemo)value);
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(29);
            builder.AddComponentParameter(30, "Click",
                                          EventCallback.Factory.Create<MouseEventArgs>(this, OnSendButtonClick));
            builder.AddComponentParameter(31, "CssClass", "align-self-stretch rounded-0");
            // The same button both sends and stops, so it is enabled when either action is
            // possible.
            builder.AddComponentParameter(32, "Enabled", ViewModel.CanSend || ViewModel.CanStop);
            builder.AddComponentParameter(33, "IconCssClass", SendButtonIconCssClass);
            builder.AddComponentParameter(34, "RenderStyle", ButtonRenderStyle.Primary);
            builder.AddComponentParameter(35, "RenderStyleMode", ButtonRenderStyleMode.Contained);
            builder.AddComponentParameter(36, "style", "width:70px;");
            builder.AddComponentParameter(37, "title", "Send");
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Lets a parent put the caret in the memo. It returns at once before the memo is captured,
        /// and it swallows failures from the focus call.
        /// </summary>
        public async ValueTask FocusAsync()
        {
            if (_dxMemo == null)
            {
                return;
            }

            try
            {
                await _dxMemo.FocusAsync();
            }
            catch
            {
                // Do nothing
            }
        }
        #endregion

        #region Life Cycle
        /// <summary>
        /// Measures only on the first render, while _rows still equals RowsMin.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            if (firstRender)
            {
                int actualHeight;
                try
                {
                    actualHeight = await JsUtils.GetClientHeight(_dxMemo!.InputId);
                }
                catch
                {
                    // Just in case if height could not be calculated for some reason
                    // Set default height which is hardcoded for initial Rows="3"
                    actualHeight = 68;
                }

                // If measurement failed, 68 / 3 gives about 22.67 px per row.
                _heightPerRow = (double)actualHeight / _rows;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles Enter on key up. Shift+Enter is ignored, so the memo keeps its own line break.
        /// Alt+Enter inserts a newline at the caret and scrolls to it. Plain Enter removes one
        /// character with a simulated backspace, then sends if sending is allowed; otherwise only
        /// the character is removed.
        /// </summary>
        async Task OnDxMemoKeyUp(KeyboardEventArgs args)
        {
            if ((args.Code == "Enter" || args.Code == "NumpadEnter")
             && !args.ShiftKey)
            {
                if (args.AltKey)
                {
                    await JsUtils.InsertAtCaret(_dxMemo!.InputId, "\n");
                    await JsUtils.ScrollToBottom(_dxMemo!.InputId);
                }
                else if (ViewModel.CanSend)
                {
                    await JsUtils.SimulateBackspace(_dxMemo!.InputId);
                    await HandleSend(initiatedByEnterKey: true);
                }
                else
                {
                    await JsUtils.SimulateBackspace(_dxMemo!.InputId);
                }
            }
        }
        #endregion

        #region Event Handlers - View Model
        protected override async void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only Input changes resize the memo; every other property goes straight to the base
            // handler.
            if (e.PropertyName == nameof(ChatSessionInput.Input))
            {
                // An empty input resets to the minimum without any measurement.
                if (ViewModel.Input == "")
                {
                    _rows = RowsMin;
                }
                else
                {
                    try
                    {
                        await JsUtils.GetClientHeight(_dxMemo!.InputId);
                        // The row count is scroll height divided by height per row, rounded up and
                        // clamped. At 22.67 px per row, 120 px gives 5.29, rounded up to 6. A
                        // height of 300 px gives 13.2, which becomes 14 and is clamped to 10.
                        int count = (int)Math.Round(await JsUtils.GetScrollHeight(_dxMemo!.InputId)
                                                  / _heightPerRow,
                                                  0,
                                                  MidpointRounding.ToPositiveInfinity);
                        _rows = Math.Min(Math.Max(count, RowsMin), RowsMax);
                    }
                    catch
                    {
                        // Just in case if height could not be read or set for some reason
                        // then simply keep Rows unchanged
                    }
                }
            }

            // Runs after _rows is updated, including after the awaited JS calls.
            base.OnPropertyChanged(sender, e);
        }

        /// <summary>
        /// When the file list view has not been captured, the selection is ignored and a completed
        /// task is returned.
        /// </summary>
        Task OnInputFileChange(InputFileChangeEventArgs e)
        {
            return _fileUploadListView?.OnInputFileChange(e) ?? Task.CompletedTask;

        }

        /// <summary>
        /// The same button stops a send in progress or starts a new one.
        /// </summary>
        async Task OnSendButtonClick(MouseEventArgs e)
        {
            if (ViewModel.IsSending)
            {
                ViewModel.SendCancelCommand.Execute(null);
            }
            else
            {
                await HandleSend(initiatedByEnterKey: false);
            }
        }

        /// <summary>
        /// Reads the text from the element rather than from ViewModel.Input. For Enter-initiated
        /// sends it strips one trailing '\n' and writes the result into Input before sending. Empty
        /// text sends nothing.
        /// </summary>
        async Task HandleSend(bool initiatedByEnterKey)
        {
            // The element's current value, which is what the user sees at this moment.
            var input = await JsUtils.GetElementProperty<string>(_dxMemo!.InputId,
                                                                 "value");
            if (initiatedByEnterKey)
            {
                // Dx component will add new line character which needs to be removed
                if (!String.IsNullOrEmpty(input)
                 && input[^1] == '\n')
                {
                    input = input.Substring(0, input.Length - 1);
                }

                // Update the view model to avoid an issue with asynchronous updates
                // from Dx component in the view model. For some reason, Enter was
                // adding new line character in the text box and therefore, the input
                // view model actually needs to be overridden manually.
                ViewModel.Input = input;
            }

            // Fire only if input is not empty
            if (!String.IsNullOrEmpty(input))
            {
                // SendCommand receives no argument and works from the view model's state; for
                // Enter sends, that state was just set from the element.
                await ViewModel.SendCommand.ExecuteAsync(null);
            }
        }
        #endregion
    }
}
