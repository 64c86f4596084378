using AngleSharp.Dom;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using TELRIREX.ZalveRel.Client.Blazor.Components;
using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>
/// A started App (StartedApp) with bUnit answering the JsUtils.js module, imported from the path 003 serves it at;
/// the chat input's textarea value (read through JsUtils) is what was typed.
/// </summary>
public abstract class ViewTests(ServerFixture server) : IAsyncLifetime
{
    protected static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);

    private StartedApp _client = null!;
    /// <summary>
    /// Answers JsUtils "getElementProperty" calls for "value". Send sets its result, so the text
    /// the component reads back is the text just typed.
    /// </summary>
    private JSRuntimeInvocationHandler<string> _textareaValue = null!;

    protected BunitContext Context => _client.Context;
    protected App App => _client.App;
    protected BunitJSModuleInterop JsUtils { get; private set; } = null!;

    public async Task InitializeAsync() => _client = await StartedApp.Start(server, context =>
    {
        // The ts query string varies, so only the path prefix is matched. The import must have
        // exactly one string argument.
        JsUtils = context.JSInterop.SetupModule(i => i.Identifier == "import" && i.Arguments is [string url]
            && url.StartsWith("/_content/TELRIREX.ZalveRel.Client.Blazor.Shared/scripts/JsUtils.js?ts="));
        // Only reads of the "value" property get this handler. Other getElementProperty calls are
        // not matched by it.
        _textareaValue = JsUtils.Setup<string>("getElementProperty", i => i.Arguments[1] is "value");
    }, WithBrowserSignIn);

    public async Task DisposeAsync() => await _client.DisposeAsync();

    /// <summary>With the sign-in Program.Main adds (what the layout asks about), not only the services it registers.</summary>
    protected virtual bool WithBrowserSignIn => false;

    protected IRestApiClient Server => App.GetRestApiClient();

    protected Guid ChatId => App.ChatSessionList.SelectedItem!.Id;

    /// <summary>Types into the chat input and clicks Send; the task ends when the reply has streamed in.</summary>
    protected Task Send<T>(IRenderedComponent<T> cut, string text) where T : IComponent
    {
        cut.Find("textarea").Input(text);
        // Input only changes the bound DOM value. The chat input reads its text through JsUtils,
        // so the handler must return the same string before Send is clicked.
        _textareaValue.SetResult(text);
        return cut.Find("button[title=Send]").ClickAsync(new());
    }

    /// <summary>
    /// Single throws when no button, or more than one, has this trimmed text.
    /// </summary>
    protected static IElement Button<T>(IRenderedComponent<T> cut, string text) where T : IComponent =>
        cut.FindAll("button").Single(b => b.TextContent.Trim() == text);
}

[Collection(nameof(ServerFixture))]
public class ChatViewTests(ServerFixture server) : ViewTests(server)
{
    private async Task<IRenderedComponent<ChatSessionView>> Open()
    {
        await App.ChatSession.SetModeChatSessionStart(App.ChatSessionPersonaList.Items[0].Id);
        return Context.Render<ChatSessionView>(p => p.Add(x => x.ViewModel, App.ChatSession));
    }

    private static string ShownReply(IRenderedComponent<ChatSessionView> cut) =>
        cut.FindAll(".chat-msg-content-text").Last().TextContent;

    [Fact]
    public async Task SendButton_SendsTheTypedMessage_AndWhileAReplyStreams_StopsIt()
    {
        var cut = await Open();

        await Send(cut, "How should I plan a meeting?");

        var messages = await Server.GetChatSessionMessageList(ChatId);
        // System messages are stored but not shown. Without them, the server holds the question
        // and then the reply that the client shows last.
        Assert.Equal(["How should I plan a meeting?", App.ChatSession.Messages.Last().Content],
            messages.Where(m => m.AuthorRole != ChatAuthorRole.System).Select(m => m.Content));
        Assert.NotEmpty(App.ChatSession.Messages.Last().References);
        cut.WaitForAssertion(() => Assert.Contains("How should I plan a meeting?", cut.Markup));

        var sending = Send(cut, "Give me a python example about meetings and writing");
        // Index 3 is the second reply (question, reply, question, reply). Waiting until it has
        // content means Stop is clicked while the reply streams, not before any text arrives.
        cut.WaitForState(() => App.ChatSession.Messages.ElementAtOrDefault(3) is { IsEmpty: false }, Timeout);
        // While a reply streams, the Send button shows the stop icon.
        await cut.Find("button[title=Send]:has(.bi-sign-stop)").ClickAsync(new());
        await sending;

        var stored = (await Server.GetChatSessionMessageList(ChatId)).Where(m => m.AuthorRole != ChatAuthorRole.System).ToList();
        var shown = App.ChatSession.Messages.Last();
        // A stopped reply is still stored, so there are 2 questions and 2 replies: 4 messages.
        Assert.Equal(4, stored.Count);
        Assert.Equal(stored.Select(m => m.Id), App.ChatSession.Messages.Select(m => m.Id));
        Assert.False(shown.IsEmpty);
        // The stored reply may hold more text than was shown when Stop took effect, but it begins
        // with the shown text.
        Assert.StartsWith(shown.Content, stored[3].Content);
        // The stopped reply is stored without embedding references.
        Assert.Null(stored[3].EmbeddingContentRefs);
        Assert.False(App.ChatSession.IsSending);
        cut.WaitForAssertion(() => cut.Find("button[title=Send]:has(.bi-send)"));
    }

    [Fact]
    public async Task RegenerateButton_AddsAVariant_AndTheArrowsSwitchTheShownReply()
    {
        var cut = await Open();
        await Send(cut, "What makes writing clear?");
        var first = ShownReply(cut);
        var question = (await Server.GetChatSessionMessageList(ChatId)).Single(m => m.AuthorRole == ChatAuthorRole.User);

        await cut.Find("button[title=Regenerate]").ClickAsync(new());

        // Every variant of a reply has the question as its predecessor. After one regeneration
        // there are two.
        var variants = (await Server.GetChatSessionMessageList(ChatId)).Where(m => m.PredecessorId == question.Id).ToList();
        Assert.Equal(2, variants.Count);
        cut.WaitForAssertion(() => Assert.Equal("2/2", cut.Find(".chat-msg-ctrls .px-1").TextContent));
        var second = ShownReply(cut);
        Assert.NotEqual(first, second);

        await cut.Find("button:has(.bi-chevron-left)").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Equal(first, ShownReply(cut)));
        Assert.Equal("1/2", cut.Find(".chat-msg-ctrls .px-1").TextContent);
        // The question's SuccessorId follows the shown variant, so switching with the arrows is
        // saved on the server.
        Assert.Equal(variants[0].Id, (await Server.GetChatSessionMessageList(ChatId)).Single(m => m.Id == question.Id).SuccessorId);

        await cut.Find("button:has(.bi-chevron-right)").ClickAsync(new());
        cut.WaitForAssertion(() => Assert.Equal(second, ShownReply(cut)));
        Assert.Equal(variants[1].Id, (await Server.GetChatSessionMessageList(ChatId)).Single(m => m.Id == question.Id).SuccessorId);
    }

    [Fact]
    public async Task CopyButtons_PassTheReplysTextAndHtml_AndACodeBlocksText_ToTheClipboardExport()
    {
        var cut = await Open();
        // Set up before the reply renders. Every getInnerHtml call returns this HTML, so the
        // copied text/html part comes from the rendered markup, not from Content.
        JsUtils.Setup<string>("getInnerHtml", _ => true).SetResult("<p>as shown</p>");
        await Send(cut, "Show me a python example for planning");
        var reply = App.ChatSession.Messages.Last();

        await cut.WaitForElement(".chat-msg-ctrls button[title=Copy]").ClickAsync(new());

        var copied = JsUtils.VerifyInvoke("clipboardCopyTypeContentPairs");
        Assert.Equal([new JsClipboardItem("text/plain", reply.Content), new JsClipboardItem("text/html", "<p>as shown</p>")], copied.Arguments);

        await cut.Find(".chat-msg-content-text button[title=Copy]").ClickAsync(new());

        // This is the text between the first "```python\n" fence and the next "```", trimmed. For
        // example, "a```python\nx = 1\n```" gives "x = 1".
        var code = reply.Content.Split("```python\n")[1].Split("```")[0].Trim();
        // The first call was the whole-reply copy; index 1 is the code block's copy.
        var copiedBlock = JsUtils.VerifyInvoke("clipboardCopyTypeContentPairs", calledTimes: 2)[1];
        Assert.Equal(new JsClipboardItem("text/plain", code), copiedBlock.Arguments[0]);
    }
}
