/*
 * Caches one client context fetched from the API. LoadClientContext has to finish before
 * ClientContext is read, or the getter throws InvalidOperationException.
 */
using TELRIREX.ZalveRel.Client.Services;
using IClientContext = TELRIREX.ZalveRel.RestApi.Models.IClientContext;
using TELRIREX.ZalveRel.Web.Shared.Services;
using Microsoft.Extensions.DependencyInjection;

namespace TELRIREX.ZalveRel.Web.Client.Services;

public class ClientContextProvider : IClientContextProvider
{
    private readonly IServiceProvider _serviceProvider;
    private IClientContext _clientContext;

    public ClientContextProvider(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public IClientContext ClientContext
    {
        get
        {
            if (_clientContext is null)
            {
                throw new InvalidOperationException($"A {nameof(IClientContext)} was required but not yet available. This is a programming error.");
            }

            return _clientContext;
        }
    }

    public async Task LoadClientContext(CancellationToken cancellationToken)
    {
        // Fetched at most once while the result is non-null; if the API returns null, the next
        // call fetches again and the getter keeps throwing.
        if (_clientContext is null)
        {
            var apiClient = _serviceProvider.GetRequiredService<IApiClient>();

            _clientContext = await apiClient.GetClientContext(cancellationToken);
        }
    }
}
