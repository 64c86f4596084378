/*
 * Renders a full-width warning banner in one of two forms, and renders nothing at all while
 * IsVisible is false. Before acknowledgement, the banner shows the disclaimer text followed by an
 * "Acknowledge" link that runs AcknowledgeCommand. After acknowledgement, it collapses to a
 * one-line prompt whose "here" link runs UnacknowledgeCommand to bring the full text back. Both
 * links come from the shared RenderButton fragment.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class DisclaimerView : ViewModelViewBase<Disclaimer>
{
    /// <summary>
    /// Builds a CommandButton from a command and a label. Link style, text mode, white text and no
    /// padding or border make it read as an inline link within the banner sentence.
    /// </summary>
    private static RenderFragment<(IAsyncRelayCommand Command, string Text)> RenderButton => args => __builder2 =>
    {
        __builder2.OpenComponent<CommandButton>(20);
        __builder2.AddComponentParameter(21, "Command", args.Command);
        __builder2.AddComponentParameter(22, "RenderStyle", ButtonRenderStyle.Link);
        __builder2.AddComponentParameter(23, "RenderStyleMode", ButtonRenderStyleMode.Text);
        __builder2.AddComponentParameter(24, "CssClass", "text-white p-0 border-0");
        __builder2.AddComponentParameter(25, "Text", args.Text);
        __builder2.AddComponentParameter(26, "VisibleMode", CommandCondition.IfCanExecute);
        __builder2.CloseComponent();
    };

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (ViewModel.IsVisible)
        {
            // Acknowledged shows the short prompt, and unacknowledged shows the full text with the
            // button to accept it.
            if (ViewModel.IsAcknowledged)
            {
                __builder.OpenElement(0, "p");
                __builder.AddAttribute(1, "class", "alert bg-warning text-white border border-0 rounded-0 mb-0 py-1");
                
                __builder.OpenElement(2, "i");
                __builder.AddAttribute(3, "class", "align-middle bi bi-info-circle px-1 fs-4 lh-1");
                __builder.CloseElement();
                __builder.AddMarkupContent(4, "\r\n            ");
                
                __builder.OpenElement(5, "span");
                __builder.AddAttribute(6, "class", "align-middle");
                __builder.AddMarkupContent(7, "\r\n                Click ");
                __builder.AddContent(8, RenderButton((ViewModel.UnacknowledgeCommand, "here")));
                __builder.AddMarkupContent(9, " to view important usage information.\r\n            ");
                __builder.CloseElement();

                __builder.CloseElement();
            }
            else
            {
                __builder.OpenElement(10, "p");
                __builder.AddAttribute(11, "class", "alert bg-warning text-white border border-0 rounded-0 mb-0");
                __builder.OpenElement(12, "i");
                __builder.AddAttribute(13, "class", "align-middle bi bi-info-circle px-1 fs-4 lh-1");
                __builder.CloseElement();
                __builder.AddMarkupContent(14, "\r\n            ");
                __builder.OpenElement(15, "span");
                __builder.AddAttribute(16, "class", "align-middle");
                // Added as a plain string, so the text is HTML-encoded rather than interpreted as
                // markup.
                __builder.AddContent(17, ViewModel.Text);
                __builder.AddMarkupContent(18, "\r\n                ");
                __builder.AddContent(19, RenderButton((ViewModel.AcknowledgeCommand, "Acknowledge")));
                __builder.CloseElement();
                __builder.CloseElement();
            }   
        }
    }
}
