/*
 * Renders the chat page. It always shows a sidebar of chat sessions. When the app view model holds
 * a known navigable view model, that view model's view fills the rest of the page. Otherwise the
 * page shows a three-row grid: a warning banner, the chat history with an optional persona picker,
 * and a message input, followed by an error popup. A persona chosen by query string or by the
 * picker sets the id and greeting. The first send asks ChatSessionView to start a session, whose
 * created callback stores it and adds it to the sidebar, and then a rename is attempted. Picking a
 * sidebar session loads its messages instead. Three busy flags gate the input, and the page
 * follows the app view model's PropertyChanged from OnInitialized until Dispose.
 */
using System.ComponentModel;
using TELRIREX.ZalveRel.Application.Models;
using PersonaBuilderEditView = TELRIREX.ZalveRel.Client.Blazor.Components.PersonaBuilderEditView;
using PersonaBuilderListView = TELRIREX.ZalveRel.Client.Blazor.Components.PersonaBuilderListView;
using ChatSession = TELRIREX.ZalveRel.Application.Models.ChatSession;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.Web.Shared.Components;
using TELRIREX.ZalveRel.Web.Shared.Layouts;
using TELRIREX.ZalveRel.Web.Shared.Services;
using TELRIREX.ZalveRel.Web.Shared.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;

using DevExpress.Blazor;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;

namespace TELRIREX.ZalveRel.Web.Shared.Pages;

[Authorize]
[Layout(typeof(MainLayout))]
public partial class ChatPage: ComponentBase, IDisposable
{
    [Inject]
    private ILogger<ChatPage> Logger { get; set; } = null!;
    [Inject]
    private IAppState AppState { get; set; } = null!;
    [Inject]
    private App AppViewModel { get; set; } = null!;
    [Inject]
    private IApiClient ApiClient { get; set; } = null!;
    /// <summary>
    /// True only when no session is loading, the persona picker is not busy and no chat request is
    /// running.
    /// </summary>
    private bool IsReadyToSend => !_isLoadingChatSession && !_isPersonaPickerBusy && !_isChatSessionBusy;

    /// <summary>
    /// Component references are filled by reference capture during rendering, so they stay null
    /// until the component has rendered once.
    /// </summary>
    ChatMessageInputBox _chatMessageInputBox = null!;
    private ChatSessionListView _sessionListView = null!;
    private ChatSessionView _chatSessionView = null!;
    private bool _isLoadingChatSession;
    private bool _isPersonaPickerBusy;
    private bool _isChatSessionBusy;
    /// <summary>
    /// Set when a valid persona id arrives in the query string; it hides the persona picker until a
    /// sidebar session is selected.
    /// </summary>
    private bool _isPersonaSetViaQueryString;
    /// <summary>
    /// One-shot request that OnAfterRenderAsync consumes once the input box exists.
    /// </summary>
    private bool _onNextRenderFocusInput;
    private bool _isPopupVisible;
    private string? _popupHeaderText;
    private string? _popupBodyText;
    
    /// <summary>
    /// Raw query value; it is copied into _personaId only when it matches a known persona.
    /// </summary>
    [SupplyParameterFromQuery]
    public Guid? PersonaId { get; set; }

    /// <summary>
    /// Persona used to start a new session; selecting a sidebar session deliberately leaves it in
    /// place.
    /// </summary>
    private Guid? _personaId;
    private string? _personaGreeting;
    private ChatSession? _chatSession;
    private List<ChatMessage>? _chatSessionMessages;

    private const string DisclaimerText =
        "AI generated content may contain inaccurate or outdated information. The current version of Chat TELRIREX was not trained on and is not aware of events and updates after 2021, so particular care must be used with any outputs to bring them current. You are responsible for the accuracy and appropriateness of content you use from this assistant. Conversations in Chat TELRIREX are logged for 180 days and may be monitored for quality improvement and abuse.";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MainLayoutSidebar>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)RenderSidebar);
        builder.CloseComponent();

        // A matched view model replaces the grid and popup entirely, so only the sidebar and that
        // view render.
        var pageView = GetViewModelView(AppViewModel.CurrentNavigableViewModel);
        if (pageView is { } view)
        {
            builder.OpenComponent<DynamicComponent>(2);
            builder.AddComponentParameter(3, "Type", view.Type);
            // The tuple exists only for the matched cases, which always build a dictionary, so
            // Params is non-null here.
            builder.AddComponentParameter(4, "Parameters", view.Params!);
            builder.CloseComponent();
            return;
        }

        builder.OpenComponent<DxGridLayout>(5);
        builder.AddAttribute(6, "Rows", (RenderFragment)RenderGridRows);
        builder.AddAttribute(7, "Columns", (RenderFragment)RenderGridColumns);
        builder.AddAttribute(8, "Items", (RenderFragment)RenderGridItems);
        builder.CloseComponent();

        // The popup is always in the tree; ShowPopup makes it visible and the footer's OK button
        // hides it.
        builder.OpenComponent<DxPopup>(9);
        builder.AddComponentParameter(10, "HeaderText", _popupHeaderText);
        builder.AddComponentParameter(11, "BodyText", _popupBodyText);
        builder.AddComponentParameter(12, "Visible", _isPopupVisible);
        builder.AddComponentParameter(13, "ShowFooter", true);
        builder.AddComponentParameter(14, "BodyCssClass", "p-5");
        builder.AddAttribute(15, "FooterContentTemplate", (RenderFragment<IPopupElementInfo>)RenderPopupFooter);
        builder.CloseComponent();
    }

    private void RenderSidebar(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ChatSessionListView>(0);
        builder.AddComponentParameter(1, "ChatSessionSelected",
            EventCallback.Factory.Create<ChatSessionSelectedEventArgs>(this, OnChatSessionSelected));
        // The captured list is used later to add, rename and mark activity on sessions.
        builder.AddComponentReferenceCapture(2, value => _sessionListView = (ChatSessionListView)value);
        builder.CloseComponent();
    }

    /// <summary>
    /// The header and input rows size to their content, while the history row has no height and
    /// takes the remaining space.
    /// </summary>
    private static void RenderGridRows(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGridLayoutRow>(0);
        builder.AddComponentParameter(1, "Areas", "chat-header");
        builder.AddComponentParameter(2, "Height", "auto");
        builder.CloseComponent();

        builder.OpenComponent<DxGridLayoutRow>(3);
        builder.AddComponentParameter(4, "Areas", "chat-history");
        builder.CloseComponent();

        builder.OpenComponent<DxGridLayoutRow>(5);
        builder.AddComponentParameter(6, "Areas", "chat-input");
        builder.AddComponentParameter(7, "Height", "auto");
        builder.CloseComponent();
    }

    /// <summary>
    /// A single column, so each area spans the full width.
    /// </summary>
    private static void RenderGridColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGridLayoutColumn>(0);
        builder.CloseComponent();
    }

    private void RenderGridItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGridLayoutItem>(0);
        builder.AddComponentParameter(1, "Area", "chat-header");
        builder.AddAttribute(2, "Template", (RenderFragment)RenderDisclaimer);
        builder.CloseComponent();

        builder.OpenComponent<DxGridLayoutItem>(3);
        builder.AddComponentParameter(4, "Area", "chat-history");
        builder.AddAttribute(5, "Template", (RenderFragment)RenderChatHistory);
        builder.CloseComponent();

        builder.OpenComponent<DxGridLayoutItem>(6);
        builder.AddComponentParameter(7, "Area", "chat-input");
        builder.AddAttribute(8, "Template", (RenderFragment)RenderChatInput);
        builder.CloseComponent();
    }

    private void RenderChatInput(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ChatMessageInputBox>(0);
        // The box stays enabled while a chat request runs so that Cancel can be pressed. For
        // example, with loading false, picker false and chat busy true, IsReadyToSend is false but
        // Enabled is true and IsBusy is true. Loading a session or a busy picker disables it.
        builder.AddComponentParameter(1, "Enabled", IsReadyToSend || _isChatSessionBusy);
        builder.AddComponentParameter(2, "IsBusy", _isChatSessionBusy);
        builder.AddComponentParameter(3, "Send", EventCallback.Factory.Create<string>(this, OnChatMessageSend));
        builder.AddComponentParameter(4, "Cancel", EventCallback.Factory.Create(this, OnChatMessageSendCancel));
        builder.AddComponentReferenceCapture(5, CaptureChatMessageInputBox);
        builder.CloseComponent();
    }

    private static void RenderDisclaimer(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "p");
        builder.AddAttribute(1, "class", "alert bg-warning rounded-0 text-white mb-0");
        builder.OpenElement(2, "i");
        builder.AddAttribute(3, "class", "align-middle bi bi-info-circle px-1 fs-4 lh-1");
        builder.CloseElement();
        builder.OpenElement(4, "span");
        builder.AddAttribute(5, "class", "align-middle");
        builder.AddContent(6, DisclaimerText);
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderChatHistory(RenderTreeBuilder builder)
    {
        // While a session's messages load, the panel blocks and shades the history area.
        builder.OpenComponent<DxLoadingPanel>(0);
        builder.AddComponentParameter(1, "Visible", _isLoadingChatSession);
        builder.AddComponentParameter(2, "CssClass", "w-100 h-100 d-flex");
        builder.AddComponentParameter(3, "IsContentBlocked", true);
        builder.AddComponentParameter(4, "ApplyBackgroundShading", true);
        builder.AddComponentParameter(5, "IndicatorAreaVisible", false);
        builder.AddComponentParameter(6, "Text", "Loading Data...");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)RenderChatSessionContent);
        builder.CloseComponent();
    }

    private void RenderChatSessionContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // Because of the reversed column, the first child, the session view, sits at the bottom
        // and the picker rendered after it appears above.
        builder.AddAttribute(1, "class", "d-flex flex-column-reverse w-100 h-100");

        builder.OpenComponent<ChatSessionView>(2);
        builder.AddComponentParameter(3, "ChatSession", _chatSession);
        builder.AddComponentParameter(4, "Greeting", _personaGreeting);
        builder.AddComponentParameter(5, "ChatSessionMessages", _chatSessionMessages);
        builder.AddComponentParameter(6, "ChatSessionCreated",
            EventCallback.Factory.Create<ChatSessionCreatedEventArgs>(this, OnChatSessionCreated));
        builder.AddComponentParameter(7, "IsBusyChanged",
            EventCallback.Factory.Create<IsBusyChangedEventArgs>(this, OnChatSessionIsBusyChanged));
        builder.AddComponentReferenceCapture(8, value => _chatSessionView = (ChatSessionView)value);
        builder.CloseComponent();

        // The picker is offered only before a session exists, while nothing is sending, and when
        // the persona was not fixed by the query string.
        if (_chatSession is null && !_isChatSessionBusy && !_isPersonaSetViaQueryString)
        {
            builder.OpenComponent<PersonaPicker>(9);
            builder.AddComponentParameter(10, "IsBusyChanged",
                EventCallback.Factory.Create<IsBusyChangedEventArgs>(this, args => _isPersonaPickerBusy = args.IsBusy));
            builder.AddComponentParameter(11, "SelectedPersonaChanged",
                EventCallback.Factory.Create<PersonaPickerItemSelectedEventArgs>(this, OnSelectedPersonaChanged));
            builder.CloseComponent();
        }

        builder.CloseElement();
    }

    private void CaptureChatMessageInputBox(object value)
    {
        _chatMessageInputBox = (ChatMessageInputBox)value;
    }

    /// <summary>
    /// The popup context is not used; the footer is always a single OK button.
    /// </summary>
    private RenderFragment RenderPopupFooter(IPopupElementInfo context) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex justify-content-end p-1 w-100");
        builder.OpenComponent<DxButton>(2);
        builder.AddComponentParameter(3, "CssClass", "");
        builder.AddComponentParameter(4, "RenderStyle", ButtonRenderStyle.Primary);
        builder.AddComponentParameter(5, "Text", "OK");
        builder.AddComponentParameter(6, "Click",
            EventCallback.Factory.Create<MouseEventArgs>(this, _ => _isPopupVisible = false));
        builder.AddComponentParameter(7, "SizeMode", SizeMode.Large);
        builder.CloseComponent();
        builder.CloseElement();
    };
    
    protected override void OnInitialized()
    {
        base.OnInitialized();
        // Paired with the unsubscribe in Dispose.
        AppViewModel.PropertyChanged += OnAppViewModelPropertyChanged;
    }

    /// <summary>
    /// Runs on every parameter update, so a changed query string switches persona. An unknown id
    /// leaves all state unchanged, and two personas sharing an id would make SingleOrDefault throw.
    /// </summary>
    protected override async Task OnParametersSetAsync()
    {
        await base.OnParametersSetAsync();

        if (PersonaId is not null)
        {
            var persona = (await AppState.GetPersonaPickerItemViewModels())
                .SingleOrDefault(p => p.Id == PersonaId.Value);

            if (persona is not null)
            {
                _personaId = PersonaId;
                _personaGreeting = persona?.Greeting;
                _isPersonaSetViaQueryString = true;
                // Dropping any open session makes the chat view start fresh with the new persona's
                // greeting.
                _chatSession = null;
                _chatSessionMessages = null;
            }
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        // Focuses on the first render or on request. The flag is cleared only once the box exists,
        // so a request made before capture waits for a later render.
        if (firstRender || _onNextRenderFocusInput)
            if (_chatMessageInputBox is not null)
            {
                _onNextRenderFocusInput = false;
                await _chatMessageInputBox.FocusAsync();
            }
    }

    private async Task OnChatSessionSelected(ChatSessionSelectedEventArgs args)
    {
        // Clears navigation so the chat grid replaces any persona builder view.
        await AppViewModel.ClearNavigation();

        // don't null _personaId here, case #69249
        _isPersonaSetViaQueryString = false;

        // Reselecting the current session returns here after navigation and the query-string flag
        // have already been reset, and nothing is reloaded.
        if (_chatSession == args.ChatSession)
            return;

        // The view is reset before the session reference changes.
        await _chatSessionView.Reset();

        _chatSession = args.ChatSession;
        // Messages are cleared first so a failed load never shows the previous session's messages.
        _chatSessionMessages = null;

        if (_chatSession is not null)
        {
            _isLoadingChatSession = true;
            try
            {
                // Messages load first, then the greeting. If the message call throws, the greeting
                // from the previous persona stays and the popup reports the error.
                _chatSessionMessages = await ApiClient.GetChatSessionMessageList(_chatSession.Id);
                var persona = (await AppState.GetPersonaPickerItemViewModels())
                    .SingleOrDefault(p => p.Id == _chatSession.PersonaId);
                // A persona id with no matching picker item gives a null greeting.
                _personaGreeting = persona?.Greeting;
            }
            catch (Exception exception)
            {
                Logger.LogError(exception, "Error loading Chat Session with Id {ChatSessionId}", _chatSession.Id);
                ShowPopup("Error", "There was an error loading this chat session, please try again later.");
            }
            finally
            {
                // Runs on success and on failure, so the loading panel always closes.
                _isLoadingChatSession = false;
            }
        }

        // Also reached when the selected session is null, which leaves an empty view with no
        // session.
        await _chatMessageInputBox.FocusAsync();
        StateHasChanged();
    }

    /// <summary>
    /// Raised by ChatSessionView while StartChatSession runs, which is how OnChatMessageSend learns
    /// that creation succeeded.
    /// </summary>
    private Task OnChatSessionCreated(ChatSessionCreatedEventArgs args)
    {
        _chatSession = args.ChatSession;
        _sessionListView?.AddChatSession(args.ChatSession);
        return Task.CompletedTask;
    }

    private Task OnChatSessionIsBusyChanged(IsBusyChangedEventArgs args)
    {
        // Driven by ChatSessionView; while true, the picker is hidden and the input switches to
        // its busy or cancel state.
        _isChatSessionBusy = args.IsBusy;
        return Task.CompletedTask;
    }

    private async Task OnChatMessageSend(string message)
    {
        // With no session and no persona, the message is dropped and only focus is restored.
        if (_chatSession is null)
        {
            if (_personaId is not null)
            {
                await _chatSessionView.StartChatSession(_personaId.Value, message);
                
                // _chatSession is set only through OnChatSessionCreated, so still being null after
                // the await means the session was not created.
                if (_chatSession is null)
                {
                    ShowPopup("Error", "An error occured while starting a new chat session, please try again later.");
                }
                else if (_chatSessionView.LastErrorInfo is null)
                {
                    // Renaming is attempted only when the session was created and the view
                    // recorded no error.
                    await TryAutoNameChatSession();
                }
            }
        }
        else
        {
            // The activity time is stamped and the sidebar notified before the message goes out.
            _chatSession.WhenLastActivity = DateTime.Now;
            _sessionListView.HandleSelectedItemActivity();
            await _chatSessionView.SendMessage(message);
        }
        await _chatMessageInputBox.FocusAsync();
    }

    private Task OnChatMessageSendCancel()
    {
        // Cancellation is handed to the view synchronously; the busy flag changes through its
        // IsBusyChanged callback.
        _chatSessionView.CancelSend();
        Logger.LogInformation("Cancelling request!");
        return Task.CompletedTask;
    }

    private async Task OnSelectedPersonaChanged(PersonaPickerItemSelectedEventArgs args)
    {
        // The persona is stored and a render with input focus is requested.
        _personaId = args.Selected.Id;
        _personaGreeting = args.Selected.Greeting;
        await TriggerRender(true);
    }

    private void ShowPopup(string headerText, string bodyText)
    {
        _popupHeaderText = headerText;
        _popupBodyText = bodyText;
        // Only sets state; the popup appears on the next render, which the calling event handler
        // triggers.
        _isPopupVisible = true;
    }

    private async Task TriggerRender(bool onNextRenderFocusInput = false)
    {
        // OR-assignment keeps a pending focus request from being cleared by a later call passing
        // false.
        _onNextRenderFocusInput |= onNextRenderFocusInput;
        // Schedules the render through the component's dispatcher; the short delay then yields so
        // the render can run before the caller continues.
        await InvokeAsync(StateHasChanged);
        /* brief pause for blazor to render before we continue */
        await Task.Delay(1);
    }

    private async Task TryAutoNameChatSession()
    {
        try
        {
            // Called only after a session exists. The server supplies the new name, which is
            // applied to the local session and then the sidebar; any failure is only logged and
            // the old name stays.
            var summary = await ApiClient.RenameChatSession(_chatSession!.Id);
            _chatSession.Rename(summary!);
            _sessionListView?.RenameChatSession(_chatSession);
        }
        catch (Exception e)
        {
            Logger.LogError(e, $"An error occurred in TryAutoNameChatSession(): {e.Message}");
        }
    }

    private void OnAppViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only changes to the current navigable view model matter. The re-render goes through
        // InvokeAsync because the event may fire outside the renderer's context, and the call is
        // not awaited.
        if (e.PropertyName == nameof(AppViewModel.CurrentNavigableViewModel))
            InvokeAsync(StateHasChanged);
    }

    void IDisposable.Dispose()
    {
        // Without this, the app view model would keep calling into a disposed page.
        AppViewModel.PropertyChanged -= OnAppViewModelPropertyChanged;
    }

    /// <summary>
    /// Maps a view model's type to the component that shows it, along with its parameters. Any
    /// other value, including null, gives null, and the grid is rendered instead.
    /// </summary>
    private static (Type Type, Dictionary<string,object?> Params)? GetViewModelView(INavigableViewModel? pageViewModel) =>
        pageViewModel switch
        {
            PersonaBuilderEdit viewModel => (typeof(PersonaBuilderEditView), ViewModelParam(viewModel)),
            PersonaBuilderList viewModel => (typeof(PersonaBuilderListView), ViewModelParam(viewModel)),
            _ => null,
        };
    
    /// <summary>
    /// Wraps a view model into a parameter dictionary under the key "ViewModel", so each target
    /// component must declare a parameter with that name.
    /// </summary>
    internal static Dictionary<string,object?> ViewModelParam<T>(T viewModel)
        where T : ObservableObject
    => new()
    {
        { "ViewModel", viewModel },
    };
}
