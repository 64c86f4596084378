/*
 * Root view model that owns the child view models, a persona lookup table, a dialog stack, a
 * navigation stack and access to registered services. OnStartup loads the client context first,
 * then loads the chat session list and the persona list together, and only then sets IsReady.
 * Children talk back to this object through the messenger. A PersonaListLoaded message refills the
 * persona table, and a ChatSessionSelected message brings the chat session view to the front.
 * Navigate empties the stack one pop at a time and then pushes the target, and any view model that
 * cancels its deactivation halts the change.
 */
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public class App : ObservableRecipient, IViewModel,
    IRecipient<ChatSessionSelected>,
    IRecipient<PersonaListLoaded>
{
    private readonly IClientContextProvider _clientContextProvider;
    /// <summary>
    /// Rebuilt in full on each PersonaListLoaded message and read through GetPersonaOrDefault.
    /// </summary>
    private readonly Dictionary<Guid, Persona> _personaMap;
    private readonly IServiceProvider _serviceProvider;
    /// <summary>
    /// Works as a stack: the last element is the dialog shown as CurrentDialog.
    /// </summary>
    private readonly List<IDialog> _dialogStack = [];
    /// <summary>
    /// The last element is CurrentNavigableViewModel, and the same instance can sit in more than
    /// one slot.
    /// </summary>
    private readonly List<INavigableViewModel> _navigableViewModelStack = [];

    /// <summary>
    /// Kept as an int so Interlocked.Exchange can set it atomically; 1 means startup has already
    /// begun.
    /// </summary>
    private int _onStartupInvoked = 0;
    private bool _isClientContextLoaded = false;
    private bool _isReady = false;

    public App(IServiceProvider serviceProvider, IClientContextProvider clientContextProvider)
    {
        _serviceProvider = serviceProvider;
        _clientContextProvider = clientContextProvider;
        _personaMap = [];

        ChatSessionList = new ChatSessionList(this);
        ChatSession = new ChatSession(this);
        ChatSessionPersonaList = new ChatSessionPersonaList(this);
        Disclaimer = new Disclaimer(this);

        // ChatSession is pushed directly, so no activation event fires for this first entry.
        _navigableViewModelStack.Add(ChatSession);

        // Setting IsActive lets ObservableRecipient register this object's IRecipient handlers
        // with the messenger, so persona and session messages start arriving from here on.
        IsActive = true;
    }

    public IClientContext? ClientContext => _clientContextProvider.ClientContext;
    public ChatSessionList ChatSessionList { get; }
    public ChatSession ChatSession { get; }
    public ChatSessionPersonaList ChatSessionPersonaList { get; }
    public Disclaimer Disclaimer { get; }

    public bool IsClientContextLoaded
    {
        get => _isClientContextLoaded;
        private set
        {
            // ClientContextLoaded is sent only on a change from false to true, so setting true
            // twice sends it once.
            if (SetProperty(ref _isClientContextLoaded, value))
            {
                if (value)
                {
                    Messenger.Send(new ClientContextLoaded());
                }
            }
        }
    }

    public bool IsReady
    {
        get => _isReady;
        private set => SetProperty(ref _isReady, value);
    }

    public async Task OnStartup()
    {
        // Only the first caller gets past this point; later or concurrent calls return at once
        // without waiting for startup to finish.
        if (Interlocked.Exchange(ref _onStartupInvoked, 1) == 1)
        {
            return;
        }

        if (IsReady)
        {
            return;
        }

        await _clientContextProvider.LoadClientContext();
        // If the provider leaves ClientContext null this stays false, but the two list loads below
        // still run.
        IsClientContextLoaded = _clientContextProvider.ClientContext is not null;

        // Both loads run at the same time. If either throws, IsReady stays false, and startup
        // cannot run again because the flag above is already set.
        await Task.WhenAll(
            ChatSessionList.LoadCommand.ExecuteAsync(null),
            ChatSessionPersonaList.LoadCommand.ExecuteAsync(null)
        );

        IsReady = true;
    }

    internal Persona? GetPersonaOrDefault(Guid? personaId)
    {
        // Returns null both for a null id and for an id that is not in the current persona table.
        return personaId.HasValue && _personaMap.TryGetValue(personaId.Value, out Persona? value)
            ? value
            : null;
    }

    /// <summary>
    /// Declared async void, so the caller of Receive does not wait for the navigation or observe
    /// its exceptions.
    /// </summary>
    async void IRecipient<ChatSessionSelected>.Receive(ChatSessionSelected message)
    {
        if (CurrentNavigableViewModel != ChatSession)
        {
            await Navigate(ChatSession);
        }
    }

    void IRecipient<PersonaListLoaded>.Receive(PersonaListLoaded message)
    {
        _personaMap.Clear();
        foreach (Persona persona in message.Personas)
        {
            // Personas must have distinct Ids here, because Dictionary.Add throws on a repeated
            // key.
            _personaMap.Add(persona.Id, persona);
        }
    }

    public IDialog? CurrentDialog => _dialogStack.Count != 0 ? _dialogStack[^1] : null;

    public void ShowDialog(IDialog dialog)
    {
        _dialogStack.Add(dialog);
        OnPropertyChanged(nameof(CurrentDialog));
    }

    public void ShowDialog<T>(DialogButtons buttons, string title, T viewModel, Func<CancellationToken, Task>? onAccepted = null, Func<CancellationToken, Task>? onRejected = null) where T : IViewModel
    {
        Dialog<T> dialog = new(this, buttons, title, viewModel, onAccepted, onRejected);
        ShowDialog(dialog);
    }

    public void ShowDialog(DialogButtons buttons, string title, string message, Func<CancellationToken, Task>? onAccepted = null, Func<CancellationToken, Task>? onRejected = null)
    {
        MessageDialog dialog = new(
            this,
            buttons,
            title,
            message,
            onAccepted,
            onRejected
        );
        ShowDialog(dialog);
    }

    public void ShowErrorDialog(string message)
    {
        MessageDialog dialog = new(
            this,
            DialogButtons.Accept,
            "Error",
            message
        );
        ShowDialog(dialog);
    }

    /// <summary>
    /// A dialog can be removed from any position. The change event fires only when the top dialog
    /// is removed; for example, closing A from [A, B] leaves B current and raises nothing.
    /// </summary>
    public void CloseDialog(IDialog dialog)
    {
        bool isTopDialog = CurrentDialog == dialog;
        if (_dialogStack.Remove(dialog) && isTopDialog)
        {
            OnPropertyChanged(nameof(CurrentDialog));
        }
    }

    public INavigableViewModel? CurrentNavigableViewModel => _navigableViewModelStack.Count != 0 ? _navigableViewModelStack[^1] : null;

    /// <summary>
    /// Pops until the stack is empty, but returns true as soon as one view model refuses to
    /// deactivate, leaving that entry and everything beneath it in place.
    /// </summary>
    public async ValueTask<bool> ClearNavigation(CancellationToken cancellationToken = default)
    {
        while (_navigableViewModelStack.Count > 0)
        {
            if (await PopNavigate(cancellationToken))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Replaces the whole stack with the target. If clearing is blocked, the target is not pushed
    /// at all.
    /// </summary>
    public async ValueTask Navigate(INavigableViewModel navigableViewModel, CancellationToken cancellationToken = default)
    {
        bool cleared = await ClearNavigation(cancellationToken);
        if (!cleared)
        {
            await PushNavigate(navigableViewModel, cancellationToken);
        }
    }

    public async ValueTask<bool> PushNavigate(INavigableViewModel navigableViewModel, CancellationToken cancellationToken = default)
    {
        INavigableViewModel? oldNavigableViewModel = _navigableViewModelStack.Count != 0 ? _navigableViewModelStack[^1] : null;

        //
        // Fire navigation events
        // 

        if (await InvokeNavigableViewNavigationEvents(oldNavigableViewModel, navigableViewModel, cancellationToken))
        {
            // The old view model has notified us that it should not be navigated away from.
            return true;
        }

        //
        // Change navigation
        //

        OnPropertyChanging(nameof(CurrentNavigableViewModel));
        _navigableViewModelStack.Add(navigableViewModel);
        OnPropertyChanged(nameof(CurrentNavigableViewModel));

        return false;
    }

    public async ValueTask<bool> PopNavigate(CancellationToken cancellationToken = default)
    {
        if (_navigableViewModelStack.Count == 0)
        {
            return false;
        }


        //
        // Fire navigation events
        // 

        INavigableViewModel oldNavigableViewModel = _navigableViewModelStack[^1];
        // The entry that becomes current after the pop is the second from the top, or null if only
        // one entry remains.
        INavigableViewModel? newNavigableViewModel = _navigableViewModelStack.Count != 1 ? _navigableViewModelStack[^2] : null;

        if (await InvokeNavigableViewNavigationEvents(oldNavigableViewModel, newNavigableViewModel, cancellationToken))
        {
            // The old view model has notified us that it should not be navigated away from.
            return true;
        }
        
        //
        // Change navigation
        //

        OnPropertyChanging(nameof(CurrentNavigableViewModel));
        if (oldNavigableViewModel is IDisposable disposable)
        {
            // Counted before removal, so an instance that appears elsewhere in the stack is not
            // disposed. For example, popping X from [X, Y, X] gives a count of 2, and X is kept
            // alive.
            bool isSingleInstance = _navigableViewModelStack.Count(x => x == oldNavigableViewModel) == 1;
            _navigableViewModelStack.RemoveAt(_navigableViewModelStack.Count - 1);
            OnPropertyChanged(nameof(CurrentNavigableViewModel));
            if (isSingleInstance)
            {
                disposable.Dispose();
            }
        }
        else
        {
            _navigableViewModelStack.RemoveAt(_navigableViewModelStack.Count - 1);
            OnPropertyChanged(nameof(CurrentNavigableViewModel));
        }
        OnPropertyChanged(nameof(CurrentNavigableViewModel));

        return false;
    }

    private static async ValueTask<bool> InvokeNavigableViewNavigationEvents(INavigableViewModel? oldNavigableViewModel, INavigableViewModel? newNavigableViewModel, CancellationToken cancellationToken = default)
    {
        // Both sides are the same instance, or both are null, so neither event fires and the
        // change goes ahead.
        if (oldNavigableViewModel == newNavigableViewModel)
        {
            return false;
        }

        if (oldNavigableViewModel != null)
        {
            DeactivatingEventArgs eventArgs = new();
            // The outgoing view model can set Cancel to block navigation, and the incoming one is
            // only activated if it does not.
            await oldNavigableViewModel.OnDeactivatingAsync(eventArgs, cancellationToken);
            if (eventArgs.Cancel)
            {
                return true;
            }
        }

        if (newNavigableViewModel != null)
        {
            await newNavigableViewModel.OnActivatingAsync(cancellationToken);
        }

        return false;
    }

    public ODataApi.ODataContainer CreateODataContainer()
    {
        // Each call resolves an ODataContainer from the service provider and applies the
        // delete-link URI option to it.
        return GetRequiredService<ODataApi.ODataContainer>().ConfigureDeleteLinkUriOptionForDevExpressODataCompatability();
    }

    public ODataApi.ODataContainer CreateODataContainerReadOnly()
    {
        // This read-only variant turns off tracking and asks for minimal response metadata.
        return GetRequiredService<ODataApi.ODataContainer>()
            .ConfigureNoTracking()
            .ConfigureResponseMetadataMinimal();
    }

    public IRestApiClient GetRestApiClient() => GetRequiredService<IRestApiClient>();

    public ILogger<T> GetLogger<T>() => GetRequiredService<ILogger<T>>();

    public T? GetService<T>() => _serviceProvider.GetService<T>();

    /// <summary>
    /// GetRequiredService throws InvalidOperationException when T is not registered, whereas
    /// GetService above returns null.
    /// </summary>
    public T GetRequiredService<T>() where T : notnull => _serviceProvider.GetRequiredService<T>();
}
