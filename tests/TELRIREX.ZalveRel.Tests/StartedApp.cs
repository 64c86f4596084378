using Bunit;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using TELRIREX.ZalveRel.Client.ViewModels;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>
/// 002's App, resolved from the services Program.cs registers and started (client context, chats, personas).
/// 002's view models talk through one process-wide messenger, and an App whose services are gone fails on a later
/// test's messages (a new chat, a loaded client context). So disposing it takes its view models off the messenger,
/// and starting one first clears what Apps started otherwise left there (tests with an App run one at a time).
/// </summary>
sealed class StartedApp(BunitContext context, App app) : IAsyncDisposable
{
    public BunitContext Context { get; } = context;
    public App App { get; } = app;
    public ChatSession Chat => App.ChatSession;
    public Failures Failures => Context.Services.GetRequiredService<Failures>();

    public static async Task<StartedApp> Start(ServerFixture server, Action<BunitContext>? setUp = null, bool withBrowserSignIn = false)
    {
        // The reset comes before the context and App exist, so it only clears registrations left
        // by earlier Apps, never this App's own.
        WeakReferenceMessenger.Default.Reset();
        var context = withBrowserSignIn ? await server.CreateAppContext() : await server.CreateClientContext();
        // setUp runs before App is resolved, so whatever it changes on the context is in place
        // when App and its view models are built.
        setUp?.Invoke(context);
        var app = context.Services.GetRequiredService<App>();
        await app.OnStartup();
        return new StartedApp(context, app);
    }

    public async ValueTask DisposeAsync()
    {
        // These leave the messenger before the context disposes its services, so no message
        // reaches them once their services are gone.
        foreach (object recipient in new object[] { App, App.ChatSession, App.ChatSessionList, App.ChatSessionPersonaList, App.Disclaimer })
        {
            WeakReferenceMessenger.Default.UnregisterAll(recipient);
        }
        await Context.DisposeAsync();
    }

    /// <summary>Selects a persona of the persona list (a new chat with it).</summary>
    public void SelectPersona(string name) =>
        App.ChatSessionPersonaList.Items.Single(x => x.Name == name).SelectCommand.Execute(null);

    /// <summary>Types a message and sends it; returns once the reply has streamed in.</summary>
    public async Task Send(string text)
    {
        Chat.Input.Input = text;
        await Chat.Input.SendCommand.ExecuteAsync(null);
    }

    public ChatSessionMessage LastMessage => Chat.Messages.Last();

    /// <summary>Waits for what a message handler (async void in 002) does after the call that sent the message.</summary>
    public static async Task Until(Func<bool> condition)
    {
        // At most 1000 waits of 10 ms, about 10 seconds; the condition is checked once more after
        // the last wait.
        for (var i = 0; i < 1000 && !condition(); i++)
        {
            await Task.Delay(10);
        }
        Assert.True(condition(), "The condition was not met in time.");
    }
}
