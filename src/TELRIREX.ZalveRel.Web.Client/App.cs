/*
 * Builds the application root by hand: it first starts browser telemetry through
 * ApplicationInsightsInit, then hosts a Router that looks for routable pages in this assembly and
 * two shared ones. A matched route renders through AuthorizeRouteView with MainLayout. If the
 * page's authorization fails, the router either sends the visitor to log in or shows an
 * access-denied view. An unknown address gets a "Not found" title and, depending on whether the
 * user is signed in, either a message inside MainLayout or an access-denied view inside
 * BlankLayout.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using BlazorApplicationInsights;
using TELRIREX.ZalveRel.Client.Blazor;
using TELRIREX.ZalveRel.Web.Shared;
using TELRIREX.ZalveRel.Web.Shared.Components;
using TELRIREX.ZalveRel.Web.Shared.Layouts;

namespace TELRIREX.ZalveRel.Web.Client;

public class App : ComponentBase
{
    /// <summary>
    /// Sequence numbers are fixed literals that the renderer uses to match frames between renders,
    /// so new frames need new numbers rather than reordered or reused ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<ApplicationInsightsInit>(0);
        builder.AddComponentParameter(1, "IsWasmStandalone", true);
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n");

        builder.OpenComponent<Router>(3);
        builder.AddComponentParameter(4, "AppAssembly", typeof(App).Assembly);
        // Pages in the MainLayout and ClientBlazorSharedLayer assemblies are routable only because
        // their assemblies are listed here.
        builder.AddComponentParameter(5, "AdditionalAssemblies", new[] { typeof(MainLayout).Assembly, typeof(ClientBlazorSharedLayer).Assembly });

        builder.AddAttribute(6, "Found", (RenderFragment<RouteData>)(routeData => found => {
            found.OpenComponent<AuthorizeRouteView>(7);
            found.AddComponentParameter(8, "RouteData", routeData);
            found.AddComponentParameter(9, "DefaultLayout", typeof(MainLayout));
            found.AddAttribute(10, "NotAuthorized", (RenderFragment<AuthenticationState>)(context => notAuthorized => {
                // A null Identity counts as signed out, so only an authenticated user who fails
                // the page's policy reaches the access-denied view; everyone else is redirected to
                // log in.
                if (context.User.Identity?.IsAuthenticated != true) {
                    notAuthorized.OpenComponent<RedirectToLogin>(11);
                    notAuthorized.CloseComponent();
                }
                else {
                    notAuthorized.OpenComponent<AuthenticatedAccessDeniedDisplay>(12);
                    notAuthorized.CloseComponent();
                }
            }));
            found.CloseComponent();
        }));

        builder.AddAttribute(13, "NotFound", (RenderFragment)(notFound => {
            notFound.OpenComponent<PageTitle>(14);
            notFound.AddAttribute(15, "ChildContent", (RenderFragment)(title => title.AddContent(16, "Not found")));
            notFound.CloseComponent();
            notFound.AddMarkupContent(17, "\r\n        ");

            notFound.OpenComponent<AuthorizeView>(18);
            // With no policy or roles set, AuthorizeView treats any signed-in user as authorized,
            // and that user sees the not-found message in the normal layout.
            notFound.AddAttribute(19, "Authorized", (RenderFragment<AuthenticationState>)(context => authorized => {
                authorized.OpenComponent<LayoutView>(20);
                authorized.AddComponentParameter(21, "Layout", typeof(MainLayout));
                authorized.AddAttribute(22, "ChildContent", (RenderFragment)(content =>
                    content.AddMarkupContent(23, "<p role=\"alert\">Sorry, there's nothing at this address.</p>")));
                authorized.CloseComponent();
            }));
            // Anonymous visitors to an unknown address get the access-denied view in BlankLayout
            // instead of a not-found message.
            notFound.AddAttribute(24, "NotAuthorized", (RenderFragment<AuthenticationState>)(context => notAuthorized => {
                notAuthorized.OpenComponent<LayoutView>(25);
                notAuthorized.AddComponentParameter(26, "Layout", typeof(BlankLayout));
                notAuthorized.AddAttribute(27, "ChildContent", (RenderFragment)(content => {
                    content.OpenComponent<AnonymousAccessDeniedDisplay>(28);
                    content.CloseComponent();
                }));
                notAuthorized.CloseComponent();
            }));
            notFound.CloseComponent();
        }));

        builder.CloseComponent();
    }
}
