/*
 * Layout that wraps the routed page body in a single div with the loading-progress-text class; it
 * has no state or logic.
 */
using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Client.Blazor.Layouts;

public class AppLoadingLayout : LayoutComponentBase
{
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "loading-progress-text");
        __builder.AddContent(2, Body);
        __builder.CloseElement();
    }
}
