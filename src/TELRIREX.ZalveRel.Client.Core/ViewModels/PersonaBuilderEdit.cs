/*
 * A view model for editing one persona builder record (name, description, system prompt, status
 * and attached files), kept in sync with an OData service through its own container. Activation
 * either builds a local blank entity when the id is empty or loads the stored one, with its files
 * and its published persona expanded, and copies the values into the observable properties. Nearly
 * every property change recalculates whether delete, save and publish are allowed. It does this by
 * comparing the current values with the loaded entity as the saved baseline and with the published
 * persona. Saving pushes the fields and file-link changes, then rereads the entity. Going back or
 * being deactivated saves first whenever unsaved changes exist.
 */
using TELRIREX.ZalveRel.Data;
using TELRIREX.ZalveRel.Extensions;
using TELRIREX.ZalveRel.ODataApi;
using TELRIREX.ZalveRel.ODataApi.BusinessObjects;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.OData.Client;
using System.ComponentModel;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class PersonaBuilderEdit : ObservableObject, INavigableViewModel, IDisposable
{
    private readonly App _app;
    /// <summary>
    /// A non-null text marks the view model as busy and names the running activity. IsBusy and
    /// CanGoBack are derived from it.
    /// </summary>
    private string? _isBusyActivity;
    private bool _canDelete;
    private bool _canPublish;
    private bool _canSave;

    /// <summary>
    /// Guid.Empty means the record does not exist on the server yet. Activation, CanDelete and
    /// saving branch on this.
    /// </summary>
    private Guid _id;
    private PersonaBuilderStatus _status;
    [ObservableProperty]
    private string _name;
    [ObservableProperty]
    private string _description;
    [ObservableProperty]
    private string _systemPrompt;
    /// <summary>
    /// These hold the published persona's values, or null when there is none. CalculateCanPublish
    /// compares the editor fields against them.
    /// </summary>
    private string? _publishedName;
    private string? _publishedDescription;
    private string? _publishedSystemPrompt;

    private readonly ODataContainer _odata;
    /// <summary>
    /// This is the entity tracked by _odata and the saved baseline for change detection. It is null
    /// until activation runs.
    /// </summary>
    private PersonaBuilder? _entity;

    private bool _isDisposed;

    public PersonaBuilderEdit(App app, Guid personaBuilderId)
    {
        _app = app;
        _id = personaBuilderId;
        _status = PersonaBuilderStatus.Draft;
        _name = string.Empty;
        _description = string.Empty;
        _systemPrompt = string.Empty;
        _odata = app.CreateODataContainer();

        var settings = _app.ClientContext.PersonaBuilderSettings;
        // The limits come from the client settings. Forwarding the list's PropertyChanged makes
        // upload progress trigger a recalculation of the Can flags.
        Files = new FileUploadList(_app, settings.AllowedFileExtensions, settings.MaxFileCount, settings.MaxFileSize);
        Files.PropertyChanged += OnFilesPropertyChanged;
    }

    #region Properties

    public bool CanGoBack => !IsBusy;

    public string? IsBusyActivity
    {
        get => _isBusyActivity;
        // Every command's CanExecute reads busy state, so all four commands are re-queried here.
        // The change itself also reaches the OnPropertyChanged override, which recalculates the
        // Can flags.
        private set
        {
            if (SetProperty(ref _isBusyActivity, value))
            {
                OnPropertyChanged(nameof(IsBusy));
                OnPropertyChanged(nameof(CanGoBack));
                DeleteCommand.NotifyCanExecuteChanged();
                GoBackCommand.NotifyCanExecuteChanged();
                PublishCommand.NotifyCanExecuteChanged();
                SaveCommand.NotifyCanExecuteChanged();
            }
        }
    }

    public bool CanDelete
    {
        get => _canDelete;
        private set
        {
            if (SetProperty(ref _canDelete, value))
                DeleteCommand.NotifyCanExecuteChanged();
        }
    }

    public bool CanPublish
    {
        get => _canPublish;
        private set
        {
            if (SetProperty(ref _canPublish, value))
                PublishCommand.NotifyCanExecuteChanged();
        }
    }

    public bool CanSave
    {
        get => _canSave;
        private set
        {
            if (SetProperty(ref _canSave, value))
                SaveCommand.NotifyCanExecuteChanged();
        }
    }

    public bool IsBusy => IsBusyActivity != null;

    public Guid Id
    {
        get => _id;
        private set => SetProperty(ref _id, value);
    }

    public PersonaBuilderStatus Status
    {
        get => _status;
        private set => SetProperty(ref _status, value);
    }

    public FileUploadList Files { get; }

    #endregion

    #region INavigableViewModel Members

    /// <summary>
    /// For a new record this only seeds a local entity from the current empty values, so change
    /// detection has a baseline without a server call. That entity is attached to the container
    /// only when Save runs.
    /// </summary>
    async Task INavigableViewModel.OnActivatingAsync(CancellationToken cancellationToken)
    {
        try
        {
            SetBusy("Loading...");

            if (Id == Guid.Empty)
            {
                _entity = new PersonaBuilder();
                _entity.Status = Status;
                _entity.Name = Name;
                _entity.Description = Description;
                _entity.SystemPrompt = SystemPrompt;
            }
            else
            {
                _entity = await LoadEntity(_odata, Id, cancellationToken);
                ReadEntityProperties();
            }
        }
        finally
        {
            ClearBusy();
        }
    }

    /// <summary>
    /// Save reports its own failures in a dialog instead of throwing them, so deactivation
    /// continues even when saving fails.
    /// </summary>
    async Task INavigableViewModel.OnDeactivatingAsync(DeactivatingEventArgs eventArgs, CancellationToken cancellationToken)
    {
        if (CanSave)
            await Save(cancellationToken);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// The unsaved-changes check runs once and feeds both flags. Save needs changes, while publish
    /// needs none.
    /// </summary>
    private void CalculateCans()
    {
        CanDelete = CalculateCanDelete();

        var hasUnsavedChanges = CalculateHasUnsavedChanges();
        CanSave = CalculateCanSave(hasUnsavedChanges);
        CanPublish = CalculateCanPublish(hasUnsavedChanges);
    }

    private bool CalculateCanDelete()
    {
        return Id != Guid.Empty;
    }

    private bool CalculateCanSave(bool hasUnsavedChanges)
    {
        return !IsBusy && !Files.IsBusy && hasUnsavedChanges;
    }

    /// <summary>
    /// For a record already published, publishing also needs some difference from the published
    /// persona. For example, if the published Name is "A" and the current Name is "A", with the
    /// same description, prompt and files, the result is false.
    /// </summary>
    private bool CalculateCanPublish(bool hasUnsavedChanges)
    {
        var result = !IsBusy && !Files.IsBusy && !string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(SystemPrompt) && !hasUnsavedChanges;

        if (Status.HasFlag(PersonaBuilderStatus.Published))
        {
            result = result && (Name != _publishedName
                             || Description != _publishedDescription
                             || SystemPrompt != _publishedSystemPrompt
                             || TryFindUnpublishedFileChanges(out var _, out var _));
        }

        return result;
    }

    private bool CalculateHasUnsavedChanges()
    {
        if (_entity == null)
            return !string.IsNullOrEmpty(Name)
                && !string.IsNullOrEmpty(Description)
                && !string.IsNullOrEmpty(SystemPrompt)
                && Files.Count == 0;

        // Comparing against the entity includes Status and the set of completed upload ids, not
        // just the text fields.
        return Status != _entity.Status
            || Name != _entity.Name
            || Description != _entity.Description
            || SystemPrompt != _entity.SystemPrompt
            || TryFindUnsavedFileChanges(out var _, out var _);
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private Task Delete(CancellationToken cancellationToken)
    {
        var text = Status.HasFlag(PersonaBuilderStatus.Published)
            ? $"Are you sure you want to delete \"{Name}\"? This will also delete the published Persona. This action cannot be undone."
            : $"Are you sure you want to delete \"{Name}\"? This action cannot be undone.";

        _app.ShowDialog(DialogButtons.YesNo, "Confirm Deletion", text, OnDeleteAccepted);

        return Task.CompletedTask;
    }

    /// <summary>
    /// The delete runs on a new container instead of _odata. Navigation pops only after the delete
    /// succeeds. An exception still clears busy and then propagates.
    /// </summary>
    private async Task OnDeleteAccepted(CancellationToken cancellationToken)
    {
        SetBusy("Deleting...");

        try
        {
            await PersonaBuilderList.DeletePersonaBuilder(_app.CreateODataContainer(), Id, cancellationToken);
            await _app.PopNavigate(cancellationToken);
        }
        finally
        {
            ClearBusy();
        }
    }

    [RelayCommand(CanExecute = nameof(CanGoBack))]
    private async Task GoBack(CancellationToken cancellationToken)
    {
        if (CanSave)
            await Save(cancellationToken);

        await _app.PopNavigate(cancellationToken);
    }

    [RelayCommand(CanExecute = nameof(CanPublish))]
    private async Task Publish(CancellationToken cancellationToken)
    {
        try
        {
            SetBusy("Publishing...");
            Exception? error = null;

            try
            {
                var response = await _odata.PersonaBuilder.ByKey(Id)
                                                          .Publish()
                                                          .ExecuteAsync(cancellationToken);

                error = response.Error;
            }
            catch (Exception ex)
            {
                error = ex;
                // continues below
            }

            if (error != null)
            {
                _app.ShowErrorDialog("An error occured while publishing, please try again later.");
                return;
            }

            Messenger.Instance.Send(new PersonasChanged());
            await _app.PopNavigate(cancellationToken);
        }
        finally
        {
            ClearBusy();
        }
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private async Task Save(CancellationToken cancellationToken)
    {
        try
        {
            SetBusy("Saving...");
            await PerformSpecialODataClientCreateUpdateProcedure(cancellationToken);
        }
        catch
        {
            if (Id == Guid.Empty)
            {
                _odata.ClearEntityTracker();
                _entity = new PersonaBuilder();
                _entity.Status = PersonaBuilderStatus.Draft;
                _entity.Name = string.Empty;
                _entity.Description = string.Empty;
                _entity.SystemPrompt = string.Empty;
            }
            else
            {
                _odata.ClearEntityTracker();
                _entity = await LoadEntity(_odata, Id, cancellationToken);
            }

            _app.ShowErrorDialog("An error occured while saving, please try again later.");
        }
        finally
        {
            ClearBusy();
        }
    }

    /// <summary>
    /// Any change inside the upload list is re-raised as a change of Files, which the override
    /// below turns into a recalculation.
    /// </summary>
    private void OnFilesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Files)));
    }

    /// <summary>
    /// The Can flags are skipped because setting them raises this same notification, and
    /// recalculating on those would recurse. Every other named property, including the generated
    /// Name, Description and SystemPrompt, triggers CalculateCans.
    /// </summary>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        switch (e.PropertyName)
        {
            case null:
            case nameof(CanDelete):
            case nameof(CanSave):
            case nameof(CanPublish):
                return;
            default:
                CalculateCans();
                return;
        }
    }

    private static async Task<PersonaBuilder> LoadEntity(ODataContainer odata, Guid id, CancellationToken cancellationToken)
    {
        // The persona's files are expanded too, because TryFindUnpublishedFileChanges compares the
        // upload list against them.
        return await odata.PersonaBuilder.ByKey(id).Expand("Files").Expand("Persona($expand=Files)").GetValueAsync(cancellationToken);
    }

    /// <summary>
    /// Each setter raises a change and therefore a recalculation. The upload list is cleared when
    /// the entity has no files. Otherwise only entity files whose ids land in inEntityOnly are
    /// added, so rereading after a save does not add duplicates of completed uploads.
    /// </summary>
    private void ReadEntityProperties()
    {
        Id = _entity!.Id;
        Status = _entity.Status;
        Name = _entity.Name;
        Description = _entity.Description;
        SystemPrompt = _entity.SystemPrompt;

        if (_entity.Files == null || _entity.Files.Count == 0)
        {
            Files.Clear();
        }
        else
        {
            if (Algorithms.TryFindSetExceptions(_entity.Files.Select(x => x.Id), Files.EnumerateCompletedFileIds(), out var inEntityOnly, out var _))
            {
                foreach (var file in _entity.Files.Where(x => inEntityOnly.Contains(x.Id)))
                    Files.AddCompleted(file);
            }
        }

        if (_entity.Persona == null)
        {
            _publishedName = null;
            _publishedDescription = null;
            _publishedSystemPrompt = null;
        }
        else
        {
            _publishedName = _entity.Persona.Name;
            _publishedDescription = _entity.Persona.Description;
            _publishedSystemPrompt = _entity.Persona.SystemPrompt;
        }
    }

    private void ClearBusy()
    {
        IsBusyActivity = null;
    }

    private void SetBusy(string activity)
    {
        IsBusyActivity = activity;
    }

    /// <summary>
    /// Wrapping _entity in a DataServiceCollection lets the client track the property assignments
    /// below. The callback turns a removal from Files into DeleteLink, so only the link is removed
    /// and not the file entity. Returning true marks that change as handled.
    /// </summary>
    private async Task PerformSpecialODataClientCreateUpdateProcedure(CancellationToken cancellationToken)
    {
        // Nothing is saved before activation has created or loaded the entity.
        if (_entity == null)
            return;

        var collection = new DataServiceCollection<PersonaBuilder>(_odata, nameof(ODataContainer.PersonaBuilder), null,
            args =>
            {
                if (args is { Action: System.Collections.Specialized.NotifyCollectionChangedAction.Remove,
                              PropertyName: nameof(PersonaBuilder.Files) })
                {
                    _odata.DeleteLink(args.SourceEntity, args.PropertyName, args.TargetEntity);
                    return true;
                }

                return false;
            });

        collection.Add(_entity);

        _entity.Name = Name;
        _entity.Description = Description;
        _entity.SystemPrompt = SystemPrompt;

        // A new record is posted first so it gets a server id before any file links are added to
        // it.
        if (_entity.Id == Guid.Empty)
        {
            await _odata.SaveChangesAsync(SaveChangesOptions.PostOnlySetProperties, cancellationToken);
        }

        if (TryFindUnsavedFileChanges(out var fileIdsToAdd, out var fileIdsToRemove))
        {
            if (fileIdsToRemove.Count > 0)
                _entity.Files.RemoveAll(x => fileIdsToRemove.Contains(x.Id));

            if (fileIdsToAdd.Count > 0)
            {
                // For two ids the filter reads Id in ('<id1>','<id2>'). The files are fetched as
                // entities so the collection can link them.
                var filter = "Id in (" + string.Join(',', fileIdsToAdd.Select(x => $"'{x}'")) + ")";
                var files = await _odata.File.AddQueryOption("$filter", filter).GetAllPagesAsync(cancellationToken);
                _entity.Files.AddRange(files);
            }
        }

        // The second save sends the link changes, and the field updates for existing records.
        // Rereading afterwards syncs the id, the properties and the upload list with the saved
        // entity.
        await _odata.SaveChangesAsync(SaveChangesOptions.PostOnlySetProperties, cancellationToken);
        ReadEntityProperties();
    }

    /// <summary>
    /// This compares completed upload ids with the entity's file ids, treating missing files as an
    /// empty set. The first output lists ids to link, and the second lists ids to unlink.
    /// </summary>
    private bool TryFindUnsavedFileChanges(out HashSet<Guid> fileIdsToAdd, out HashSet<Guid> fileIdsToRemove)
    {
        return Algorithms.TryFindSetExceptions(Files.EnumerateCompletedFileIds(), _entity?.Files?.Select(x => x.Id) ?? [], out fileIdsToAdd, out fileIdsToRemove);
    }

    private bool TryFindUnpublishedFileChanges(out HashSet<Guid> fileIdsToAdd, out HashSet<Guid> fileIdsToRemove)
    {
        // This is the same comparison, but against the published persona's files, to detect file
        // changes not yet published.
        return Algorithms.TryFindSetExceptions(Files.EnumerateCompletedFileIds(), _entity?.Persona?.Files?.Select(x => x.Id) ?? [], out fileIdsToAdd, out fileIdsToRemove);
    }

    #endregion

    #region IDisposable

    void IDisposable.Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// _isDisposed makes repeated calls do nothing. The handler is detached before the list is
    /// disposed so that no further notifications reach this view model.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!_isDisposed)
        {
            _isDisposed = true;

            if (disposing)
            {
                Files.PropertyChanged -= OnFilesPropertyChanged;
                Files.Dispose();
            }
        }
    }

    #endregion
}
