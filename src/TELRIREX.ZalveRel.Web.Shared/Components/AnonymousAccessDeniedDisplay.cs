/*
 * Shows a fixed "Access Denied" message to anonymous visitors. Its whole page is one static block
 * of markup, with no inputs and no event handlers.
 */
using TELRIREX.ZalveRel.Web.Shared.Services;
using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

public class AnonymousAccessDeniedDisplay : ComponentBase
{
    [Inject]
    private IAppState AppState { get; set; }

    [Inject]
    private IApiClient ApiClient { get; set; }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // The markup is one constant written at sequence 0, so later renders have nothing in it to
        // compare or update.
        __builder.AddMarkupContent(0, "<div class=\"container py-5 text-center\"><h1 class=\"display-5 fw-bold\">Access Denied</h1>\r\n    <hr style=\"margin:auto;width:50%\">\r\n    <p class=\"fs-4 py-2\">You don\'t have permission to view this site.</p></div>");
    }
}
