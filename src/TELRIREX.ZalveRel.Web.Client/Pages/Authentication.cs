/*
 * Handles the /authentication/{action} route by delegating to RemoteAuthenticatorView and reacting
 * to its outcomes. After a successful login it loads the client context and the usage summary,
 * then tags telemetry with the user's preferred_username claim. After logout it clears the app's
 * auth state and the telemetry user.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using BlazorApplicationInsights.Interfaces;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Web.Shared.Services;

namespace TELRIREX.ZalveRel.Web.Client.Pages;

[AllowAnonymous]
[Layout(typeof(TELRIREX.ZalveRel.Client.Blazor.Layouts.AppLoadingLayout))]
[Route("/authentication/{action}")]
public class Authentication : ComponentBase
{
    [Parameter] public string? Action { get; set; }
    [Parameter, SupplyParameterFromQuery(Name = "message")] public string? Message { get; set; }
    [Inject] private IServiceProvider ServiceProvider { get; set; } = default!;
    [Inject] private IAppState AppState { get; set; } = default!;
    [Inject] private IApplicationInsights AppInsights { get; set; } = default!;
    [CascadingParameter] public Task<AuthenticationState>? AuthenticationState { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<RemoteAuthenticatorView>(0);
        builder.AddComponentParameter(1, "Action", Action);
        builder.AddComponentParameter(2, "OnLogInSucceeded", EventCallback.Factory.Create<RemoteAuthenticationState>(this, OnLogInSucceeded));
        builder.AddComponentParameter(3, "OnLogOutSucceeded", EventCallback.Factory.Create<RemoteAuthenticationState>(this, OnLogOutSucceeded));
        // Shows the query-string Message, not the error string passed to this fragment;
        // OnParametersSet ensures that text is never empty.
        builder.AddAttribute(4, "LogInFailed", (RenderFragment<string>)(context => failed => {
            failed.OpenElement(5, "p");
            failed.AddContent(6, "There was an error logging you in: ");
            failed.AddContent(7, Message);
            failed.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs before each render, so a missing or empty message query value becomes a placeholder
    /// before the failure paragraph can show it.
    /// </summary>
    protected override void OnParametersSet() {
        if (string.IsNullOrEmpty(Message)) {
            Message = "(no message provided)";
        }
    }

    private async Task OnLogInSucceeded(RemoteAuthenticationState x) {
        await ServiceProvider.GetRequiredService<IClientContextProvider>().LoadClientContext();
        await AppState.LoadUsageSummary();

        // AuthenticationState comes from the cascading state registered in Program, and awaiting
        // it throws if it was not supplied. A user without the claim, or with an empty one, clears
        // any earlier telemetry identity rather than keeping it.
        string? username = (await AuthenticationState!).User.FindFirst("preferred_username")?.Value;
        if (string.IsNullOrEmpty(username)) {
            await AppInsights.ClearAuthenticatedUserContext();
        } else {
            await AppInsights.SetAuthenticatedUserContext(username);
        }
    }

    private async Task OnLogOutSucceeded(RemoteAuthenticationState x) {
        // Clears auth-related app state first, then the telemetry identity that was set at login.
        ServiceProvider.GetRequiredService<IAppState>().ClearAuthState();
        await AppInsights.ClearAuthenticatedUserContext();
    }
}
