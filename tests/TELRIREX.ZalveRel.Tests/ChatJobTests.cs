using System.Net;
using CommunityToolkit.Mvvm.Messaging;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.Client.ViewModels.Actions;
using TELRIREX.ZalveRel.RestApi.Models;
using ChatSession = TELRIREX.ZalveRel.Client.ViewModels.ChatSession;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>The chat jobs of PLAN.md (2–8, 10–12) through 002's view models as Program.cs joins them.</summary>
[Collection(nameof(ServerFixture))]
public class ChatJobTests(ServerFixture server)
{
    /// <summary>
    /// Reads the server's copy of the selected chat's messages, so the tests check what was stored
    /// and not only what the view models show. It needs a selected chat; with none, SelectedItem!
    /// dereferences null and throws.
    /// </summary>
    static Task<List<ChatMessage>> StoredMessages(StartedApp client) =>
        client.App.GetRestApiClient().GetChatSessionMessageList(client.App.ChatSessionList.SelectedItem!.Id, default);

    [Fact]
    public async Task Job02_PersonaList_GreetsWithTheFirstPersona_ShowsTimeSaved_AndDetails()
    {
        await using var client = await StartedApp.Start(server);
        var personas = client.App.ChatSessionPersonaList;

        Assert.Equal("Chat", personas.Items[0].Name);
        Assert.True(personas.Items[0].IsSelected);
        Assert.Equal(ChatSessionMode.PersonaList, client.Chat.Mode);
        Assert.Contains("I am **Chat**", client.Chat.GreetingMessage!.Content);
        Assert.True(personas.IsUsageSummaryVisible);
        // The firm total is checked with >= and not equality: the tests of this collection share
        // one server, so replies sent in other tests may already have raised it.
        Assert.True(client.App.ClientContext!.UsageSummary.FirmTimeSaved >= TimeSpan.FromHours(1250));

        personas.Items.Single(x => x.Name == "HR Handbook").ShowDetailsCommand.Execute(null);
        var dialog = Assert.IsType<Dialog<ChatSessionPersonaListItemDetail>>(client.App.CurrentDialog);
        // No view is attached here, so the test runs the render hook itself before reading the
        // dialog's details.
        await ((IViewModel)dialog.Content).OnBeforeRenderAsync(true);
        Assert.Equal("HR Handbook", dialog.Content.Name);
        Assert.Contains(dialog.Content.EmbeddingCollections, x => x is { ParentName: "Employee Handbook", Name: "Leave Policy" });

        // The list reloads when personas change; a reload that fails says so.
        await dialog.AcceptCommand.ExecuteAsync(null);
        // The test client answers this path with 503, so the reload that PersonasChanged triggers
        // fails.
        client.Failures["/api/query/Persona/List"] = HttpStatusCode.ServiceUnavailable;
        WeakReferenceMessenger.Default.Send(new PersonasChanged());
        await StartedApp.Until(() => client.App.CurrentDialog is not null);
        Assert.Equal("An error occurred while loading the personas, please try again later.", Assert.IsType<MessageDialog>(client.App.CurrentDialog).Message);
    }

    [Fact]
    public async Task Job03_FirstMessage_StreamsTheReply_NamesTheChat_AndListsItUnderToday()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("HR Handbook");

        await client.Send("How many days of annual leave do I get?");

        Assert.Equal([ChatAuthorRole.User, ChatAuthorRole.Assistant], client.Chat.Messages.Select(x => x.AuthorRole));
        Assert.Contains("*annual*", client.LastMessage.Content);
        Assert.Null(client.Chat.ErrorMessage);
        var item = client.App.ChatSessionList.SelectedItem!;
        Assert.Equal("How many days of annual leave", item.Name);
        Assert.Contains(item, client.App.ChatSessionList.Groups.Single(x => x.Name == "Today").Items);
    }

    [Fact]
    public async Task Job04_FollowUp_AnswersInContext_AndStopEndsTheReplyEarly()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("Chat");
        await client.Send("How should I plan a project?");

        await client.Send("And how do I estimate the tasks?");
        // Two turns of a user message and a reply make four messages.
        Assert.Equal(4, client.Chat.Messages.Count());
        Assert.Contains("This is turn 2 of our conversation, following up on *plan*, *project*", client.LastMessage.Content);

        client.Chat.Input.Input = "What belongs in the minutes of a meeting?";
        // The send is started but not awaited, so Stop can be pressed while the reply streams.
        var sending = client.Chat.Input.SendCommand.ExecuteAsync(null);
        // Six messages means the third question and its reply are both present. Waiting for
        // content means Stop cuts a reply that has begun, unlike Job07.
        await StartedApp.Until(() => client.Chat.Messages.Count() == 6 && !client.LastMessage.IsEmpty);
        Assert.True(client.Chat.Input.CanStop);
        client.Chat.Input.SendCancelCommand.Execute(null);
        await sending;

        Assert.False(client.Chat.IsSending);
        Assert.False(client.LastMessage.IsEmpty);
        // The test treats "below._" as the end of a complete reply, so its absence shows the
        // stream was cut short.
        Assert.DoesNotContain("below._", client.LastMessage.Content);
        Assert.Null(client.Chat.ErrorMessage);
        Assert.False(client.Chat.Input.CanStop);
    }

    [Fact]
    public async Task Job05_Regenerate_AddsAVariant_AndSwitchingBackIsKept()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("HR Handbook");
        await client.Send("How do I claim expenses for travel?");
        var first = client.LastMessage;
        var firstContent = first.Content;

        await first.RegenerateCommand.ExecuteAsync(null);
        var second = client.LastMessage;
        // VariantActiveIndex is zero-based: the second of two variants has index 1.
        Assert.Equal((2, 1), (second.VariantCount, second.VariantActiveIndex));
        Assert.Contains("(variant 2)", second.Content);

        await second.ChangeVariantLeftCommand.ExecuteAsync(null);
        Assert.Equal((2, 0), (client.LastMessage.VariantCount, client.LastMessage.VariantActiveIndex));
        Assert.Equal(firstContent, client.LastMessage.Content);
        // The user message's SuccessorId on the server must name the first reply again, so
        // switching back was stored and not only shown.
        var stored = await StoredMessages(client);
        Assert.Equal(first.Id, stored.Single(x => x.AuthorRole == ChatAuthorRole.User).SuccessorId);
    }

    [Fact]
    public async Task Job06_EditAndResend_MakesTheEditedMessageAVariant_WithANewReply()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("HR Handbook");
        await client.Send("What is the leave policy?");
        var question = client.Chat.Messages.First();

        // Resend opens an edit action on the message; nothing is sent until ConfirmCommand.
        await question.ResendCommand.ExecuteAsync(null);
        var edit = Assert.IsType<ChatSessionMessageEditAction>(question.Action);
        edit.Content = "What is the remote work policy?";
        await edit.ConfirmCommand.ExecuteAsync(null);

        var messages = client.Chat.Messages.ToList();
        // The count stays at two: the edited question takes the original's place on the active
        // branch, and the original stays reachable as the other variant.
        Assert.Equal(2, messages.Count);
        Assert.Equal("What is the remote work policy?", messages[0].Content);
        Assert.Equal((2, 1), (messages[0].VariantCount, messages[0].VariantActiveIndex));
        Assert.Contains("*remote*", messages[1].Content);
    }

    [Fact]
    public async Task Job07_Retry_StreamsAReplyThatWasStoppedBeforeItsFirstWords()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("Chat");
        // Stops the send as soon as the reply message appears, before any words arrive, which
        // leaves that reply empty and retryable.
        client.Chat.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ChatSession.Messages) && client.Chat.Messages.LastOrDefault()?.AuthorRole == ChatAuthorRole.Assistant)
            {
                client.Chat.Input.SendCancelCommand.Execute(null);
            }
        };
        await client.Send("How long should meetings be?");
        var reply = client.LastMessage;
        Assert.True(reply.IsEmpty);
        Assert.True(reply.CanRetry);

        // Retry fills the same message view model, so `reply` is still the one checked afterwards.
        await reply.RetryCommand.ExecuteAsync(null);

        Assert.Contains("*meetings*", reply.Content);
        Assert.NotEmpty(reply.References);
        Assert.False(reply.CanRetry);
        Assert.True(reply.CanRegenerate);
    }

    [Fact]
    public async Task Job08_Feedback_IsSaved_Edited_AndDeletedAfterConfirmation()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("Chat");
        await client.Send("How do I write a clear summary?");
        var reply = client.LastMessage;
        async Task<UserFeedback?> Stored() => (await StoredMessages(client)).Single(x => x.Id == reply.Id).UserFeedback;

        await reply.ToggleUserFeedbackCommand.ExecuteAsync(null);
        var feedback = reply.UserFeedback!;
        Assert.True(reply.IsUserFeedbackVisible);
        var changed = new List<string?>();
        feedback.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
        feedback.Accuracy = true;
        // Setting a trait must notify a change to CanSave, so that a bound Save button updates.
        Assert.Contains(nameof(feedback.CanSave), changed);
        feedback.Comment = "Helpful";
        Assert.True(feedback.CanSave);
        await feedback.SaveCommand.ExecuteAsync(null);
        Assert.Equal(new UserFeedback(UserFeedbackTraits.Accuracy, "Helpful"), await Stored());
        // Saving ends editing; a further change needs EditCommand first.
        Assert.False(feedback.IsEditing);

        await feedback.EditCommand.ExecuteAsync(null);
        feedback.Clarity = true;
        await feedback.SaveCommand.ExecuteAsync(null);
        // Editing keeps the saved traits, so adding Clarity stores both flags.
        Assert.Equal(UserFeedbackTraits.Accuracy | UserFeedbackTraits.Clarity, (await Stored())!.Traits);

        await feedback.EditCommand.ExecuteAsync(null);
        await feedback.DeleteCommand.ExecuteAsync(null);
        // Delete asks first; the feedback stays stored until the dialog is accepted.
        var confirmation = Assert.IsType<MessageDialog>(client.App.CurrentDialog);
        Assert.Equal(("Confirm Deletion", "Yes", "No"), (confirmation.Title, confirmation.AcceptLabel, confirmation.RejectLabel));
        await confirmation.AcceptCommand.ExecuteAsync(null);
        Assert.Null(client.App.CurrentDialog);
        Assert.Null(await Stored());
        Assert.Null(feedback.CurrentUserFeedback);
    }

    [Fact]
    public async Task Job10_References_ListThePassagesTheReplyQuotes()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("HR Handbook");

        await client.Send("How many days of unused annual leave can be carried over?");

        var reference = client.LastMessage.References[0];
        // Titles number references from 1: References[0] is "Reference #1".
        Assert.Equal("Reference #1", reference.Title);
        Assert.Contains("carried over", reference.Content);
        Assert.Equal(["Employee Handbook", "Leave Policy"], reference.Breadcrumb);
        Assert.Equal("https://intranet.zalverel.example/handbook/leave", reference.Permalink);
    }

    [Fact]
    public async Task Job11_ChatList_OpensAnEarlierChat_ShowsPersonaNames_AndStartsANewChat()
    {
        Guid id;
        List<string> contents;
        // The first client is disposed before the second starts, so the second finds the chat only
        // through the server's list.
        await using (var earlier = await StartedApp.Start(server))
        {
            earlier.SelectPersona("HR Handbook");
            await earlier.Send("Can I work remotely from another country?");
            id = earlier.App.ChatSessionList.SelectedItem!.Id;
            contents = earlier.Chat.Messages.Select(x => x.Content).ToList();
        }
        await using var client = await StartedApp.Start(server);
        var list = client.App.ChatSessionList;
        var item = list.Groups.SelectMany(x => x.Items).Single(x => x.Id == id);

        list.ShowPersonaNames = true;
        Assert.True(item.ShowPersonaName);
        Assert.Equal("HR Handbook", item.PersonaName);

        // Selecting an item loads the chat asynchronously, so the test waits for the load to end
        // and both messages to arrive.
        item.IsSelected = true;
        await StartedApp.Until(() => !client.Chat.IsLoading && client.Chat.Messages.Count() == 2);
        Assert.Equal(ChatSessionMode.ChatSession, client.Chat.Mode);
        Assert.Equal(contents, client.Chat.Messages.Select(x => x.Content));
        Assert.NotEmpty(client.LastMessage.References);

        await list.NewChatSessionCommand.ExecuteAsync(null);
        Assert.Equal(ChatSessionMode.PersonaList, client.Chat.Mode);
        Assert.Empty(client.Chat.Messages);
        Assert.False(item.IsSelected);

        // From My Personas with no chat selected, as from a chat: back to the persona list.
        await client.App.Navigate(new PersonaBuilderList(client.App));
        await list.NewChatSessionCommand.ExecuteAsync(null);
        await StartedApp.Until(() => client.App.CurrentNavigableViewModel == client.Chat);
        Assert.Equal(ChatSessionMode.PersonaList, client.Chat.Mode);
    }

    [Fact]
    public async Task OpeningAChatThatIsGone_ShowsAnErrorDialog()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("Chat");
        await client.Send("Remind me to write the minutes");
        var item = client.App.ChatSessionList.SelectedItem!;
        // The chat is left before it is deleted, so selecting it again starts a fresh load, which
        // then finds it gone.
        await client.App.ChatSessionList.NewChatSessionCommand.ExecuteAsync(null);
        await client.App.GetRestApiClient().DeleteChatSession(item.Id, default);

        item.IsSelected = true;

        await StartedApp.Until(() => client.App.CurrentDialog is not null);
        var error = Assert.IsType<MessageDialog>(client.App.CurrentDialog);
        Assert.Equal(("Error", "There was an error loading this chat session, please try again later."), (error.Title, error.Message));
        Assert.False(client.Chat.IsLoading);
        Assert.Empty(client.Chat.Messages);
    }

    [Fact]
    public async Task Job12_RenameAChat_TheNameStaysWhileChatting_AndDeleteAfterConfirmation()
    {
        await using var client = await StartedApp.Start(server);
        var list = client.App.ChatSessionList;
        client.SelectPersona("Chat");
        await client.Send("Tips for meeting minutes");
        var item = list.SelectedItem!;

        await item.RenameCommand.ExecuteAsync(null);
        var rename = Assert.IsType<RenameAction>(item.Action);
        rename.Name = "Minutes";
        await rename.ConfirmCommand.ExecuteAsync(null);
        // Only a chat's first message names it; a later send must keep the name given by the
        // rename.
        await client.Send("And who receives them?");
        Assert.Equal("Minutes", item.Name);
        Assert.Equal("Minutes", (await client.App.GetRestApiClient().GetChatSessionList(default)).Single(x => x.Id == item.Id).Name);

        await item.DeleteCommand.ExecuteAsync(null);
        await Assert.IsType<ConfirmableAction>(item.Action).ConfirmCommand.ExecuteAsync(null);
        Assert.DoesNotContain(item, list.Groups.SelectMany(x => x.Items));
        // Deleting the selected chat leaves nothing selected.
        Assert.Null(list.SelectedItem);
        Assert.DoesNotContain(await client.App.GetRestApiClient().GetChatSessionList(default), x => x.Id == item.Id);
    }
}
