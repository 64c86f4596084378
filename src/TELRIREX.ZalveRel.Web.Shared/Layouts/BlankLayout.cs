/*
 * Layout that renders only the routed page body, adding no surrounding markup.
 */
using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Web.Shared.Layouts;

public class BlankLayout : LayoutComponentBase
{
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder) =>
        __builder.AddContent(0, Body);
}
