/*
 * Exposes app state: a debug flag, the version, a nullable sign-in status, an auth refresh, and
 * login, logout or access-denied navigation.
 */
namespace TELRIREX.ZalveRel.Client.Blazor.Services;

public interface IAppState
{
    bool IsDebug { get; }
    bool? IsUserAuthenticated { get; }
    string? Version { get; }
    void ClearAuthState();
    void NavigateToAccessDenied();
    void NavigateToLogin();
    void NavigateToLogout(string? returnUrl = null);
    Task<bool> RefreshAuthState();
}
