/*
 * Shows a dialog view model inside a DxPopup. The popup's body renders TView bound to
 * ViewModel.Content, and its footer holds Accept and Reject buttons chosen by the dialog's Buttons
 * flags. The popup is always visible while this component is rendered, and escape, outside clicks
 * and the close button are all disabled. The footer buttons, which run AcceptCommand or
 * RejectCommand, are therefore the only controls the popup offers to leave it.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using DevExpress.Blazor;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class DialogView<TContent, TView> : ComponentBase
    where TContent : IViewModel
    where TView : ViewModelViewBase<TContent>
{
    /// <summary>
    /// Must be set before the first render, because Title, Content, Buttons and the labels are read
    /// from it without a null check.
    /// </summary>
    [Parameter]
    public Dialog<TContent>? ViewModel { get; set; }

    /// <summary>
    /// Passes Content to TView as its "ViewModel" parameter. The generic constraint ensures that
    /// TView is a view for exactly that content type.
    /// </summary>
    private RenderFragment BodyContent => builder =>
    {
        builder.OpenComponent<TView>(0);
        builder.AddAttribute(1, "ViewModel", ViewModel.Content);
        builder.CloseComponent();
    };

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<DxPopup>(0);
        __builder.AddComponentParameter(1, "AllowDrag", true);
        __builder.AddComponentParameter(2, "AllowResize", false);
        __builder.AddComponentParameter(3, "CloseOnEscape", false);
        __builder.AddComponentParameter(4, "CloseOnOutsideClick", false);
        __builder.AddComponentParameter(5, "HeaderText", ViewModel.Title);
        __builder.AddComponentParameter(6, "MinWidth", "300px");
        __builder.AddComponentParameter(7, "MinHeight", "150px");
        __builder.AddComponentParameter(8, "Width", "auto");
        __builder.AddComponentParameter(9, "Height", "auto");
        __builder.AddComponentParameter(10, "Scrollable", false);
        __builder.AddComponentParameter(11, "ShowCloseButton", false);
        __builder.AddComponentParameter(12, "ShowFooter", true);
        __builder.AddComponentParameter(13, "SizeMode", SizeMode.Large);
        // Fixed at true, so the popup shows for as long as this component stays in the render
        // tree.
        __builder.AddComponentParameter(14, "Visible", true);
        __builder.AddComponentParameter(15, "ZIndex", 2000);
        __builder.AddAttribute(16, "BodyContentTemplate", (RenderFragment<IPopupElementInfo>)(context => __builder2 =>
        {
            __builder2.AddContent(17, BodyContent);
        }));

        __builder.AddAttribute(18, "FooterContentTemplate", (RenderFragment<IPopupElementInfo>)(context => __builder2 =>
        {
            // Buttons is tested as flags, so Accept, Reject, both or neither can appear. With
            // neither, the footer is still shown but empty.
            if (ViewModel.Buttons.HasFlag(DialogButtons.Accept))
            {
                __builder2.OpenComponent<CommandButton>(19);
                __builder2.AddComponentParameter(20, "Text", ViewModel.AcceptLabel);
                __builder2.AddComponentParameter(21, "SizeMode", SizeMode.Large);
                __builder2.AddComponentParameter(22, "CssClass", "popup-button my-1 ms-2");
                __builder2.AddComponentParameter(23, "RenderStyle", ButtonRenderStyle.Primary);
                // CommandButton calls ExecuteAsync on this command when it is clicked.
                __builder2.AddComponentParameter(24, "Command", ViewModel.AcceptCommand);
                __builder2.CloseComponent();
            }

            if (ViewModel.Buttons.HasFlag(DialogButtons.Reject))
            {
                __builder2.OpenComponent<CommandButton>(25);
                __builder2.AddComponentParameter(26, "Text", ViewModel.RejectLabel);
                __builder2.AddComponentParameter(27, "SizeMode", SizeMode.Large);
                __builder2.AddComponentParameter(28, "CssClass", "popup-button my-1 ms-2");
                __builder2.AddComponentParameter(29, "RenderStyle", ButtonRenderStyle.Secondary);
                __builder2.AddComponentParameter(30, "Command", ViewModel.RejectCommand);
                __builder2.CloseComponent();
            }
        }));

        __builder.CloseComponent();
    }
}
