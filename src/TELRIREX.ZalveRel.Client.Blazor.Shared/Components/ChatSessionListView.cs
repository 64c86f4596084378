/*
 * Renders the chat session sidebar for a ChatSessionList view model. It contains a New Chat button
 * bound to the model's command, a scrolling list of session groups, a checkbox bound two-way to
 * ShowPersonaNames, and a loading panel laid over the whole sidebar. The panel's indicator, text
 * and visibility come from GetLoadingPanelParameters, which reads IsLoading and IsEnabled on every
 * render. Re-renders are driven by the view model's property changes through the base class.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class ChatSessionListView : ViewModelViewBase<ChatSessionList>
{
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        // The parent's CssClass is appended after the fixed classes; when it is null the
        // concatenation adds nothing beyond the trailing space.
        __builder.AddAttribute(1, "class", "d-flex flex-column h-100 overflow-hidden text-white bg-dark " + CssClass);
        // This id is the selector used as the loading panel's PositionTarget below, so renaming it
        // detaches the overlay from the sidebar.
        __builder.AddAttribute(2, "id", "chatSessionListView");
        __builder.AddAttribute(3, "data-bs-theme", "dark");
        __builder.OpenElement(4, "div");
        __builder.OpenElement(5, "div");
        __builder.AddAttribute(6, "class", "mb-1 d-flex flex-row gap-2 p-2");
        __builder.OpenComponent<CommandButton>(7);
        __builder.AddComponentParameter(8, "Command", ViewModel.NewChatSessionCommand);
        __builder.AddComponentParameter(9, "CssClass", "flex-fill border border-white text-white rounded-0 py-3");
        __builder.AddComponentParameter(10, "IconCssClass", "bi bi-plus-lg");
        __builder.AddComponentParameter(11, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Secondary);
        __builder.AddComponentParameter(12, "RenderStyleMode", DevExpress.Blazor.ButtonRenderStyleMode.Outline);
        __builder.AddComponentParameter(13, "Text", "New Chat");
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(14, "\r\n    ");
        __builder.OpenComponent<VerticalScrollView>(15);
        __builder.AddAttribute(16, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenElement(17, "ul");
            __builder2.AddAttribute(18, "class", "px-1");
            __builder2.AddAttribute(19, "style", "list-style-type: none;");
            foreach (var grp in ViewModel.Groups)
            {
                __builder2.OpenComponent<ChatSessionListGroupView>(20);
                __builder2.AddComponentParameter(21, "ViewModel", grp);
                // Keying each group view by its view model object lets the renderer keep the same
                // component instance with its group when groups are added, removed or reordered,
                // instead of matching by position.
                __builder2.SetKey(grp);
                __builder2.CloseComponent();
            }

            __builder2.CloseElement();
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(22, "\r\n    ");
        __builder.OpenElement(23, "div");
        __builder.AddAttribute(24, "class", "d-flex align-items-end mt-auto p-2");
        __builder.OpenComponent<DxCheckBox<bool>>(25);
        __builder.AddAttribute(26, "Checked", ViewModel.ShowPersonaNames);
        // The callback writes the new value straight into the view model; the property change
        // notification that follows triggers the re-render through the base class.
        __builder.AddAttribute(27, "CheckedChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => ViewModel.ShowPersonaNames = __value, ViewModel.ShowPersonaNames));
        __builder.AddAttribute(28, "CheckedExpression", (System.Linq.Expressions.Expression<Func<bool>>)(() => ViewModel.ShowPersonaNames));
        __builder.AddAttribute(29, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.AddContent(30, "Show Persona Name");
        }
        ));
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.CloseElement();
        // Computed once per render, just before the panel is added, so all three values come from
        // the same read of the view model.
        var (isIndicatorVisible, text, isVisible) = GetLoadingPanelParameters();

        __builder.OpenComponent<DxLoadingPanel>(31);
        __builder.AddComponentParameter(32, "ApplyBackgroundShading", true);
        __builder.AddComponentParameter(33, "IndicatorVisible", isIndicatorVisible);
        __builder.AddComponentParameter(34, "IndicatorAreaVisible", false);
        __builder.AddComponentParameter(35, "IsContentBlocked", true);
        __builder.AddComponentParameter(36, "PositionTarget", "#chatSessionListView");
        __builder.AddComponentParameter(37, "SizeMode", DevExpress.Blazor.SizeMode.Medium);
        __builder.AddComponentParameter(38, "Text", text);
        __builder.AddComponentParameter(39, "Visible", isVisible);
        __builder.CloseComponent();
    }

    [Parameter]
    public string? CssClass { get; set; }

    /// <summary>
    /// There are three states. While loading, the panel shows its indicator and "Loading
    /// Sessions...". When not loading and enabled, the panel is hidden. When neither, the panel
    /// stays visible with no indicator or text and blocks the list. For example, IsLoading false
    /// and IsEnabled false gives (false, "", true).
    /// </summary>
    private (bool indicatorVisible, string text, bool visible) GetLoadingPanelParameters() =>
        ViewModel.IsLoading ? (true, "Loading Sessions...", true)
        : ViewModel.IsEnabled ? (false, "", false)
        : (false, "", true);
}
