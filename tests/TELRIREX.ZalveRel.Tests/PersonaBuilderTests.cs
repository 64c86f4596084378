using System.Net;
using System.Text;
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.ODataApi;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>
/// Jobs 14 and 15 (my personas): the persona builder's OData requests through 005's container, made as
/// PersonaBuilderList and PersonaBuilderEdit make them, against the server's OData endpoint.
/// </summary>
[Collection(nameof(ServerFixture))]
public class PersonaBuilderTests(ServerFixture server)
{
    static async Task<(StartedApp, PersonaBuilderList)> OpenMyPersonas(ServerFixture server)
    {
        var client = await StartedApp.Start(server);
        var list = new PersonaBuilderList(client.App);
        await client.App.Navigate(list);
        return (client, list);
    }

    /// <summary>
    /// The command opens a new editor. Its fields are set here but not saved.
    /// </summary>
    static async Task<PersonaBuilderEdit> Create(StartedApp client, PersonaBuilderList list, string name)
    {
        await list.CreateItemCommand.ExecuteAsync(null);
        var edit = Assert.IsType<PersonaBuilderEdit>(client.App.CurrentNavigableViewModel);
        (edit.Name, edit.Description, edit.SystemPrompt) = (name, $"{name} knows the travel rules.", "You answer travel questions.");
        return edit;
    }

    [Fact]
    public async Task Job14_MyPersonas_ListsTheLatestFirst_CreatesOne_AndDeletesOnlyAfterConfirmation()
    {
        var (client, list) = await OpenMyPersonas(server);
        await using var _ = client;
        // Names are unique per run because the server fixture is shared by the collection.
        var first = $"Desk {Guid.NewGuid():N}";
        var second = $"Desk {Guid.NewGuid():N}";

        // Going back from a changed editor stores the persona, with no explicit save; the Draft
        // status below shows this.
        await (await Create(client, list, first)).GoBackCommand.ExecuteAsync(null);
        await (await Create(client, list, second)).GoBackCommand.ExecuteAsync(null);

        Assert.Same(list, client.App.CurrentNavigableViewModel);
        var names = list.Items.Select(x => x.Name).ToList();
        // second must sit in [0, index of first - 1], that is, before first: the latest is listed
        // first.
        Assert.InRange(names.IndexOf(second), 0, names.IndexOf(first) - 1);
        var item = list.Items.Single(x => x.Name == second);
        // A persona that was never published is a Draft with no PersonaId.
        Assert.Equal((PersonaBuilderStatus.Draft, $"{second} knows the travel rules.", null), (item.Status, item.Description, item.PersonaId));

        await item.DeleteCommand.ExecuteAsync(null);
        // Rejecting the confirmation keeps the item.
        await Assert.IsType<MessageDialog>(client.App.CurrentDialog).RejectCommand.ExecuteAsync(null);
        Assert.Contains(item, list.Items);
        await item.DeleteCommand.ExecuteAsync(null);
        var confirmation = Assert.IsType<MessageDialog>(client.App.CurrentDialog);
        Assert.Equal($"Are you sure you want to delete \"{second}\"? This action cannot be undone.", confirmation.Message);
        await confirmation.AcceptCommand.ExecuteAsync(null);

        // The item leaves the list at once. The reload confirms the server deleted it too.
        Assert.DoesNotContain(item, list.Items);
        await list.LoadItemsCommand.ExecuteAsync(null);
        Assert.DoesNotContain(list.Items, x => x.Name == second);
        Assert.Contains(list.Items, x => x.Name == first);
    }

    [Fact]
    public async Task Job15_EditMyPersona_SaveWithAFile_Publish_ChangeAndGoBack_ThenDelete()
    {
        var (client, list) = await OpenMyPersonas(server);
        await using var _ = client;
        var name = $"Travel {Guid.NewGuid():N}";
        var personas = client.App.ChatSessionPersonaList;

        // Create with a file: the new Id comes back and the file is linked.
        var edit = await Create(client, list, name);
        // A new editor has no Id yet, so there is nothing to delete.
        Assert.False(edit.CanDelete);
        var bytes = Encoding.UTF8.GetBytes("Trains are booked two weeks ahead through the travel desk.");
        // This reader ignores the size limit it is given.
        await edit.Files.AddFiles([new FileUploadCandidate("rules.txt", bytes.Length, (_, _) => new MemoryStream(bytes))], default);
        Assert.True(edit.CanSave);
        await edit.SaveCommand.ExecuteAsync(null);
        Assert.Null(client.App.CurrentDialog);
        Assert.NotEqual(Guid.Empty, edit.Id);
        // After a save: nothing left to save, and it can be deleted and published.
        Assert.Equal((false, true, true), (edit.CanSave, edit.CanDelete, edit.CanPublish));

        // Publish: back to the list, and the persona list shows the new persona.
        await edit.PublishCommand.ExecuteAsync(null);
        Assert.Same(list, client.App.CurrentNavigableViewModel);
        // The persona list updates after Publish returns, so wait for it.
        await StartedApp.Until(() => personas.Items.Any(x => x.Name == name));
        var item = list.Items.Single(x => x.Id == edit.Id);
        // Right after publishing, the builder shows Private and is linked to a persona.
        Assert.Equal(PersonaBuilderStatus.Private, item.Status);
        Assert.NotNull(item.PersonaId);

        // Open it again (with its files and its persona's): nothing to save or publish; change it and go back.
        await item.EditCommand.ExecuteAsync(null);
        var reopened = Assert.IsType<PersonaBuilderEdit>(client.App.CurrentNavigableViewModel);
        Assert.Equal((name, "You answer travel questions."), (reopened.Name, reopened.SystemPrompt));
        Assert.Equal(["rules.txt"], reopened.Files.Items.Select(x => x.Name));
        // Reopened without changes, it has nothing to save or publish.
        Assert.Equal((false, false), (reopened.CanSave, reopened.CanPublish));
        reopened.Description = "Knows the travel and expense rules.";
        await reopened.Files.Items.Single().DeleteCommand.ExecuteAsync(null);
        // Going back stores the new description and the removed file without publishing. The list
        // then shows Published.
        await reopened.GoBackCommand.ExecuteAsync(null);

        item = list.Items.Single(x => x.Id == edit.Id);
        Assert.Equal((PersonaBuilderStatus.Published, "Knows the travel and expense rules."), (item.Status, item.Description));
        await item.EditCommand.ExecuteAsync(null);
        var changed = Assert.IsType<PersonaBuilderEdit>(client.App.CurrentNavigableViewModel);
        Assert.Empty(changed.Files.Items);
        // Changes made since publishing make it publishable again.
        Assert.True(changed.CanPublish);

        // Delete from the editor: it and its persona are gone.
        await changed.DeleteCommand.ExecuteAsync(null);
        var confirmation = Assert.IsType<MessageDialog>(client.App.CurrentDialog);
        // Because a persona was published from it, the confirmation warns that the persona goes
        // too.
        Assert.Contains("This will also delete the published Persona.", confirmation.Message);
        await confirmation.AcceptCommand.ExecuteAsync(null);
        Assert.Same(list, client.App.CurrentNavigableViewModel);
        Assert.DoesNotContain(list.Items, x => x.Id == edit.Id);
        await StartedApp.Until(() => personas.Items.All(x => x.Name != name));
    }

    [Fact]
    public async Task Job15_ASaveOfANewPersonaThatFailed_SavedAgain_CreatesItOnce()
    {
        var (client, list) = await OpenMyPersonas(server);
        await using var _ = client;
        var name = $"Retry {Guid.NewGuid():N}";
        var edit = await Create(client, list, name);

        // Requests to this path answer 503 until the map is cleared.
        client.Failures["/api/odata/PersonaBuilder"] = HttpStatusCode.ServiceUnavailable;
        await edit.SaveCommand.ExecuteAsync(null);
        var error = Assert.IsType<MessageDialog>(client.App.CurrentDialog);
        Assert.Equal("An error occured while saving, please try again later.", error.Message);
        await error.AcceptCommand.ExecuteAsync(null);
        client.Failures.Clear();
        // The second save of the same new persona must not create a second one. Single checks that
        // only one exists.
        await edit.SaveCommand.ExecuteAsync(null);
        await edit.GoBackCommand.ExecuteAsync(null);

        Assert.Single(list.Items, x => x.Name == name);
    }
}
