/*
 * Shows "Access Denied" to a signed-in user, with notes on mandatory training and a delay of up to
 * 24 hours. A "Try Again" link asks AppState to navigate to logout with "/" as the path. The
 * static text goes out as markup blocks, and only the link is built element by element so it can
 * carry a click handler.
 */
using TELRIREX.ZalveRel.Web.Shared.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

/// <summary>
/// Marks the component as one that needs an authenticated user.
/// </summary>
[Authorize]
public class AuthenticatedAccessDeniedDisplay : ComponentBase
{
    [Inject]
    private IAppState AppState { get; set; }
    
    /// <summary>
    /// Hands navigation to AppState and does no async work of its own, so it returns a completed
    /// task.
    /// </summary>
    private Task OnClickTryAgain(MouseEventArgs e)
    {
        AppState.NavigateToLogout("/");

        return Task.CompletedTask;
    }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");

        __builder.AddAttribute(1, "class", "container py-5 text-center");

        __builder.AddMarkupContent(2, "<h1 class=\"display-5 fw-bold\">Access Denied</h1>\r\n    <hr style=\"margin:auto;width:50%\">\r\n    ");

        __builder.AddMarkupContent(3, "<p class=\"fs-4 py-2\">You don't have permission to view this site.</p>\r\n    ");

        __builder.AddMarkupContent(4, "<p class=\"fs-4 py-2\">\r\n        To access and utilize Chat TELRIREX, it is essential to complete\r\n        <a href=\"https://training.example/mandatory-training\" target=\"_blank\">the mandatory training</a>.\r\n        Note that acceptance of the terms of use within the training is a prerequisite for authorization.\r\n    </p>\r\n\r\n    ");

        __builder.AddMarkupContent(5, "<p class=\"fs-4 py-2\">\r\n        Please be aware that access to the site may take up to 24 hours after training completion.\r\n    </p>\r\n\r\n    ");

        __builder.OpenElement(6, "a");

        // The href is only a placeholder, because the action comes from the onclick callback.
        __builder.AddAttribute(7, "href", "#");

        __builder.AddAttribute(8, "class", "fs-4");

        // Passing this as the receiver makes the component render again after the handler
        // finishes.
        __builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickTryAgain));

        __builder.AddContent(10, "Try Again");

        __builder.CloseElement();

        __builder.CloseElement();
    }
}
