using System.Net;
using Bunit;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.DependencyInjection;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.Web.Shared.Services;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>
/// The jobs that only the start and its pages hold: 006's App (the Router) over the services Program.cs registers.
/// </summary>
[Collection(nameof(ServerFixture))]
public class StartTests
{
    private readonly ServerFixture server;

    public StartTests(ServerFixture server)
    {
        this.server = server;
        // 002's view models share one process-wide messenger: an App of an earlier test must not hear this one's.
        WeakReferenceMessenger.Default.Reset();
    }

    [Fact]
    public async Task TheServicesProgramRegisters_BuildApp_AndItStarts()
    {
        await using var context = await server.CreateClientContext();
        var app = context.Services.GetRequiredService<App>();

        // OnStartup loads the client context and the persona list.
        await app.OnStartup();

        Assert.True(app.IsReady);
        Assert.Equal("Test User", app.ClientContext!.UserInformation.DisplayName);
        Assert.NotEmpty(app.ChatSessionPersonaList.Items);
    }

    /// <summary>
    /// Navigating before rendering makes the Router start at that address.
    /// </summary>
    private static IRenderedComponent<TELRIREX.ZalveRel.Web.Client.App> RenderAt(BunitContext context, string uri)
    {
        context.Services.GetRequiredService<NavigationManager>().NavigateTo(uri);
        return context.Render<TELRIREX.ZalveRel.Web.Client.App>();
    }

    [Fact]
    public async Task Chat_ShowsTheLayoutWithTheUserAndThePersonas_AndLogOutSignsOut()
    {
        await using var context = await server.CreateAppContext();
        // As the sign-in page does once signed in.
        await context.Services.GetRequiredService<IClientContextProvider>().LoadClientContext();
        var cut = RenderAt(context, "/chat");

        // "HR Handbook" is a persona the server lists.
        cut.WaitForAssertion(() => Assert.Contains("HR Handbook", cut.Markup), TimeSpan.FromSeconds(10));
        // The user's name reaches the menu once the client context is there, which may come after the personas.
        cut.WaitForAssertion(() => Assert.Single(cut.FindAll("a, button"), x => x.TextContent.Trim() == "Test User"), TimeSpan.FromSeconds(10));
        // The browser side of MSAL then goes on to the sign-in service's end session.
        context.JSInterop.Setup<RemoteAuthenticationResult<RemoteAuthenticationState>>("AuthenticationService.signOut", _ => true)
            .SetResult(new() { Status = RemoteAuthenticationStatus.Redirect });
        // The user's name opens the menu that holds "Log out".
        cut.FindAll("a, button").Single(x => x.TextContent.Trim() == "Test User").Click();
        cut.FindAll("a, button").Single(x => x.TextContent.Trim() == "Log out").Click();

        Assert.EndsWith("/authentication/logout", context.Services.GetRequiredService<NavigationManager>().Uri);
    }

    [Theory]
    [InlineData("/accessdenied", "Access Denied")]
    [InlineData("/no/such/page", "Sorry, there's nothing at this address.")]
    public async Task AccessDeniedAndUnknownAddresses_ShowTheirPages(string uri, string text)
    {
        await using var context = await server.CreateAppContext();
        var cut = RenderAt(context, uri);

        cut.WaitForAssertion(() => Assert.Contains(text, cut.Markup), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task AForbiddenAnswer_LeadsToAccessDenied()
    {
        // "No Access" is a user the server answers with 403.
        await using var context = await server.CreateAppContext("No Access");
        var navigationManager = context.Services.GetRequiredService<NavigationManager>();

        // What the sign-in page does once signed in: the client context (RestApiClient), then the usage summary (ApiClient).
        await context.Services.GetRequiredService<IClientContextProvider>().LoadClientContext();
        Assert.EndsWith("/accessdenied", navigationManager.Uri);
        // Going back to "/" between steps makes each assertion check a fresh redirect.
        navigationManager.NavigateTo("/");
        await context.Services.GetRequiredService<IAppState>().LoadUsageSummary();
        Assert.EndsWith("/accessdenied", navigationManager.Uri);
        // And what the /chat layout then starts.
        navigationManager.NavigateTo("/");
        await context.Services.GetRequiredService<App>().OnStartup();
        Assert.EndsWith("/accessdenied", navigationManager.Uri);
    }

    [Fact]
    public async Task TokenCounter_CountsThroughTheServer()
    {
        await using var context = await server.CreateAppContext();
        var cut = RenderAt(context, "/tokencounter");
        cut.WaitForAssertion(() => Assert.Contains("Tokens:", cut.Markup), TimeSpan.FromSeconds(10));

        cut.Find("textarea").Input("Hello world, how many tokens is this?");

        // The server counts 9 tokens for this text.
        cut.WaitForAssertion(() => Assert.Equal("9", cut.Find("h5").TextContent), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task TokenCounterViewModel_CountsTheLastEdit_AndAFailedCountIsAnError()
    {
        await using var client = await StartedApp.Start(server);
        var counter = new TokenCounter(client.App);

        counter.Input = "Hello";
        // The count is still running when the second edit comes, so only the last edit's 9 tokens
        // are kept.
        Assert.True(counter.IsBusy);
        counter.Input = "Hello world, how many tokens is this?";
        await StartedApp.Until(() => !counter.IsBusy);
        Assert.Equal(9, counter.TokenCount);

        // The key matches the end of the request path, and a 503 makes the count fail.
        client.Failures["/api/query/TokenCount/Text"] = HttpStatusCode.ServiceUnavailable;
        counter.Input = "Hello again";
        await StartedApp.Until(() => !counter.IsBusy);
        // A failed count clears TokenCount to null and opens a dialog titled "Error".
        Assert.Null(counter.TokenCount);
        Assert.Equal("Error", Assert.IsType<MessageDialog>(client.App.CurrentDialog).Title);
    }
}
