/*
 * Renders the action bar under one chat message from a ChatSessionMessage view model: variant
 * paging arrows with a "current/total" counter, edit, copy, retry or regenerate, and a
 * bad-response toggle that anchors a feedback flyout. Each control appears only when its matching
 * Can* flag is true. Most buttons simply bind view-model commands, so this class itself only picks
 * CSS classes and icons. The copy button is the exception: its click goes through OnCopyClick to
 * the parent's CopyClick callback. The feedback button's component reference is captured during
 * rendering and used to aim the flyout at that button's element id.
 */
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class ChatSessionMessageControlsView : ViewModelViewBase<ViewModels.ChatSessionMessage>
    {
        /// <summary>
        /// Set by the reference capture on the feedback button. It keeps its last value when that
        /// button stops rendering, and is null until the first render that includes the button has
        /// completed.
        /// </summary>
        private CommandButton _btnToggleUserFeedback;
        /// <summary>
        /// Class for fully shown controls. The discrete class below is applied to buttons on
        /// messages other than the last (see ButtonCssClass).
        /// </summary>
        const string ControlItemCssClass = "chat-msg-ctrl-item";
        const string ControlItemDiscreteCssClass = "chat-msg-ctrl-item-discrete";

        /// <summary>
        /// The copy button's click is forwarded here through OnCopyClick. If the parent leaves this
        /// unbound, the click has no effect in this component.
        /// </summary>
        [Parameter]
        public EventCallback<MouseEventArgs> CopyClick { get; set; }

        /// <summary>
        /// Every capability flag is read once up front, so the same values drive both the container
        /// decision and each branch within one render pass.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            bool canChangeVariant = ViewModel.CanChangeVariant;
            bool canCopy = ViewModel.CanCopy;
            bool canRegenerate = ViewModel.CanRegenerate;
            bool canResend = ViewModel.CanResend;
            bool canRetry = ViewModel.CanRetry;
            bool canSendUserFeedback = ViewModel.CanSendUserFeedback;

            // The non-short-circuit | works the same as || here, because all operands are
            // already-read locals. Any true flag produces the control bar.
            if (canChangeVariant | canCopy | canRegenerate | canResend | canRetry | canSendUserFeedback)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "chat-msg-ctrls");

                // Variant paging consists of a left arrow, a one-based label and a right arrow.
                if (canChangeVariant)
                {
                    // The paging arrows always use the regular class. The other buttons dim on
                    // earlier messages through ButtonCssClass.
                    builder.OpenComponent<CommandButton>(2);
                    builder.AddComponentParameter(3, "Command", ViewModel.ChangeVariantLeftCommand);
                    builder.AddComponentParameter(4, "CssClass", ControlItemCssClass);
                    builder.AddComponentParameter(5, "IconCssClass", "bi bi-chevron-left");
                    builder.AddComponentParameter(6, "RenderStyle", ButtonRenderStyle.Secondary);
                    builder.AddComponentParameter(7, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    builder.AddComponentParameter(8, "SizeMode", SizeMode.Large);
                    builder.CloseComponent();

                    builder.OpenElement(9, "div");
                    builder.AddAttribute(10, "class", "px-1");
                    // The index is zero-based and the count is not. Example: VariantActiveIndex 0
                    // with VariantCount 3 shows "1/3".
                    builder.AddContent(11, ViewModel.VariantActiveIndex + 1);
                    builder.AddContent(12, "/");
                    builder.AddContent(13, ViewModel.VariantCount);
                    builder.CloseElement();

                    builder.OpenComponent<CommandButton>(14);
                    builder.AddComponentParameter(15, "Command", ViewModel.ChangeVariantRightCommand);
                    builder.AddComponentParameter(16, "CssClass", ControlItemCssClass);
                    builder.AddComponentParameter(17, "IconCssClass", "bi bi-chevron-right");
                    builder.AddComponentParameter(18, "RenderStyle", ButtonRenderStyle.Secondary);
                    builder.AddComponentParameter(19, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    builder.AddComponentParameter(20, "SizeMode", SizeMode.Large);
                    builder.CloseComponent();
                }

                if (canResend)
                {
                    builder.OpenComponent<CommandButton>(21);
                    builder.AddComponentParameter(22, "Command", ViewModel.ResendCommand);
                    builder.AddComponentParameter(23, "CssClass", ButtonCssClass);
                    builder.AddComponentParameter(24, "IconCssClass", "bi bi-pencil");
                    builder.AddComponentParameter(25, "RenderStyle", ButtonRenderStyle.Secondary);
                    builder.AddComponentParameter(26, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    builder.AddComponentParameter(27, "SizeMode", SizeMode.Large);
                    builder.AddComponentParameter(28, "Tooltip", "Edit message");
                    builder.CloseComponent();
                }

                if (canCopy)
                {
                    // CopyButton takes an event callback instead of a command, and OnCopyClick
                    // relays that event to the parent.
                    builder.OpenComponent<CopyButton>(29);
                    builder.AddComponentParameter(30, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnCopyClick));
                    builder.AddComponentParameter(31, "CssClass", ButtonCssClass);
                    builder.AddComponentParameter(32, "SizeMode", SizeMode.Large);
                    builder.CloseComponent();
                }

                // Retry and regenerate share one slot with the same icon and tooltip. When both
                // flags are true, only the retry command is bound.
                if (canRetry)
                {
                    builder.OpenComponent<CommandButton>(33);
                    builder.AddComponentParameter(34, "Command", ViewModel.RetryCommand);
                    builder.AddComponentParameter(35, "CssClass", ButtonCssClass);
                    builder.AddComponentParameter(36, "IconCssClass", "bi bi-arrow-repeat");
                    builder.AddComponentParameter(37, "RenderStyle", ButtonRenderStyle.Secondary);
                    builder.AddComponentParameter(38, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    builder.AddComponentParameter(39, "SizeMode", SizeMode.Large);
                    builder.AddComponentParameter(40, "Tooltip", "Regenerate");
                    builder.CloseComponent();
                }
                else if (canRegenerate)
                {
                    builder.OpenComponent<CommandButton>(41);
                    builder.AddComponentParameter(42, "Command", ViewModel.RegenerateCommand);
                    builder.AddComponentParameter(43, "CssClass", ButtonCssClass);
                    builder.AddComponentParameter(44, "IconCssClass", "bi bi-arrow-repeat");
                    builder.AddComponentParameter(45, "RenderStyle", ButtonRenderStyle.Secondary);
                    builder.AddComponentParameter(46, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    builder.AddComponentParameter(47, "SizeMode", SizeMode.Large);
                    builder.AddComponentParameter(48, "Tooltip", "Regenerate");
                    builder.CloseComponent();
                }

                // This button's class and icon depend on flyout visibility and on existing
                // feedback (see the two properties below).
                if (canSendUserFeedback)
                {
                    builder.OpenComponent<CommandButton>(49);
                    builder.AddComponentParameter(50, "Command", ViewModel.ToggleUserFeedbackCommand);
                    builder.AddComponentParameter(51, "CssClass", ToggleUserFeedbackButtonCssClass);
                    builder.AddComponentParameter(52, "IconCssClass", ToggleUserFeedbackButtonIconCssClass);
                    builder.AddComponentParameter(53, "RenderStyle", ButtonRenderStyle.Secondary);
                    builder.AddComponentParameter(54, "RenderStyleMode", ButtonRenderStyleMode.Text);
                    builder.AddComponentParameter(55, "SizeMode", SizeMode.Large);
                    builder.AddComponentParameter(56, "Tooltip", "Bad response");
                    // Capturing the instance lets the flyout below target this button's DOM id.
                    builder.AddComponentReferenceCapture(57, component => _btnToggleUserFeedback = (CommandButton)component);
                    builder.CloseComponent();
                }

                // This closes the control bar. The flyout is emitted as a sibling after the bar,
                // not inside it.
                builder.CloseElement();

                if (canSendUserFeedback)
                {
                    // Visibility is driven by IsUserFeedbackVisible. Outside clicks and clicks on
                    // the target button are set not to close the flyout, which leaves the toggle
                    // command to switch it.
                    builder.OpenComponent<DxFlyout>(58);
                    builder.AddComponentParameter(59, "CloseOnOutsideClick", false);
                    builder.AddComponentParameter(60, "IsOpen", ViewModel.IsUserFeedbackVisible);
                    builder.AddComponentParameter(61, "Position", FlyoutPosition.Left);
                    // The reference is assigned only after a render is applied, so this reads the
                    // id captured on an earlier render. Before any capture, the selector is just
                    // "#".
                    builder.AddComponentParameter(62, "PositionTarget", "#" + _btnToggleUserFeedback?.Id);
                    builder.AddComponentParameter(63, "PreventCloseOnPositionTargetClick", true);
                    builder.AddComponentParameter(64, "Width", "min(100vw, 600px)");
                    // The flyout body hosts the feedback view, bound to the message's UserFeedback
                    // view model.
                    builder.AddAttribute(65, "BodyContentTemplate", (RenderFragment<IPopupElementInfo>)(context => bodyBuilder =>
                    {
                        bodyBuilder.OpenComponent<ChatSessionMessageUserFeedbackView>(66);
                        bodyBuilder.AddComponentParameter(67, "ViewModel", ViewModel.UserFeedback);
                        bodyBuilder.CloseComponent();
                    }));
                    builder.CloseComponent();
                }
            }
            else
            {
                // When no control is available, an empty container with the same class is still
                // emitted, so the element stays in the markup.
                builder.AddMarkupContent(68, "<div class=\"chat-msg-ctrls\"></div>");
            }
        }

        /// <summary>
        /// Returns the regular class for the last message and the discrete class for every earlier
        /// message.
        /// </summary>
        string ButtonCssClass
        {
            get
            {
                if (ViewModel.IsLastMessage)
                    return ControlItemCssClass;
                else
                    return ControlItemDiscreteCssClass;
            }
        }

        /// <summary>
        /// On earlier messages this also stays regular while the flyout is open or feedback has
        /// been recorded, so a given rating remains visible.
        /// </summary>
        string ToggleUserFeedbackButtonCssClass
        {
            get
            {
                if (ViewModel.IsLastMessage || ViewModel.IsUserFeedbackVisible || ViewModel.UserFeedback?.CurrentUserFeedback != null)
                    return ControlItemCssClass;
                else
                    return ControlItemDiscreteCssClass;
            }
        }
        /// <summary>
        /// Shows the outline thumbs-down when the flyout is closed and no feedback is recorded. It
        /// switches to the filled icon once the flyout is visible or CurrentUserFeedback is
        /// non-null. A null UserFeedback counts as no feedback.
        /// </summary>
        string ToggleUserFeedbackButtonIconCssClass
        {
            get
            {
                if (!ViewModel.IsUserFeedbackVisible && ViewModel.UserFeedback?.CurrentUserFeedback == null)
                    return "bi bi-hand-thumbs-down";
                else
                    return "bi bi-hand-thumbs-down-fill";
            }
        }

        /// <summary>
        /// Forwards the event only when the parent supplied a handler. Otherwise the click
        /// completes without effect here.
        /// </summary>
        async Task OnCopyClick(MouseEventArgs args)
        {
            if (CopyClick.HasDelegate)
                await CopyClick.InvokeAsync(args);
        }

        async Task OnRetryClick(MouseEventArgs e)
        {
            await ViewModel.RetryCommand.ExecuteAsync(null);
        }
    }
}
