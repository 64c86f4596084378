using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.Web.Shared.Components;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>007's chat list and chat view, the parts its ChatPage joins, over the services Program.cs registers.</summary>
[Collection(nameof(ServerFixture))]
public class WebSharedTests(ServerFixture server)
{
    [Fact]
    public async Task Job12_ChatList_ARenameThatIsCanceled_ShowsTheStoredNameAgain()
    {
        await using var context = await server.CreateClientContext();
        var api = context.Services.GetRequiredService<IRestApiClient>();
        var started = await api.StartChatSession((await api.GetPersonaList(default))[0].Id, "Plan the offsite", [], default);
        // "Offsite " plus the first 8 hex digits of a new Guid makes 16 characters, so this test's
        // chat can be found by name among other tests' chats on the shared server.
        var name = $"Offsite {Guid.NewGuid():N}"[..16];
        await api.RenameChatSession(started!.Value.Value!.ChatSession.Id, name, default);
        var cut = context.Render<ChatSessionListView>();
        // The name may show only after asynchronous rendering, so this waits up to 10 seconds.
        cut.WaitForAssertion(() => Assert.Contains(name, cut.Markup), TimeSpan.FromSeconds(10));

        // Clicking makes this item the active one, which the last assertion reads.
        cut.FindAll("[role=treeitem] > div").Single(x => x.TextContent.Contains(name)).Click();
        cut.Find("button[title=Rename]").Click();
        cut.Find("input[type=text]").Change("Picnic");
        cut.Find("button[title=Cancel]").Click();

        Assert.DoesNotContain("Picnic", cut.Markup);
        Assert.Contains(name, cut.Find("[role=treeitem] > div.active").TextContent);
    }

    [Fact]
    public async Task Job03_ChatView_ANewChatStartedAfterAReset_StaysBusy_WhenTheResetOneEnds()
    {
        await using var context = await server.CreateClientContext();
        var personaId = (await context.Services.GetRequiredService<IRestApiClient>().GetPersonaList(default))[0].Id;
        var busy = new List<bool>();
        var cut = context.Render<ChatSessionView>(p => p
            .Add(x => x.Greeting, "Hello")
            .Add(x => x.IsBusyChanged, (IsBusyChangedEventArgs e) => busy.Add(e.IsBusy)));
        var view = cut.Instance;
        var network = new TaskCompletionSource();
        context.Services.GetRequiredService<Failures>().Hold = network.Task;

        // As ChatPage does when another chat is picked while a chat starts, and a new chat is then started.
        Task first = null!, second = null!;
        // Run on the renderer's dispatcher, as ChatPage's own handlers would be.
        await cut.InvokeAsync(async () =>
        {
            first = view.StartChatSession(personaId, "How should I plan a project?");
            await view.Reset();
            second = view.StartChatSession(personaId, "What belongs in the minutes of a meeting?");
        });
        // The first start ends before the held task is released, since the reset ends it.
        await first;

        // Start, reset, new start: true, false, true. The reset chat ending must add no false
        // while the new chat is still busy.
        Assert.Equal([true, false, true], busy);
        network.SetResult();
        await second;
        // The only further false comes once the second chat finishes.
        Assert.Equal([true, false, true, false], busy);
    }
}
