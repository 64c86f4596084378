using System.Text;
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>Job 13 (files of a new chat) and the checks a picked file goes through.</summary>
[Collection(nameof(ServerFixture))]
public class FileTests(ServerFixture server)
{
    /// <summary>
    /// The reported size is the UTF-8 byte length, so size limits apply to bytes.
    /// </summary>
    static FileUploadCandidate Candidate(string name, string text)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        // As a browser file: reading more than the allowed size throws.
        return new FileUploadCandidate(name, bytes.Length, (maxAllowedSize, _) => bytes.Length <= maxAllowedSize ? new MemoryStream(bytes) : throw new IOException("The file is larger than allowed."));
    }

    [Fact]
    public async Task Job13_Files_CheckedUploadedCanceledRemoved_AndTheChatShowsThem()
    {
        await using var client = await StartedApp.Start(server);
        client.SelectPersona("Chat");
        var files = client.Chat.Input.Files;
        Assert.True(client.Chat.Input.CanAddFiles);

        // Only setup.exe fails the extension check. The warning lists that one file, and
        // budget.txt is still added.
        await files.AddFiles([Candidate("budget.txt", "The quarterly budget review is on Friday in room 4."), Candidate("setup.exe", "MZ")], default);
        var warning = Assert.IsType<Dialog<FileUploadAddFilesResult>>(client.App.CurrentDialog);
        Assert.Equal("Warning", warning.Title);
        Assert.Equal(["File type not allowed"], Assert.Single(warning.Content.NonSuccesses).GetNonSuccessDescriptions());
        await warning.AcceptCommand.ExecuteAsync(null);
        var budget = Assert.Single(files.Items);
        Assert.Equal("budget.txt", Assert.IsType<FileUploadStatus.Completed>(budget.Status).File.Name);
        Assert.Equal(100, budget.PercentComplete);

        var adding = files.AddFiles([Candidate("draft.md", "A draft that is not needed after all.")], default);
        var draft = files.Items.Single(x => x.Name == "draft.md");
        // Waits until the upload is halfway done and still cancelable, so Cancel hits an upload
        // that is running.
        await StartedApp.Until(() => draft.PercentComplete >= 50 && draft.IsCancelable);
        Assert.True(files.IsBusy);
        // While any upload runs, the message cannot be sent.
        Assert.False(client.Chat.Input.CanSend);
        await draft.CancelCommand.ExecuteAsync(null);
        await adding;
        Assert.IsType<FileUploadStatus.Canceled>(draft.Status);
        await draft.DeleteCommand.ExecuteAsync(null);
        Assert.Equal([budget], files.Items);

        await client.Send("When is the budget review?");
        Assert.Equal(["budget.txt"], client.Chat.Files.Select(x => x.Name));
        Assert.True(client.App.ChatSessionList.SelectedItem!.HasFiles);
        Assert.Contains(client.LastMessage.References, x => x.Breadcrumb.SequenceEqual(["budget.txt"]));
        // Sending moves the files to the chat and empties the input's list. This chat then takes
        // no more files.
        Assert.Equal(0, files.Count);
        Assert.False(client.Chat.Input.CanAddFiles);
    }

    [Fact]
    public async Task AnUploadTheServerRefuses_EndsInItsError_AndCanBeRemoved()
    {
        await using var client = await StartedApp.Start(server);
        // Arguments are the extension map (null means no limit of its own), max file count 1 and
        // max size 1000. ".exe" is allowed here, so the refusal comes from the server.
        var files = new FileUploadList(client.App, new Dictionary<string, long?> { [".exe"] = null }, 1, 1000);

        await files.AddFiles([Candidate("tool.exe", $"MZ {Guid.NewGuid()}")], default);

        var item = Assert.Single(files.Items);
        Assert.Equal("Files of type '.exe' are not allowed.", Assert.IsType<FileUploadStatus.Error>(item.Status).Message);
        Assert.False(files.IsBusy);
        await item.DeleteCommand.ExecuteAsync(null);
        Assert.Equal(0, files.Count);
    }

    /// <summary>
    /// Limits are .txt 100, .md none (the general 1000 applies) and .csv 2000. table.csv at 1500
    /// passes although it is over 1000, because the extension's own limit replaces the general one.
    /// The last case shows that every failed check sets its flag.
    /// </summary>
    [Theory]
    [InlineData("notes.txt", 100, 1, 1, FileUploadCandidateResult.Success)]
    [InlineData("notes.md", 1000, 1, 1, FileUploadCandidateResult.Success)]
    [InlineData("table.csv", 1500, 1, 1, FileUploadCandidateResult.Success)]
    [InlineData("setup.exe", 10, 1, 1, FileUploadCandidateResult.FileExtensionNotAllowed)]
    [InlineData("notes.txt", 101, 1, 1, FileUploadCandidateResult.OverMaxSize)]
    [InlineData("notes.md", 1001, 1, 1, FileUploadCandidateResult.OverMaxSize)]
    [InlineData("notes.txt", 10, 2, 1, FileUploadCandidateResult.OverMaxCount)]
    [InlineData("setup.exe", 1001, 1, 0, FileUploadCandidateResult.FileExtensionNotAllowed | FileUploadCandidateResult.OverMaxCount | FileUploadCandidateResult.OverMaxSize)]
    public async Task ACandidate_IsCheckedForExtension_Count_AndSize_TheExtensionsOwnLimitFirst(string name, int size, int copies, int maxFileCount, FileUploadCandidateResult expected)
    {
        await using var client = await StartedApp.Start(server);
        var files = new FileUploadList(client.App, new Dictionary<string, long?> { [".txt"] = 100, [".md"] = null, [".csv"] = 2000 }, maxFileCount, 1000);

        await files.AddFiles(Enumerable.Repeat(Candidate(name, new string('a', size)), copies), default);

        // No dialog means every candidate passed. Otherwise exactly one is expected to fail.
        var result = (client.App.CurrentDialog as Dialog<FileUploadAddFilesResult>)?.Content.NonSuccesses.Single().Result;
        Assert.Equal(expected, result ?? FileUploadCandidateResult.Success);
        // A rejected candidate is not added. With 2 copies and a max of 1, one is kept.
        Assert.Equal(copies - (result is null ? 0 : 1), files.Count);
    }
}
