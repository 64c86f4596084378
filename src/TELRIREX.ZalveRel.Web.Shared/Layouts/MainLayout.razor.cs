/*
 * Layout code-behind that controls the sidebar and loads the user's content after sign-in. On init
 * it subscribes to the App view model's property changes and to navigation events, and Dispose
 * removes both handlers. OnInitializedAsync and OnParametersSetAsync both call
 * EnsureAuthenticatedContentLoaded. That method loads the client context, then the usage summary,
 * then runs App startup, once per layout instance. Re-renders follow dialog or view-model changes,
 * and navigation on mobile collapses the sidebar.
 */
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.Web.Shared.Services;
using IAppState = TELRIREX.ZalveRel.Web.Shared.Services.IAppState;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.DependencyInjection;

namespace TELRIREX.ZalveRel.Web.Shared.Layouts;

[Authorize]
public partial class MainLayout : IDisposable
{
	[Inject] private IServiceProvider ServiceProvider { get; set; } = null!;
	[Inject] private NavigationManager NavigationManager { get; set; } = null!;
	[Inject] private IHighlightService HighlightService { get; set; } = null!;
	[Inject] private App AppViewModel { get; set; } = null!;
	[Inject] private IAppState AppState { get; set; } = null!;

	private bool _isAuthenticatedContentLoaded = false;
	private RenderFragment? _sidebar;
    
	private string? NavMenuCssClass { get; set; }
	/// <summary>
	/// Matches "localhost" anywhere in the full URI, including the path or query.
	/// </summary>
	private bool IsLocalHost => NavigationManager.Uri.Contains("localhost");

	private bool _isMobileLayout;
	private bool IsMobileLayout
	{
		get => _isMobileLayout;
		set
		{
			_isMobileLayout = value;
			// Switching to mobile collapses the sidebar, and switching back to desktop expands it.
			IsSidebarExpanded = !_isMobileLayout;
		}
	}

	private bool _isSidebarExpanded = true;
	private bool IsSidebarExpanded
	{
		get => _isSidebarExpanded;
		set
		{
			// The class changes only on a real toggle, so NavMenuCssClass stays null while the
			// sidebar is still in its initial expanded state.
			if (_isSidebarExpanded != value)
			{
				NavMenuCssClass = value ? "expand" : "collapse";
				_isSidebarExpanded = value;
			}
		}
	}

	protected override void OnInitialized()
	{
		base.OnInitialized();
		AppViewModel.PropertyChanged += OnAppPropertyChanged;
		NavigationManager.LocationChanged += OnLocationChanged;
	}

	protected override async Task OnInitializedAsync()
	{
		await base.OnInitializedAsync();
		// When RefreshAuthState returns true, the || skips the flag check, but
		// EnsureAuthenticatedContentLoaded checks it again anyway.
		if (await AppState.RefreshAuthState() || AppState.IsUserAuthenticated is true)
		{
			await EnsureAuthenticatedContentLoaded();
		}
	}

	protected override async Task OnParametersSetAsync()
	{
		await base.OnParametersSetAsync();
		await EnsureAuthenticatedContentLoaded();
	}

	private async Task EnsureAuthenticatedContentLoaded()
	{
		// Handle the case where authentication completes after the initial render
		if (!_isAuthenticatedContentLoaded && AppState.IsUserAuthenticated is true)
		{
			// The flag is set before any await, so a second call made during loading does nothing;
			// if a later step throws, the load is not retried.
			_isAuthenticatedContentLoaded = true;
			var clientContextProvider = ServiceProvider.GetRequiredService<IClientContextProvider>();
			await clientContextProvider.LoadClientContext();
			
			// Load initial usage summary
			await AppState.LoadUsageSummary();
			
			await AppViewModel.OnStartup();
			await InvokeAsync(StateHasChanged);
		}
	}

	private void OnAppPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case nameof(App.CurrentDialog):
			case nameof(App.CurrentNavigableViewModel):
			{
				// Other property changes do not re-render the layout.
				InvokeAsync(StateHasChanged);
				break;
			}
		}
	}

	private async void OnLocationChanged(object? sender, LocationChangedEventArgs args)
	{
		if (IsMobileLayout)
		{
			IsSidebarExpanded = false;
			await InvokeAsync(StateHasChanged);
		}
	}

	private async Task OnShowSidebarClicked(MouseEventArgs e)
	{
		if (IsMobileLayout)
		{
			IsSidebarExpanded = !IsSidebarExpanded;
			await InvokeAsync(StateHasChanged);
		}
	}

	private async Task OnPersonaBuilderListClick(MenuItemClickEventArgs e)
	{
		// The URL moves to /chat first, then the persona builder list view model is pushed.
		NavigationManager.NavigateTo("/chat");
		await AppViewModel.Navigate(new PersonaBuilderList(AppViewModel));
	}

	private Task OnLogOutClicked(MenuItemClickEventArgs e)
	{
		AppState.NavigateToLogout();
		return Task.CompletedTask;
	}

	void IDisposable.Dispose()
	{
		NavigationManager.LocationChanged -= OnLocationChanged;
		AppViewModel.PropertyChanged -= OnAppPropertyChanged;
	}

	public void SetSidebar(RenderFragment sidebar)
	{
		_sidebar = sidebar;
		// This calls StateHasChanged directly rather than through InvokeAsync, so callers must
		// already be on the renderer's context.
		StateHasChanged();
	}
}
