/*
 * Keeps the signed-in user's persona builders as a list of row view models, supplying the actions
 * each row calls back into. Loading queries the read-only OData container for builders created by
 * the current user, newest change first, and replaces the whole collection. IsBusyActivity holds a
 * label while loading or deleting, and IsBusy is derived from it being non-null. Deleting removes
 * the server entity first and only then drops the row, announcing PersonasChanged when a published
 * builder was removed.
 */
using TELRIREX.ZalveRel.Extensions;
using TELRIREX.ZalveRel.ODataApi;
using TELRIREX.ZalveRel.ODataApi.BusinessObjects;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using System.Collections.ObjectModel;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class PersonaBuilderList : ObservableObject, INavigableViewModel, IViewModel
{
   string? _isBusyActivity;
   PersonaBuilderListItem? _selectedItem;

   public PersonaBuilderList(
      App app
      )
   {
      App = app;
      Items = [];
      // Raises a change for Items itself on every add, remove or clear, so bindings on the
      // collection property refresh too.
      Items.CollectionChanged += (sender, e) => OnPropertyChanged(nameof(Items));
   }

   public App App { get; }
   public string? IsBusyActivity
   {
      get => _isBusyActivity;
      private set
      {
         // IsBusy has no field of its own, so it is notified here whenever the activity label
         // actually changes.
         if (SetProperty(ref _isBusyActivity, value))
         {
            OnPropertyChanged(nameof(IsBusy));
         }
      }
   }
   public bool IsBusy => IsBusyActivity != null;
   public ObservableCollection<PersonaBuilderListItem> Items { get; }

   public PersonaBuilderListItem? SelectedItem
   {
      get => _selectedItem;

      internal set
      {
         var old = _selectedItem;
         // The flags only change when the selection does: selecting B after A clears A.IsSelected
         // and sets B.IsSelected, while reselecting A touches neither.
         if (SetProperty(ref _selectedItem, value))
         {
            if (old != null)
            {
               old.IsSelected = false;
            }
            if (_selectedItem != null)
            {
               _selectedItem.IsSelected = true;
            }
         }
      }
   }

   internal async Task DeleteItemAsync(
      PersonaBuilderListItem item,
      CancellationToken cancellationToken
      )
   {
      SetBusy("Deleting...");

      // The row is removed only after the server delete returns; if it throws, the row stays and
      // the finally still clears the busy label.
      try
      {
         await DeletePersonaBuilder(App.CreateODataContainer(), item.Id, cancellationToken);

         Items.Remove(item);
      }
      finally
      {
         ClearBusy();
      }
   }

   internal static async Task DeletePersonaBuilder(
      ODataContainer odata,
      Guid personaBuilderId,
      CancellationToken cancellationToken
      )
   {
      // A builder the server no longer returns is skipped with no error, so the caller still
      // removes its row.
      if (await odata.PersonaBuilder
         .ByKey(personaBuilderId)
         .GetValueAsync(cancellationToken) is var personaBuilder and not null)
      {
         // The flag is read before the entity is deleted, and the message below is sent only after
         // the save succeeds.
         bool isPublished = personaBuilder.Status.HasFlag(PersonaBuilderStatus.Published);

         odata.DeleteObject(personaBuilder);
         await odata.SaveChangesAsync(cancellationToken);

         if (isPublished)
         {
            Messenger.Instance.Send(new PersonasChanged());
         }
      }
   }

   internal async Task EditPersonaBuilder(
      Guid personaBuilderId,
      CancellationToken cancellationToken
      )
   {
      // The edit view is pushed with the same App so it shares the client context.
      SetBusy("Loading...");
      await App.PushNavigate(new PersonaBuilderEdit(App, personaBuilderId), cancellationToken);
   }

   [RelayCommand]
   async Task CreateItem(
      CancellationToken cancellationToken
      )
   {
      await App.PushNavigate(new PersonaBuilderEdit(App, Guid.Empty), cancellationToken);
   }

   [RelayCommand]
   async Task LoadItems(
      CancellationToken cancellationToken = default
      )
   {
      SetBusy("Loading...");

      try
      {
         // The projection fetches only the columns a row needs, with PersonaId null when no
         // Persona is linked, and GetAllPagesAsync pulls every page before the rows are built.
         var items = (
            await App.CreateODataContainerReadOnly().PersonaBuilder
            .Where(x => x.CreatedById == this.App.ClientContext.UserInformation!.Id)
            .OrderByDescending(x => x.LastModifiedWhen)
            .Select(x => new
            {
               x.Id,
               x.Name,
               x.Status,
               x.Description,
               x.LastModifiedWhen,
               PersonaId = x.Persona == null ? default(Guid?) : x.Persona.Id,
            })
            .GetAllPagesAsync(cancellationToken))
            .Select(x => new PersonaBuilderListItem(
               this,
               x.Id,
               x.Name,
               x.Status,
               x.Description,
               x.LastModifiedWhen,
               x.PersonaId
               ));

         // Clearing happens only after the query finishes, so a failed or cancelled load leaves
         // the previous rows in place.
         Items.Clear();
         Items.AddRange(items);
      }
      finally
      {
         ClearBusy();
      }
   }

   void SetBusy(
      string activity
      )
   {
      IsBusyActivity = activity;
   }

   void ClearBusy()
   {
      IsBusyActivity = null;
   }

   async Task INavigableViewModel.OnActivatingAsync(
      CancellationToken cancellationToken
      )
   {
      // The list is reloaded on every activation, so returning from an edit view shows current
      // data.
      await LoadItems(cancellationToken);
   }
}
