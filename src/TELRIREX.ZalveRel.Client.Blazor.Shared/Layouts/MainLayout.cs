/*
 * Builds the page frame for signed-in users: head stylesheets, a header menu, a drawer sidebar
 * with the chat session list around the routed page body, and a runtime-resolved dialog view
 * whenever the view model has a current dialog. A breakpoint component reports narrow viewports,
 * which switches the drawer from shrinking to overlapping and clears any sidebar choice the user
 * made. Authentication is refreshed on initialization and on every parameter set, and view model
 * startup runs only for an authenticated user. A PersonaId query value starts a chat session with
 * that persona once the view model is ready, after which navigating to /chat drops it.
 */
using TELRIREX.ZalveRel.Client.Blazor.Components;
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi.Models;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace TELRIREX.ZalveRel.Client.Blazor.Layouts;

[Microsoft.AspNetCore.Authorization.Authorize]
public class MainLayout : ViewModelLayoutBase<App>
{
    const bool IsDebug = false;
    /// <summary>
    /// Added as an attribute to each rendered element so scoped CSS rules match; the same literal
    /// also appears inside the title markup string, so both must change together.
    /// </summary>
    const string CssScope = "b-o55n1quyae";
    bool _isAuthenticatedContentLoaded;
    bool _isNarrowLayoutActive;
    /// <summary>
    /// Null means the user has made no explicit choice, so IsSidebarVisible falls back to a default
    /// derived from the layout width.
    /// </summary>
    bool? _isSidebarVisible;
    /// <summary>
    /// Maps ViewModel.CurrentDialog to a component type plus its parameters for DynamicComponent.
    /// Returns false only when no dialog is current; an unmatched dialog type throws rather than
    /// returning false, so rendering fails loudly.
    /// </summary>
    bool TryGetDialogView(
        [NotNullWhen(true)] out Type? dialogViewType,
        [NotNullWhen(true)] out Dictionary<string, object>? dialogViewParameters)
    {
        var viewModel = ViewModel.CurrentDialog;
        if (viewModel is null)
        {
            dialogViewType = null;
            dialogViewParameters = null;
            return false;
        }

        // Message dialogs use a fixed view and skip the reflection search below.
        if (viewModel is MessageDialog messageDialogViewModel)
        {
            dialogViewType = typeof(MessageDialogView);
            dialogViewParameters = new Dictionary<string, object> { { "ViewModel", messageDialogViewModel } };
            return true;
        }

        var viewModelType = viewModel.GetType();
        // Only a runtime type that is itself Dialog<T> passes; a class derived from Dialog<T>
        // fails this check and reaches the throw at the end.
        if (viewModelType.IsGenericType &&
            viewModelType.GetGenericTypeDefinition() == typeof(Dialog<>))
        {
            var contentType = viewModelType.GetGenericArguments()[0];
            var viewModelViewType = typeof(ViewModelViewBase<>).MakeGenericType(contentType);
            // Searches this assembly for classes whose direct base is ViewModelViewBase<T>. For a
            // Dialog<Foo>, a class FooView : ViewModelViewBase<Foo> matches, but a class deriving
            // from FooView does not, because only BaseType is compared.
            var viewModelViewTypes = Assembly.GetExecutingAssembly().Modules
                .SelectMany(m => m.FindTypes(
                    static (t, vmvt) => t.BaseType == (Type)vmvt!,
                    filterCriteria: viewModelViewType))
                .ToList();

            // Exactly one matching view is required; with FooView found, the result is
            // DialogView<Foo, FooView> receiving the dialog as ViewModel.
            switch (viewModelViewTypes.Count)
            {
                case 1:
                    dialogViewType = typeof(DialogView<,>).MakeGenericType(contentType, viewModelViewTypes[0]);
                    dialogViewParameters = new Dictionary<string, object> { { "ViewModel", viewModel } };
                    return true;
                case 0:
                    throw new InvalidOperationException($"No view found for {nameof(IDialog)} type \"{viewModelType.FullName}\"");
                default:
                    throw new InvalidOperationException($"Multiple ({viewModelViewTypes.Count}) views found for {nameof(IDialog)} type \"{viewModelType.FullName}\"");
            }
        }

        throw new InvalidOperationException($"No view found for {nameof(IDialog)} type \"{viewModelType.FullName}\"");
    }
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<HeadContent>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(head =>
        {
            head.OpenElement(2, "link");
            head.AddAttribute(3, "rel", "stylesheet");
            head.AddAttribute(4, "href", WwwRoot.Lib("highlight.js/styles/vs.min.css"));
            head.AddAttribute(5, CssScope);
            head.CloseElement();
            head.OpenElement(7, "link");
            head.AddAttribute(8, "rel", "stylesheet");
            // Appending the app version to the URL makes browsers fetch the stylesheet again when
            // the version changes.
            head.AddAttribute(9, "href", WwwRoot.Css("app-chat.css?v=" + AppState.Version));
            head.AddAttribute(10, CssScope);
            head.CloseElement();
        }));
        builder.CloseComponent();

        // Keeps IsNarrowLayoutActive in sync with whether the viewport is within the 768 pixel
        // maximum width, via two-way binding through IsActiveChanged.
        builder.OpenComponent<DxLayoutBreakpoint>(12);
        builder.AddComponentParameter(13, "MaxWidth", 768);
        builder.AddComponentParameter(14, "IsActive", IsNarrowLayoutActive);
        builder.AddComponentParameter(15, "IsActiveChanged",
            EventCallback.Factory.Create<bool>(this, value => IsNarrowLayoutActive = value));
        builder.CloseComponent();

        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "class", "page vstack");
        builder.AddAttribute(19, CssScope);

        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "layout-header");
        builder.AddAttribute(22, CssScope);

        // If reading ClientContext throws, it stays null and the user menu below falls back to an
        // empty name and a hidden personas item instead of failing the render.
        IClientContext? clientContext = null;
        try
        {
            clientContext = ViewModel.ClientContext;
        }
        catch
        {
        }

        // With an empty ErrorContent, an exception inside the header replaces the whole header
        // with nothing while the rest of the page still renders.
        builder.OpenComponent<ErrorBoundary>(23);
        builder.AddAttribute(24, "ChildContent", (RenderFragment)(header =>
        {
            header.OpenElement(25, "div");
            header.AddAttribute(26, "class", "d-flex");
            header.AddAttribute(27, CssScope);

            header.OpenComponent<DxButton>(28);
            header.AddComponentParameter(29, "CssClass", "px-3 rounded-0");
            header.AddComponentParameter(30, "IconCssClass", "bi bi-layout-sidebar");
            header.AddComponentParameter(31, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleSidebar));
            header.AddComponentParameter(32, "title", "Toggle Sidebar");
            header.CloseComponent();

            header.OpenComponent<DxMenu>(34);
            header.AddComponentParameter(35, "CollapseItemsToHamburgerMenu", true);
            header.AddComponentParameter(36, "CssClass", "w-100 rounded-0");
            header.AddComponentParameter(37, "SubMenuCssClass", "rounded-0");
            header.AddComponentParameter(38, "DropDownActionMode", MenuDropDownActionMode.Hover);
            header.AddAttribute(39, "TitleTemplate", (RenderFragment<object>)(context => title =>
            {
                title.OpenElement(40, "div");
                title.AddAttribute(41, "class", "d-flex flex-row");
                title.AddAttribute(42, CssScope);
                title.OpenElement(43, "div");
                title.AddAttribute(44, "class", "brand");
                title.AddAttribute(45, CssScope);
                title.OpenElement(46, "img");
                title.AddAttribute(47, "class", "telrirex-logo");
                title.AddAttribute(48, "src", SharedImages.TelrirexColorSvg);
                title.AddAttribute(49, "alt", "logo");
                title.AddAttribute(50, CssScope);
                title.CloseElement();
                // Raw markup bypasses the attribute calls, so the scope attribute is written into
                // the string by hand.
                title.AddMarkupContent(52, "<div class=\"h3 my-0\" b-o55n1quyae>Chat TELRIREX</div>");
                title.CloseElement();
                title.CloseElement();
            }));
            header.AddAttribute(53, "Items", (RenderFragment)(items =>
            {
                // Items with Visible set to false stay out of the rendered menu even though their
                // click handlers remain wired.
                items.OpenComponent<DxMenuItem>(54);
                items.AddComponentParameter(55, "Text", "Chat");
                items.AddComponentParameter(56, "IconCssClass", "bi bi-chat");
                items.AddComponentParameter(57, "Visible", false);
                items.AddComponentParameter(58, "Click", EventCallback.Factory.Create<MenuItemClickEventArgs>(this, OnClickChat));
                items.CloseComponent();

                items.OpenComponent<DxMenuItem>(60);
                items.AddComponentParameter(61, "Text", "Token Counter");
                items.AddComponentParameter(62, "IconCssClass", "bi bi-123");
                items.AddComponentParameter(63, "Visible", false);
                items.AddComponentParameter(64, "Click", EventCallback.Factory.Create<MenuItemClickEventArgs>(this, OnClickTokenCounter));
                items.CloseComponent();

                items.OpenComponent<DxMenuItem>(66);
                items.AddComponentParameter(67, "Text", "Icons");
                items.AddComponentParameter(68, "NavigateUrl", "/BootstrapIconGallery");
                items.AddComponentParameter(69, "IconCssClass", "bi bi-info-circle");
                items.AddComponentParameter(70, "Visible", false);
                items.CloseComponent();

                items.OpenComponent<DxMenuItem>(72);
                items.AddComponentParameter(73, "Text", "Help & Resources");
                items.AddComponentParameter(74, "IconCssClass", "bi bi-info-circle");
                items.AddComponentParameter(75, "Position", ItemPosition.End);
                items.AddAttribute(76, "Items", (RenderFragment)(helpItems =>
                {
                    helpItems.OpenComponent<DxMenuItem>(77);
                    helpItems.AddComponentParameter(78, "Text", "Get help");
                    helpItems.AddComponentParameter(79, "NavigateUrl", "https://help.example/sp?sysparm_stack=no");
                    helpItems.AddComponentParameter(80, "Target", "_blank");
                    helpItems.CloseComponent();

                    helpItems.OpenComponent<DxMenuItem>(82);
                    helpItems.AddComponentParameter(83, "Text", "Submit an idea");
                    helpItems.AddComponentParameter(84, "NavigateUrl", "https://forms.office.com/Pages/ResponsePage.aspx?id=YOUR_FORM_ID");
                    helpItems.AddComponentParameter(85, "Target", "_blank");
                    helpItems.CloseComponent();

                    helpItems.OpenComponent<DxMenuItem>(87);
                    helpItems.AddComponentParameter(88, "Text", "Innovation Hub");
                    helpItems.AddComponentParameter(89, "NavigateUrl", "https://intranet.example/sites/DigitalTransformationInnovation");
                    helpItems.AddComponentParameter(90, "Target", "_blank");
                    helpItems.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxMenuItem>(92);
                // Falls back to an empty label when the client context could not be read.
                items.AddComponentParameter(93, "Text", clientContext?.UserInformation.DisplayName ?? "");
                items.AddComponentParameter(94, "IconCssClass", "bi bi-person");
                items.AddComponentParameter(95, "Position", ItemPosition.End);
                items.AddAttribute(96, "Items", (RenderFragment)(userItems =>
                {
                    userItems.OpenComponent<DxMenuItem>(97);
                    userItems.AddComponentParameter(98, "Text", "My Personas");
                    userItems.AddComponentParameter(99, "Click", EventCallback.Factory.Create<MenuItemClickEventArgs>(this, OnClickPersonaBuilderList));
                    // Shown only when the persona builder is enabled; a null context counts as
                    // disabled.
                    userItems.AddComponentParameter(100, "Visible", clientContext?.PersonaBuilderSettings.Enabled ?? false);
                    userItems.CloseComponent();

                    userItems.OpenComponent<DxMenuItem>(102);
                    userItems.AddComponentParameter(103, "Text", "Log out");
                    userItems.AddComponentParameter(104, "Click", EventCallback.Factory.Create<MenuItemClickEventArgs>(this, OnClickLogOut));
                    userItems.CloseComponent();
                }));
                items.CloseComponent();
            }));
            header.CloseComponent();

            header.CloseElement();
        }));
        builder.AddAttribute(105, "ErrorContent", (RenderFragment<Exception>)(context => error => { }));
        builder.CloseComponent();

        builder.CloseElement();

        // Overlap mode on narrow screens lays the panel over the page, Shrink mode on wide screens
        // narrows the page beside it; IsOpenChanged writes user-driven open or close back into
        // IsSidebarVisible.
        builder.OpenComponent<DxDrawer>(107);
        builder.AddComponentParameter(108, "CssClass", "layout-sidebar");
        builder.AddComponentParameter(109, "Mode", SidebarMode);
        builder.AddComponentParameter(110, "PanelWidth", "300px");
        builder.AddComponentParameter(111, "IsOpen", IsSidebarVisible);
        builder.AddComponentParameter(112, "IsOpenChanged",
            EventCallback.Factory.Create<bool>(this, value => IsSidebarVisible = value));
        builder.AddAttribute(113, "BodyTemplate", (RenderFragment)(body =>
        {
            body.OpenComponent<ChatSessionListView>(114);
            body.AddComponentParameter(115, "ViewModel", ViewModel.ChatSessionList);
            body.AddComponentParameter(116, "CssClass", "w-100");
            body.CloseComponent();
        }));
        builder.AddAttribute(117, "TargetContent", (RenderFragment)(target =>
        {
            // The routed page content is placed inside the drawer's target area, so it resizes or
            // gets covered as the sidebar opens.
            target.AddContent(118, Body);
        }));
        builder.CloseComponent();

        builder.CloseElement();

        // The dialog is rendered after, and outside of, the page container, only while a dialog is
        // current.
        if (TryGetDialogView(out var dialogViewType, out var dialogViewParameters))
        {
            builder.OpenComponent<DynamicComponent>(119);
            builder.AddComponentParameter(120, "Type", dialogViewType);
            builder.AddComponentParameter(121, "Parameters", dialogViewParameters);
            builder.CloseComponent();
        }
    }
    /// <summary>
    /// Filled from a matching query string value; ProcessQueryStringParameters consumes it and then
    /// navigates to /chat to clear it.
    /// </summary>
    [SupplyParameterFromQuery]
    public Guid? PersonaId { get; set; }
    bool IsLocalHost => NavigationManager.Uri.Contains("localhost");
    /// <summary>
    /// A change in width class clears the user's explicit sidebar choice, so crossing the
    /// breakpoint always returns the sidebar to that width's default.
    /// </summary>
    bool IsNarrowLayoutActive
    {
        get => _isNarrowLayoutActive;
        set
        {
            if (value != _isNarrowLayoutActive)
            {
                _isNarrowLayoutActive = value;
                _isSidebarVisible = null;
                ViewStateHasChanged();
            }
        }
    }
    DrawerMode SidebarMode => IsNarrowLayoutActive ? DrawerMode.Overlap : DrawerMode.Shrink;
    bool IsSidebarVisible
    {
        // With no explicit choice, the sidebar is open on wide layouts and closed on narrow ones;
        // for example, shrinking below the breakpoint clears _isSidebarVisible and this returns
        // false.
        get => _isSidebarVisible ?? !IsNarrowLayoutActive;
        set
        {
            if (_isSidebarVisible != value)
            {
                _isSidebarVisible = value;
                ViewStateHasChanged();
            }
        }
    }
    [Inject] NavigationManager NavigationManager {get;set;}
    [Inject] IHighlightService HighlightService { get; set; }
    [Inject] IAppState AppState {get;set;}
    protected override void OnInitialized()
    {
        base.OnInitialized();
        // Both subscriptions are removed in Dispose so these sources don't keep calling into a
        // disposed layout.
        NavigationManager.LocationChanged += OnLocationChanged;
        ViewModel.ChatSessionList.PropertyChanged += OnChatSessionListPropertyChanged;
    }
    protected override async Task OnInitializedAsync()
    {
        // Base initialization and view model startup run only when the refresh succeeds or the
        // user is already known to be authenticated.
        if (await AppState.RefreshAuthState() || AppState.IsUserAuthenticated == true)
        {
            EnsureAuthenticatedContentLoaded();
            await base.OnInitializedAsync();
            await ViewModel.OnStartup();
        }
    }
    protected override async Task OnParametersSetAsync()
    {
        if (await AppState.RefreshAuthState() || AppState.IsUserAuthenticated == true)
        {
            EnsureAuthenticatedContentLoaded();
            await base.OnParametersSetAsync();
        }
        // Runs even when not authenticated, but ProcessQueryStringParameters does nothing until
        // the view model is ready.
        await ProcessQueryStringParameters();
    }
    protected void OnChatSessionListPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // On narrow layouts the drawer overlaps the page, so picking a session would otherwise
        // leave the chosen chat covered.
        if (e.PropertyName == nameof(global::TELRIREX.ZalveRel.Client.ViewModels.ChatSessionList.SelectedItem))
        {
            if (IsNarrowLayoutActive && IsSidebarVisible)
            {
                IsSidebarVisible = false; //// collapse menu when a session item is selected.
            }
        }
    }
    /// <summary>
    /// Any change of the current navigable view model sends the browser to /chat, including changes
    /// made by ProcessQueryStringParameters.
    /// </summary>
    protected override async void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.CurrentNavigableViewModel))
        {
            NavigationManager.NavigateTo("/chat");
        }
        else if (e.PropertyName == nameof(ViewModel.IsReady))
        {
            await ProcessQueryStringParameters();
        }
        base.OnPropertyChanged(sender, e);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            NavigationManager.LocationChanged -= OnLocationChanged;
            ViewModel.ChatSessionList.PropertyChanged -= OnChatSessionListPropertyChanged;
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Sets the flag at most once and only for a confirmed authenticated user, triggering a
    /// re-render when it flips.
    /// </summary>
    void EnsureAuthenticatedContentLoaded()
    {
        if (!_isAuthenticatedContentLoaded)
        {
            if (AppState.IsUserAuthenticated == true)
            {
                _isAuthenticatedContentLoaded = true;
                ViewStateHasChanged();
            }
        }
    }
    async Task OnClickChat(MenuItemClickEventArgs e)
    {
        await ViewModel.Navigate(ViewModel.ChatSession);
    }
    Task OnClickLogOut(MenuItemClickEventArgs e)
    {
        // Leaves navigation entirely to the app state service; the layout's own state is
        // untouched.
        AppState.NavigateToLogout();
        return Task.CompletedTask;
    }
    async Task OnClickPersonaBuilderList(MenuItemClickEventArgs e)
    {
        // A new persona list view model is created on every click.
        await ViewModel.Navigate(new PersonaBuilderList(ViewModel));
    }
    Task OnClickToggleSidebar(MouseEventArgs e)
    {
        IsSidebarVisible = !IsSidebarVisible;
        return Task.CompletedTask;
    }
    async Task OnClickTokenCounter(MenuItemClickEventArgs e)
    {
        await ViewModel.Navigate(new TokenCounter(ViewModel));
    }
    /// <summary>
    /// Re-renders the layout on each URL change so the frame reflects the new location.
    /// </summary>
    void OnLocationChanged(object? sender, Microsoft.AspNetCore.Components.Routing.LocationChangedEventArgs args)
    {
        ViewStateHasChanged();
    }
    async Task ProcessQueryStringParameters()
    {
        if (ViewModel.IsReady)
        {
            // Both null and the empty GUID count as no persona requested.
            if (PersonaId != null && PersonaId != Guid.Empty)
            {
                await ViewModel.ChatSession.SetModeChatSessionStart(PersonaId);
                // Navigation is skipped when the chat session is already current, avoiding a
                // redundant view model change.
                if (ViewModel.CurrentNavigableViewModel != ViewModel.ChatSession)
                {
                    await ViewModel.Navigate(ViewModel.ChatSession);
                }

                // Without clearing the query string, every later parameter set would start the
                // persona session again.
                NavigationManager.NavigateTo("/chat");  //// reset querystring parameter
            }
        }
    }
    /// <summary>
    /// Stores an explicit choice that overrides the width-based default until the next breakpoint
    /// change clears it.
    /// </summary>
    Task ToggleSidebar(MouseEventArgs e)
    {
        IsSidebarVisible = !IsSidebarVisible;
        return Task.CompletedTask;
    }
}
