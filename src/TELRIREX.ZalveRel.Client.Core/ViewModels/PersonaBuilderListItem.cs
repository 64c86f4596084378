/*
 * Represents one persona builder row, holding values copied from the server and raising change
 * notifications when they are replaced. Commands on the row forward to the owning
 * PersonaBuilderList for editing, deleting and selecting. Deletion first asks for confirmation
 * through a Yes/No dialog, and only the accept callback starts the actual delete.
 */
using TELRIREX.ZalveRel.ODataApi;
using TELRIREX.ZalveRel.ODataApi.BusinessObjects;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class PersonaBuilderListItem : ObservableObject, IViewModel
{
   /// <summary>
   /// The owning list, which performs edits, deletes and selection for this row and exposes the App
   /// used for dialogs.
   /// </summary>
   readonly PersonaBuilderList _parent;
   Guid _id;
   string _name;
   PersonaBuilderStatus _status;
   string _description;
   DateTimeOffset _lastModifiedWhen;
   Guid? _personaId;
   /// <summary>
   /// The generated IsSelected property is set by the parent's SelectedItem setter, not by this
   /// class.
   /// </summary>
   [ObservableProperty]
   bool _isSelected;
   [ObservableProperty]
   bool _isDeleteConfirmationPopupVisible;

   public PersonaBuilderListItem(
      PersonaBuilderList parent,
      Guid id,
      string name,
      PersonaBuilderStatus status,
      string description,
      DateTimeOffset lastModifiedWhen,
      Guid? personaId
      )
   {
      _parent = parent;
      _id = id;
      _name = name;
      _status = status;
      _description = description;
      _lastModifiedWhen = lastModifiedWhen;
      _personaId = personaId;
   }

   public Guid Id
   {
      get => _id;
      private set => SetProperty(ref _id, value);
   }

   public string Name
   {
      get => _name;
      private set => SetProperty(ref _name, value);
   }

   public PersonaBuilderStatus Status
   {
      get => _status;
      private set => SetProperty(ref _status, value);
   }

   public string Description
   {
      get => _description;
      private set => SetProperty(ref _description, value);
   }

   public DateTimeOffset LastModifiedWhen
   {
      get => _lastModifiedWhen;
      private set => SetProperty(ref _lastModifiedWhen, value);
   }

   public Guid? PersonaId
   {
      get => _personaId;
      private set => SetProperty(ref _personaId, value);
   }

   public void UpdateFromEntity(
      PersonaBuilder personaBuilder
      )
   {
      // Each setter raises a change only when its value differs; PersonaId is left as it was.
      Id = personaBuilder.Id;
      Name = personaBuilder.Name;
      Status = personaBuilder.Status;
      Description = personaBuilder.Description;
      LastModifiedWhen = personaBuilder.LastModifiedWhen;
   }

   [RelayCommand]
   async Task EditAsync(
      CancellationToken cancellationToken
      )
   {
      await _parent.EditPersonaBuilder(Id, cancellationToken);
   }

   [RelayCommand]
   Task Delete(
      CancellationToken cancellationToken
      )
   {
      // The warning is chosen by the Published flag, the same flag that makes the delete send
      // PersonasChanged.
      string message = Status.HasFlag(PersonaBuilderStatus.Published)
         ? $"Are you sure you want to delete \"{Name}\"? This will also delete the published Persona. This action cannot be undone."
         : $"Are you sure you want to delete \"{Name}\"? This action cannot be undone.";

      // OnDeleteAccepted is passed as the accept callback, so nothing is deleted until the user
      // confirms.
      _parent.App.ShowDialog(
         DialogButtons.YesNo,
         "Confirm Deletion",
         message,
         OnDeleteAccepted,
         null
         );

      // The command finishes as soon as the dialog is shown, without waiting for the user's
      // answer.
      return Task.CompletedTask;
   }

   async Task OnDeleteAccepted(
      CancellationToken cancellationToken
      )
   {
      await _parent.DeleteItemAsync(this, cancellationToken);
   }

   [RelayCommand]
   Task SelectAsync(
      CancellationToken cancellationToken
      )
   {
      // The parent's setter clears the previously selected row and flags this one.
      _parent.SelectedItem = this;

      return Task.CompletedTask;
   }
}
