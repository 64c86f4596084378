/*
 * Loads the persona list from the REST client, renders each description to HTML, parses each
 * greeting, sorts by NameSortable and selects the first item. As an active messenger recipient it
 * reloads on PersonasChanged and raises IsUsageSummaryVisible again on ClientContextLoaded.
 * Selection changes are broadcast as PersonaSelected messages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class ChatSessionPersonaList : ObservableRecipient, IViewModel, IRecipient<ClientContextLoaded>, IRecipient<PersonasChanged>
{
  private bool _isBusy;
  private List<ChatSessionPersonaListItem> _items;
  private ChatSessionPersonaListItem? _selectedItem;

  public ChatSessionPersonaList(App app)
  {
    App = app;
    _items = new List<ChatSessionPersonaListItem>();
    // Setting IsActive registers the IRecipient handlers with the messenger, so messages reach
    // this object from construction onward.
    IsActive = true;
  }

  public App App { get; }

  public bool IsUsageSummaryVisible => App.IsClientContextLoaded;

  public bool IsBusy
  {
    get => _isBusy;
    private set => SetProperty(ref _isBusy, value);
  }

  public IReadOnlyList<ChatSessionPersonaListItem> Items
  {
    get => _items;
    private set => SetProperty(ref _items, (List<ChatSessionPersonaListItem>)value);
  }

  internal ChatSessionPersonaListItem? SelectedItem
  {
    get => _selectedItem;
    set
    {
      // The old item is captured before the field changes, so that both the old and the new item
      // can update their selection state. Nothing is sent when the value is unchanged.
      ChatSessionPersonaListItem? oldSelectedItem = SelectedItem;

      if (SetProperty(ref _selectedItem, value))
      {
        oldSelectedItem?.NotifyListSelectionChanged();
        value?.NotifyListSelectionChanged();
        Messenger.Send(new PersonaSelected(value?.Persona));
      }
    }
  }

  [RelayCommand]
  private async Task Load(CancellationToken cancellationToken)
  {
    IsBusy = true;

    try
    {
      IRestApiClient client = App.GetRestApiClient();
      IMarkdownService markdownService = App.GetRequiredService<IMarkdownService>();
      List<Persona>? personaList = await client.GetPersonaList(cancellationToken);

      // A null list leaves the current items and selection as they were.
      if (personaList == null)
      {
        return;
      }

      IEnumerable<ChatSessionPersonaListItem> items = personaList
        .Select(x =>
        {
          // A blank description skips rendering and becomes an empty string.
          string descriptionHtml = string.IsNullOrWhiteSpace(x.Description) ? "" : markdownService.RenderMarkdownToHtml(x.Description);
          Markdig.Syntax.MarkdownDocument greetingAst = markdownService.Parse(x.Greeting);
          return new ChatSessionPersonaListItem(this, x, descriptionHtml, greetingAst);
        })
        .OrderBy(x => x.NameSortable);

      Items = items.ToList();
      Messenger.Send(new PersonaListLoaded(personaList));
      // An empty list selects null, which still sends PersonaSelected(null) if an item was
      // selected before.
      SelectedItem = Items.FirstOrDefault();
    }
    finally
    {
      IsBusy = false;
    }
  }

  void IViewModel.OnBeforeRender(bool firstRender)
  {
    // On first render the current selection is sent again, null included, so that it reaches
    // listeners registered after the selection last changed.
    if (firstRender)
    {
      Messenger.Send(new PersonaSelected(SelectedItem?.Persona));
    }
  }

  void IRecipient<ClientContextLoaded>.Receive(ClientContextLoaded message)
  {
    OnPropertyChanged(nameof(IsUsageSummaryVisible));
  }

  async void IRecipient<PersonasChanged>.Receive(PersonasChanged message)
  {
    try
    {
      // Nothing awaits this handler, so errors from the reload are caught here and shown in a
      // dialog. Load's finally has already cleared IsBusy.
      await LoadCommand.ExecuteAsync(null);
    }
    catch
    {
      App.ShowErrorDialog("An error occurred while loading the personas, please try again later.");
    }
  }
}
