/*
 * Declares shared application state (debug flag, authentication status, usage summary and version)
 * with calls to clear, reload or refresh it, plus navigation to login, logout and access-denied
 * pages.
 */
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Web.Shared.ViewModels;
using System.Collections.Immutable;

namespace TELRIREX.ZalveRel.Web.Shared.Services;

public interface IAppState
{
    bool
    IsDebug
    {
        get;
    }

    /// <summary>
    /// Nullable, so null is a third state besides true and false.
    /// </summary>
    bool?
    IsUserAuthenticated
    {
        get;
    }

    UsageSummary
    UsageSummary
    {
        get;
    }

    string
    Version
    {
        get;
    }

    void
    ClearAuthState();

    void
    ClearPersonaCache();

    Task<ImmutableList<PersonaInfoViewModel>>
    GetPersonaPickerItemViewModels(
        CancellationToken
        cancellationToken = default);

    Task
    LoadUsageSummary();

    void
    NavigateToAccessDenied();

    void
    NavigateToLogin();

    /// <summary>
    /// The return URL may be left out or passed as null.
    /// </summary>
    void
    NavigateToLogout(
        string?
        returnUrl = null);

    Task<bool>
    RefreshAuthState();
}
