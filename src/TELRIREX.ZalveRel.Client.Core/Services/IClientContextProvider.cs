using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Client.Services;

/// <summary>
/// ClientContext stays null until LoadClientContext has finished and returned a context.
/// </summary>
public interface IClientContextProvider
{
    IClientContext? ClientContext { get; }

    Task LoadClientContext(CancellationToken cancellationToken = default);
}
