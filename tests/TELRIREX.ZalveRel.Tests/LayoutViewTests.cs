using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TELRIREX.ZalveRel.Client.Blazor.Layouts;
using TELRIREX.ZalveRel.Client.Blazor.Pages;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>003's MainLayout around NavigableViewPage, as the /chat route shows them.</summary>
[Collection(nameof(ServerFixture))]
public class LayoutViewTests(ServerFixture server) : ViewTests(server)
{
    /// <summary>
    /// MainLayout asks about the browser sign-in, so the layout needs it.
    /// </summary>
    protected override bool WithBrowserSignIn => true;

    /// <summary>
    /// Passes NavigableViewPage as the layout's Body, the way the /chat route composes them.
    /// </summary>
    private IRenderedComponent<MainLayout> RenderChatRoute() =>
        Context.Render<MainLayout>(p => p.Add<NavigableViewPage>(x => x.Body));

    [Fact]
    public async Task FeedbackFlyout_SavesTraitsAndComment_AndDeletesThroughTheConfirmationDialog()
    {
        var cut = RenderChatRoute();
        await Send(cut, "How do I write a clear summary?");
        var replyId = App.ChatSession.Messages.Last().Id;
        // Reads the reply's feedback from the server on each call, so the checks below see stored
        // state, not view state.
        async Task<UserFeedback?> Stored() => (await Server.GetChatSessionMessageList(ChatId)).Single(m => m.Id == replyId).UserFeedback;

        await cut.Find("button[title='Bad response']").ClickAsync(new());
        await Button(cut, "Inaccurate").ClickAsync(new());
        await cut.Find("[role=dialog] textarea").InputAsync(new() { Value = "Misses the deadline" });
        await Button(cut, "Save").ClickAsync(new());

        // "Inaccurate" maps to UserFeedbackTraits.Accuracy.
        Assert.Equal(new UserFeedback(UserFeedbackTraits.Accuracy, "Misses the deadline"), await Stored());
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("[role=dialog]")));
        // The filled thumb icon marks a reply that has saved feedback.
        Assert.Single(cut.FindAll("button[title='Bad response'] .bi-hand-thumbs-down-fill"));

        await cut.Find("button[title='Bad response']").ClickAsync(new());
        await Button(cut, "Edit").ClickAsync(new());
        await Button(cut, "Delete").ClickAsync(new());

        Assert.IsType<MessageDialog>(App.CurrentDialog);
        cut.WaitForAssertion(() => Assert.Equal("Confirm Deletion", cut.Find(".modal .modal-title").TextContent));
        // Deletion happens only after "Yes" in the confirmation modal's footer.
        await cut.FindAll(".modal-footer button").Single(b => b.TextContent.Trim() == "Yes").ClickAsync(new());

        Assert.Null(await Stored());
        Assert.Null(App.CurrentDialog);
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".modal")));
    }

    [Fact]
    public async Task PersonaDetails_OpensADialogWithTheContentsView_WhichOkCloses()
    {
        var cut = RenderChatRoute();
        var persona = App.ChatSessionPersonaList.Items[0];

        // The first card's button opens the details of Items[0], which the assertions below rely
        // on.
        await cut.FindAll(".persona-card")[0].QuerySelector("button")!.ClickAsync(new());

        Assert.IsType<Dialog<ChatSessionPersonaListItemDetail>>(App.CurrentDialog);
        cut.WaitForAssertion(() => Assert.Contains(persona.Name, cut.Find(".modal .modal-body").TextContent), Timeout);
        Assert.Equal("Persona Detail", cut.Find(".modal .modal-title").TextContent);

        await cut.FindAll(".modal-footer button").Single(b => b.TextContent.Trim() == "OK").ClickAsync(new());

        Assert.Null(App.CurrentDialog);
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".modal")));
    }

    [Fact]
    public async Task PersonaBuilderEdit_LeftUntouched_CreatesNothing()
    {
        var cut = RenderChatRoute();
        // "My Personas" is reached through the "Test User" menu.
        await Button(cut, "Test User").ClickAsync(new());
        await Button(cut, "My Personas").ClickAsync(new());
        var list = Assert.IsType<PersonaBuilderList>(App.CurrentNavigableViewModel);
        cut.WaitForAssertion(() => Assert.Contains("Persona Dashboard", cut.Markup), Timeout);

        await Button(cut, "Create New Persona").ClickAsync(new());
        var edit = Assert.IsType<PersonaBuilderEdit>(App.CurrentNavigableViewModel);
        cut.WaitForAssertion(() => Assert.Equal("New Persona", cut.Find("#persona-builder-edit h3").TextContent), Timeout);
        // Back, and the editor's navigation guard that the layout's /chat then fires: neither saves.
        await cut.Find("#persona-builder-edit .card-header button").ClickAsync(new());
        // If the guard started a save, wait for it to end before checking that nothing was
        // created.
        await StartedApp.Until(() => !edit.SaveCommand.IsRunning);

        Assert.Same(list, App.CurrentNavigableViewModel);
        await list.LoadItemsCommand.ExecuteAsync(null);
        // An untouched new persona would have an empty name, so none may appear in the list.
        Assert.DoesNotContain(list.Items, x => string.IsNullOrEmpty(x.Name));
    }

    [Fact]
    public async Task Page_ShowsTheViewOfTheCurrentNavigableViewModel()
    {
        var cut = RenderChatRoute();
        Assert.Single(cut.FindAll("textarea[placeholder='Type your message']"));

        await Button(cut, "Test User").ClickAsync(new());
        await Button(cut, "My Personas").ClickAsync(new());

        Assert.IsType<PersonaBuilderList>(App.CurrentNavigableViewModel);
        cut.WaitForAssertion(() => Assert.Contains("Persona Dashboard", cut.Markup), Timeout);
        Assert.Empty(cut.FindAll("textarea[placeholder='Type your message']"));

        // Navigation runs on the renderer's dispatcher. Navigate returns a ValueTask, which
        // InvokeAsync needs as a Task.
        await cut.InvokeAsync(() => App.Navigate(App.ChatSession).AsTask());

        cut.WaitForAssertion(() => Assert.Single(cut.FindAll("textarea[placeholder='Type your message']")));
        Assert.DoesNotContain("Persona Dashboard", cut.Markup);
    }
}
