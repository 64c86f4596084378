/*
 * Shows a MessageDialog view model as a DevExpress popup that is visible whenever this component
 * renders. Its header and body come from the view model's title and message. Its footer shows
 * accept and/or reject buttons according to the view model's Buttons flags, and each button is
 * bound to the matching command. Escape, outside clicks and a close button are all turned off, so
 * the footer buttons are the dialog's only built-in controls.
 */
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class MessageDialogView : ComponentBase
{
    [Parameter]
    public MessageDialog? ViewModel { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<DxPopup>(0);
        __builder.AddComponentParameter(1, "AllowDrag", true);
        __builder.AddComponentParameter(2, "AllowResize", false);
        __builder.AddComponentParameter(3, "CloseOnEscape", false);
        __builder.AddComponentParameter(4, "CloseOnOutsideClick", false);
        __builder.AddComponentParameter(5, "HeaderText", ViewModel.Title);
        __builder.AddComponentParameter(6, "BodyText", ViewModel.Message);
        __builder.AddComponentParameter(7, "MinWidth", "300px");
        __builder.AddComponentParameter(8, "MinHeight", "150px");
        __builder.AddComponentParameter(9, "Width", "auto");
        __builder.AddComponentParameter(10, "Height", "auto");
        __builder.AddComponentParameter(11, "Scrollable", false);
        __builder.AddComponentParameter(12, "ShowCloseButton", false);
        __builder.AddComponentParameter(13, "ShowFooter", true);
        __builder.AddComponentParameter(14, "SizeMode", SizeMode.Large);
        // Visibility is fixed to true, so showing or hiding the dialog depends on whether the
        // parent renders this component.
        __builder.AddComponentParameter(15, "Visible", true);
        __builder.AddComponentParameter(16, "ZIndex", 2000);
        // FooterContentTemplate is a RenderFragment of IPopupElementInfo. The context argument is
        // not used; only the view model decides the footer's content.
        __builder.AddAttribute(17, "FooterContentTemplate", (RenderFragment<IPopupElementInfo>)(context => footerBuilder =>
        {
            // Buttons is checked with HasFlag, so accept and reject are handled independently.
            // Both, either one, or neither button may be rendered.
            if (ViewModel.Buttons.HasFlag(DialogButtons.Accept))
            {
                AddDialogButton(footerBuilder, 18, ViewModel.AcceptLabel, ButtonRenderStyle.Primary, ViewModel.AcceptCommand);
            }
            if (ViewModel.Buttons.HasFlag(DialogButtons.Reject))
            {
                // Reject starts at 24 because AddDialogButton uses sequence through sequence+5, so
                // the accept button occupies 18 to 23.
                AddDialogButton(footerBuilder, 24, ViewModel.RejectLabel, ButtonRenderStyle.Secondary, ViewModel.RejectCommand);
            }
        }));
        __builder.CloseComponent();
    }

    /// <summary>
    /// Text, size, spacing classes, style and command are set for each button. The style argument
    /// lets accept show as primary and reject as secondary.
    /// </summary>
    private static void AddDialogButton(RenderTreeBuilder builder, int sequence, string text, ButtonRenderStyle renderStyle, IAsyncRelayCommand command)
    {
        builder.OpenComponent<CommandButton>(sequence);
        builder.AddComponentParameter(sequence + 1, "Text", text);
        builder.AddComponentParameter(sequence + 2, "SizeMode", SizeMode.Large);
        builder.AddComponentParameter(sequence + 3, "CssClass", "popup-button my-1 ms-2");
        builder.AddComponentParameter(sequence + 4, "RenderStyle", renderStyle);
        builder.AddComponentParameter(sequence + 5, "Command", command);
        builder.CloseComponent();
    }
}
