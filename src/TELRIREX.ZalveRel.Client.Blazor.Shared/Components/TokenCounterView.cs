/*
 * Shows a text area bound to the token counter view model's Input and, below it, the token count
 * for that text, or a spinner while the view model is busy. Input is pushed to the view model only
 * after typing pauses, and the text area is disabled for as long as the view model stays busy.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class TokenCounterView : ViewModelViewBase<TELRIREX.ZalveRel.Client.ViewModels.TokenCounter>
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<DxMemo>(0);
            __builder.AddComponentParameter(1, "Enabled", !ViewModel.IsBusy);
            __builder.AddComponentParameter(2, "CssClass", "cw-480");
            __builder.AddComponentParameter(3, "Rows", 30);
            __builder.AddComponentParameter(4, "ResizeMode", MemoResizeMode.Vertical);
            // With OnDelayedInput and a 1000 ms InputDelay, ViewModel.Input is set once typing has
            // paused for about a second, rather than on every keystroke.
            __builder.AddComponentParameter(5, "BindValueMode", BindValueMode.OnDelayedInput);
            __builder.AddComponentParameter(6, "InputDelay", 1000);
            __builder.AddComponentParameter(7, "Text", ViewModel.Input);
            __builder.AddComponentParameter(8, "TextChanged", EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback<string>(this, __value => ViewModel.Input = __value, ViewModel.Input)));
            __builder.AddComponentParameter(9, "TextExpression", RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<string>>>(() => ViewModel.Input));
            __builder.CloseComponent();
            __builder.AddMarkupContent(10, "\r\n\r\n");
            __builder.AddMarkupContent(11, "<h4>Tokens: </h4>");
            // Returning early leaves the count out while the view model is busy, so the spinner
            // takes its place.
            if (ViewModel.IsBusy)
            {
                __builder.AddMarkupContent(12, "<div class=\"spinner-border text-primary\" role=\"status\"><span class=\"visually-hidden\">Loading...</span></div>");
                return;
            }
            __builder.OpenElement(13, "h5");
            // A null TokenCount is shown as "?".
            __builder.AddContent(14, ViewModel.TokenCount.HasValue ? ViewModel.TokenCount!.ToString() : "?");
            __builder.CloseElement();
        }
    }
}
