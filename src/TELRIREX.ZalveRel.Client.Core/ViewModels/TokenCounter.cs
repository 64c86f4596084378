/*
 * Counts tokens in the user's input through the REST API and keeps the latest count for display.
 * Each input change starts a count when none is running, and a running count repeats until the
 * text it measured matches the current input. IsBusy feeds CanCalculateTokenCount, which gates
 * both the automatic start and the command.
 */
using TELRIREX.ZalveRel.Client.ViewModels.Actions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class TokenCounter : ObservableObject, INavigableViewModel
{
    private readonly App _app;
    private bool _isBusy;
    private int? _tokenCount;

    public TokenCounter(App app)
    {
        _app = app;
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanCalculateTokenCount))]
    [NotifyCanExecuteChangedFor(nameof(CalculateTokenCountCommand))]
    private string _input = "";

    public bool IsBusy
    {
        get => _isBusy;
        // Also raises a change for CanCalculateTokenCount, which is derived from IsBusy.
        private set
        {
            if (SetProperty(ref _isBusy, value))
            {
                OnPropertyChanged(nameof(CanCalculateTokenCount));
            }
        }
    }

    public bool CanCalculateTokenCount => !IsBusy && !string.IsNullOrEmpty(Input);

    public int? TokenCount
    {
        get => _tokenCount;
        private set => SetProperty(ref _tokenCount, value);
    }

    /// <summary>
    /// Runs with no cancellation token; edits arriving while busy are skipped here and picked up by
    /// the loop below.
    /// </summary>
    async partial void OnInputChanged(string value)
    {
        if (CanCalculateTokenCount)
        {
            await CalculateTokenCount(default);
        }
    }

    [RelayCommand(CanExecute = nameof(CanCalculateTokenCount))]
    private async Task CalculateTokenCount(CancellationToken cancellationToken)
    {
        IsBusy = true;

        try
        {
            var restApiClient = _app.GetRestApiClient();
            string input;

            // Edits made while a count runs are counted once it is done.
            do
            {
                input = Input;
                TokenCount = string.IsNullOrEmpty(input) ? 0 : await restApiClient.GetTokenCount(input, cancellationToken);
            }
            while (input != Input);
        }
        catch (Exception)
        {
            TokenCount = null;
            _app.ShowErrorDialog("An error occurred while counting the tokens, please try again later.");
        }
        finally
        {
            IsBusy = false;
        }
    }
}
