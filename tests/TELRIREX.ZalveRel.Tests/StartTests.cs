using Microsoft.Extensions.DependencyInjection;
using TELRIREX.ZalveRel.Client.ViewModels;

namespace TELRIREX.ZalveRel.Tests;

[Collection(nameof(ServerFixture))]
public class StartTests(ServerFixture server)
{
    [Fact]
    public async Task TheServicesProgramRegisters_BuildApp_AndItStarts()
    {
        await using var context = await server.CreateClientContext();
        var app = context.Services.GetRequiredService<App>();

        await app.OnStartup();

        Assert.True(app.IsReady);
        Assert.Equal("Test User", app.ClientContext!.UserInformation.DisplayName);
        Assert.NotEmpty(app.ChatSessionPersonaList.Items);
    }
}
