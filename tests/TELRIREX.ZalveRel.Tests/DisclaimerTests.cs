using System.Text.Json;
using Bunit;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>Job 17: the disclaimer, its acknowledgement kept in the browser's localStorage (003's store over JS interop), and its expiry.</summary>
[Collection(nameof(ServerFixture))]
public class DisclaimerTests(ServerFixture server)
{
    [Fact]
    public async Task Job17_Disclaimer_IsShownUntilAcknowledged_AndALaterVisitRemembersTheAcknowledgement()
    {
        string stored;
        await using (var first = await StartedApp.Start(server))
        {
            var disclaimer = first.App.Disclaimer;
            Assert.True(disclaimer.IsVisible);
            Assert.False(disclaimer.IsAcknowledged);
            Assert.StartsWith("Replies are written by an AI persona", disclaimer.Text);

            await disclaimer.AcknowledgeCommand.ExecuteAsync(null);
            // The acknowledgement is written under the key "Acknowledgment".
            var setItem = first.Context.JSInterop.VerifyInvoke("localStorage.setItem");
            Assert.Equal("Acknowledgment", setItem.Arguments[0]);
            // The written value is kept and replayed as getItem's result on the later visit.
            stored = Assert.IsType<string>(setItem.Arguments[1]);
        }

        await using var later = await StartedApp.Start(server,
            context => context.JSInterop.Setup<string?>("localStorage.getItem", "Acknowledgment").SetResult(stored));
        // The stored acknowledgement is read after start, so wait for it rather than asserting at
        // once.
        await StartedApp.Until(() => later.App.Disclaimer.IsAcknowledged);
        Assert.True(later.App.Disclaimer.IsVisible);
        Assert.False(later.App.Disclaimer.CanAcknowledge);
        Assert.True(later.App.Disclaimer.CanUnacknowledge);
    }

    /// <summary>
    /// Each case stores an acknowledgement aged max age plus hoursPastMaxAge. -1 with the same text
    /// is one hour inside the limit and still counts. 1 is one hour past and is removed. -696 (29
    /// days inside) with another text is removed.
    /// </summary>
    [Theory]
    [InlineData(-1, true, true)]
    [InlineData(1, true, false)]
    [InlineData(-24 * 29, false, false)]
    public async Task AnAcknowledgement_CountsForItsMaxAge_AndForTheSameText_ElseItIsRemoved(int hoursPastMaxAge, bool sameText, bool acknowledged)
    {
        var client = server.Services.GetRequiredService<IConfiguration>().GetSection("Client");
        // A negative hour count makes the acknowledgement younger than the max age.
        var age = TimeSpan.Parse(client["DisclaimerAcknowledgementMaxAge"]!) + TimeSpan.FromHours(hoursPastMaxAge);
        var json = JsonSerializer.Serialize(new { Disclaimer = sameText ? client["Disclaimer"] : "An earlier disclaimer.", Timestamp = DateTimeOffset.UtcNow - age });

        await using var visit = await StartedApp.Start(server,
            context => context.JSInterop.Setup<string?>("localStorage.getItem", "Acknowledgment").SetResult(json));

        await StartedApp.Until(() => visit.App.Disclaimer.IsVisible);
        Assert.Equal(acknowledged, visit.App.Disclaimer.IsAcknowledged);
        // An acknowledgement that no longer counts is removed from localStorage exactly once. One
        // that counts is left alone.
        Assert.Equal(acknowledged ? 0 : 1, visit.Context.JSInterop.Invocations["localStorage.removeItem"].Count);
    }
}
