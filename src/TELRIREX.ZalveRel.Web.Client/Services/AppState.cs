/*
 * Keeps per-session client state for the Blazor WebAssembly app: the API client, a usage summary,
 * a cached persona picker list and a three-way sign-in flag. Services are resolved from the
 * service provider on first use rather than taken in the constructor. The usage summary request is
 * shared by all callers until it fails, and then a fresh request is set up. The sign-in check asks
 * the MSAL-backed authentication service and falls back to a silent access-token request when the
 * user does not yet appear signed in.
 */
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Models;
using TELRIREX.ZalveRel.Web.Shared.Services;
using TELRIREX.ZalveRel.Web.Shared.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Immutable;
using System.Reflection;

namespace TELRIREX.ZalveRel.Web.Client.Services;

internal class AppState : IAppState, TELRIREX.ZalveRel.Client.Blazor.Services.IAppState
{
    /// <summary>
    /// Read once per process from the executing assembly's version, and left as an empty string
    /// when the assembly has no version.
    /// </summary>
    private static readonly string _version = Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? string.Empty;

    private readonly IServiceProvider _serviceProvider;

    private readonly Lazy<IApiClient> _apiClient;
    private Lazy<Task<UsageSummary>> _getUsageSummaryTask;

    private readonly NavigationManager _navigationManager;

    private ImmutableList<Shared.ViewModels.PersonaInfoViewModel>? _personaPickerItemViewModels;

    public AppState(IServiceProvider serviceProvider, NavigationManager navigationManager)
    {
        _serviceProvider = serviceProvider;

        // The IApiClient is only resolved the first time ApiClient is read, not when AppState is
        // built.
        _apiClient = new Lazy<IApiClient>(() => _serviceProvider.GetRequiredService<IApiClient>());

        // Wrapping the Task in a Lazy makes every caller await the same request, and after a
        // success its result is reused for the lifetime of this object.
        _getUsageSummaryTask = new Lazy<Task<UsageSummary>>(() => _apiClient.Value.GetUsageSummary());
        _navigationManager = navigationManager;
    }

    public IApiClient ApiClient => _apiClient.Value;

    public NavigationManager NavigationManager => _navigationManager;

    /// <summary>
    /// Null means not yet checked, or reset by ClearAuthState; true and false are set only by
    /// RefreshAuthState.
    /// </summary>
    public bool? IsUserAuthenticated { get; private set; }

    /// <summary>
    /// Holds its default value until LoadUsageSummary has completed once.
    /// </summary>
    public UsageSummary UsageSummary { get; private set; }

    public void ClearPersonaCache()
    {
        _personaPickerItemViewModels = null;
    }

    public string Version => _version;

    public void ClearAuthState()
    {
        IsUserAuthenticated = null;
    }

    public void NavigateToAccessDenied()
    {
        _navigationManager.NavigateTo("/accessdenied", forceLoad: false, replace: true);
    }

    public void NavigateToLogin()
    {
        _navigationManager.NavigateToLogin("authentication/login");
    }

    public void NavigateToLogout(string returnUrl)
    {
        _navigationManager.NavigateToLogout("authentication/logout", returnUrl);
    }

    public async Task LoadUsageSummary()
    {
        try
        {
            UsageSummary = await _getUsageSummaryTask.Value;
        }
        catch
        {
            // The next call asks again.
            _getUsageSummaryTask = new Lazy<Task<UsageSummary>>(() => _apiClient.Value.GetUsageSummary());
            // The bare throw passes the original exception and stack to the caller after the Lazy
            // has been replaced.
            throw;
        }
    }

    public async Task<bool> RefreshAuthState()
    {
        var oldValue = IsUserAuthenticated;

        var authTokenProvider = _serviceProvider.GetRequiredService<IAccessTokenProvider>();

        // Only an MSAL-backed token provider is handled; with any other provider the flag stays as
        // it was and the method returns false.
        if (authTokenProvider is RemoteAuthenticationService<RemoteAuthenticationState, RemoteUserAccount, Microsoft.Authentication.WebAssembly.Msal.Models.MsalProviderOptions> remoteAuthService)
        {
            var authenticationState = await remoteAuthService.GetAuthenticationStateAsync();
            IsUserAuthenticated = authenticationState.User.Identity?.IsAuthenticated;

            // Both null and false lead to a token request, which may sign the user in silently and
            // change the authentication state read below.
            if (IsUserAuthenticated != true)
            {
                var authenticationResult = await remoteAuthService.RequestAccessToken();
                if (authenticationResult.TryGetToken(out _))
                {
                    authenticationState = await remoteAuthService.GetAuthenticationStateAsync();
                    IsUserAuthenticated = authenticationState.User.Identity?.IsAuthenticated;
                }
                else
                {
                    IsUserAuthenticated = false;
                }
            }
        }

        // Reports whether the flag changed, for example null to true returns true, while true to
        // true returns false.
        return IsUserAuthenticated != oldValue;
    }

    public bool IsDebug => false;

    public async Task<ImmutableList<Shared.ViewModels.PersonaInfoViewModel>> GetPersonaPickerItemViewModels(CancellationToken cancellationToken = default)
    {
        // The list is reused until ClearPersonaCache sets it back to null; two calls started
        // before the first finishes may each fetch.
        if (_personaPickerItemViewModels is null)
        {
            // A null answer from the API is treated as an empty list, so the cache then holds an
            // empty immutable list.
            var personas = await ApiClient.GetPersonaInfoList(cancellationToken) ?? new();

            var markdownService = _serviceProvider.GetRequiredService<IMarkdownService>();

            _personaPickerItemViewModels = personas.Select(x => Shared.ViewModels.PersonaInfoViewModel.Create(x, markdownService)).OrderBy(x => x.SortProperty).ToImmutableList();
        }

        return _personaPickerItemViewModels;
    }
}
