/*
 * Tracks whether the user has acknowledged the server-configured disclaimer text and keeps that
 * acknowledgement in an optional key-value store. Setting IsActive registers the instance for
 * ClientContextLoaded, and that message triggers LoadState. The Acknowledge and Unacknowledge
 * commands write or remove the stored record and then run LoadState again, so IsAcknowledged
 * follows what the store holds after validation. A stored record counts only while its text
 * matches the current disclaimer and it is younger than the configured maximum age.
 */
using System.Diagnostics.CodeAnalysis;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class Disclaimer : ObservableRecipient, IViewModel, IRecipient<ClientContextLoaded>
{
    private readonly App _app;

    private bool _isVisible;
    private bool _isAcknowledged;

    public Disclaimer(App app)
    {
        _app = app;

        // ObservableRecipient registers the IRecipient handlers on activation; without this the
        // context-loaded message would not reach Receive.
        IsActive = true;
    }


    public bool IsVisible
    {
        get => _isVisible;
        private set
        {
            // CanAcknowledge and CanUnacknowledge are computed from this value, so their change
            // events are raised here too.
            if (SetProperty(ref _isVisible, value))
            {
                OnPropertyChanged(nameof(CanAcknowledge));
                OnPropertyChanged(nameof(CanUnacknowledge));
            }
        }
    }

    public bool IsAcknowledged
    {
        get => _isAcknowledged;
        private set
        {
            if (SetProperty(ref _isAcknowledged, value))
            {
                OnPropertyChanged(nameof(CanAcknowledge));
                OnPropertyChanged(nameof(CanUnacknowledge));
            }
        }
    }


    /// <summary>
    /// A maximum age of zero or less disables acknowledging, since any stored record would already
    /// count as expired.
    /// </summary>
    public bool CanAcknowledge => IsVisible && !IsAcknowledged && _app.ClientContext.ClientUserInterfaceSettings.DisclaimerAcknowledgementMaxAge > TimeSpan.Zero;
    public bool CanUnacknowledge => IsVisible && IsAcknowledged;

    public string Text => _app.ClientContext.ClientUserInterfaceSettings.Disclaimer ?? "";


    [RelayCommand(CanExecute = nameof(CanAcknowledge))]
    private async Task Acknowledge(CancellationToken cancellationToken)
    {
        var keyValueStore = _app.GetService<IKeyValueStore>();
        if (keyValueStore is not null)
        {
            // Stores the exact disclaimer text with a UTC timestamp so that IsValid can later
            // detect both a text change and expiry.
            var acknowledgment = new Acknowledgment(_app.ClientContext.ClientUserInterfaceSettings.Disclaimer, DateTimeOffset.UtcNow);
            await keyValueStore.SetValue(Acknowledgment.StorageKey, acknowledgment, cancellationToken);
        }

        // With no registered store nothing is saved, and LoadState then leaves IsAcknowledged
        // false.
        await LoadState(keyValueStore, cancellationToken);
    }

    [RelayCommand(CanExecute = nameof(CanUnacknowledge))]
    private async Task Unacknowledge(CancellationToken cancellationToken)
    {
        var keyValueStore = _app.GetService<IKeyValueStore>();
        if (keyValueStore is not null)
        {
            await keyValueStore.RemoveValue(Acknowledgment.StorageKey, cancellationToken);
        }

        await LoadState(keyValueStore, cancellationToken);
    }

    private async Task LoadState(IKeyValueStore? keyValueStore, CancellationToken cancellationToken)
    {
        var clientUserInterfaceSettings = _app.ClientContext.ClientUserInterfaceSettings;

        // Assigns and tests in one step. Blank or missing text hides the disclaimer and skips the
        // store entirely, leaving IsAcknowledged unchanged.
        if (IsVisible = !String.IsNullOrWhiteSpace(clientUserInterfaceSettings.Disclaimer))
        {
            // IsAcknowledged stays false while the stored record is read, and remains false if no
            // store is registered.
            IsAcknowledged = false;

            // Receive passes null, so in that case the store is resolved here.
            keyValueStore ??= _app.GetService<IKeyValueStore>();
            if (keyValueStore is not null)
            {
                var acknowledgment = await keyValueStore.GetValue<Acknowledgment>(Acknowledgment.StorageKey, cancellationToken);
                if (acknowledgment?.IsValid(clientUserInterfaceSettings) == true)
                {
                    IsAcknowledged = true;
                }
                else
                {
                    IsAcknowledged = false;

                    if (acknowledgment is not null)
                    {
                        // Invalid acknowledgment found, remove from storage
                        await keyValueStore.RemoveValue(Acknowledgment.StorageKey, cancellationToken);
                    }
                }
            }
        }
    }


    /// <summary>
    /// The message carries no cancellation token, so the default token is used and LoadState
    /// resolves the store itself.
    /// </summary>
    async void IRecipient<ClientContextLoaded>.Receive(ClientContextLoaded message)
        => await LoadState(null, default);


    private record Acknowledgment(string? Disclaimer, DateTimeOffset Timestamp)
    {
        public const string StorageKey = "Acknowledgment";

        public bool IsValid(ClientUserInterfaceSettings clientUserInterfaceSettings)
        {
            bool IsTextChanged()
                => this.Disclaimer != clientUserInterfaceSettings.Disclaimer;

            // Expired once the current time passes the stamp plus the maximum age. With a 30-day
            // maximum age, a record stamped on day 0 is still valid on day 30 and expires just
            // after.
            bool IsExpired()
                => DateTimeOffset.UtcNow > Timestamp + clientUserInterfaceSettings.DisclaimerAcknowledgementMaxAge;

            return !IsTextChanged() && !IsExpired();
        }
    }
}
