/*
 * Fetches the client context from the REST API on first demand and keeps it for the life of this
 * provider, so ClientContext stays null until LoadClientContext has completed once.
 */
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.RestApi.Models;
using Microsoft.Extensions.DependencyInjection;

namespace TELRIREX.ZalveRel.Client.Services;

public class ClientContextProvider : IClientContextProvider
{
    private readonly IServiceProvider _serviceProvider;
    private IClientContext? _clientContext;

    public ClientContextProvider(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public IClientContext? ClientContext
        => _clientContext;

    /// <summary>
    /// Loads only while nothing is cached; if the request throws, the field stays null and the next
    /// call tries again.
    /// </summary>
    public async Task LoadClientContext(CancellationToken cancellationToken)
    {
        if (_clientContext == null)
        {
            _clientContext = await Load(_serviceProvider, cancellationToken).ConfigureAwait(false);
        }
    }

    private static async Task<IClientContext> Load(IServiceProvider serviceProvider, CancellationToken cancellationToken)
    {
        var restApiClient = serviceProvider.GetRequiredService<IRestApiClient>();
        return await restApiClient.GetClientContext(cancellationToken).ConfigureAwait(false);
    }
}
