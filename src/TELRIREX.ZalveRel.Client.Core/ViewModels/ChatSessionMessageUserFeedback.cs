/*
 * Drives the feedback form for one chat message. The four trait checkboxes and the comment edit a
 * working copy held in _traits and _comment, while CurrentUserFeedback holds the last stored
 * feedback. Edit, Save, CancelEdit and Delete move the form between viewing and editing. Save and
 * a confirmed Delete send feedback through the REST client, store the value it returns and push
 * that value to the message. Setters raise change events for the derived Can* flags that the
 * commands use as CanExecute.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class ChatSessionMessageUserFeedback : ObservableObject, IViewModel
{
  private readonly ChatSessionMessage _chatSessionMessage;
  private readonly UserFeedbackTraits _defaultTraits;

  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(CanSave))]
  private string _comment;
  private UserFeedback? _currentUserFeedback;
  private bool _isBusy;
  private bool _isEditing;
  private UserFeedbackTraits _traits;

  /// <summary>
  /// With no stored feedback the form opens in editing mode with the default traits and an empty
  /// comment. Otherwise it shows the stored values until Edit is run.
  /// </summary>
  public ChatSessionMessageUserFeedback(ChatSessionMessage chatSessionMessage, UserFeedbackTraits defaultTraits, UserFeedback? currentUserFeedback)
  {
    _chatSessionMessage = chatSessionMessage;
    _defaultTraits = defaultTraits;
    _currentUserFeedback = currentUserFeedback;

    if (_currentUserFeedback == null)
    {
      _isEditing = true;
      _traits = defaultTraits;
      _comment = "";
    }
    else
    {
      _isEditing = false;
      _traits = _currentUserFeedback.Traits;
      _comment = _currentUserFeedback.Comment ?? "";
    }
  }

  public UserFeedback? CurrentUserFeedback
  {
    get => _currentUserFeedback;
    private set
    {
      // Does nothing when the value is unchanged. A change is passed on to the message, and
      // CanDelete and IsModified are raised again because both read this value.
      if (_currentUserFeedback != value)
      {
        _currentUserFeedback = value;
        _chatSessionMessage.SetUserFeedback(_currentUserFeedback);
        OnPropertyChanged(nameof(CanDelete));
        OnPropertyChanged(nameof(IsModified));
      }
    }
  }

  public bool Accuracy
  {
    get => _traits.HasFlag(UserFeedbackTraits.Accuracy);
    set => SetTraitFlagProperty(value, UserFeedbackTraits.Accuracy);
  }

  public bool Clarity
  {
    get => _traits.HasFlag(UserFeedbackTraits.Clarity);
    set => SetTraitFlagProperty(value, UserFeedbackTraits.Clarity);
  }

  public bool Completeness
  {
    get => _traits.HasFlag(UserFeedbackTraits.Completeness);
    set => SetTraitFlagProperty(value, UserFeedbackTraits.Completeness);
  }

  public bool Relevance
  {
    get => _traits.HasFlag(UserFeedbackTraits.Relevance);
    set => SetTraitFlagProperty(value, UserFeedbackTraits.Relevance);
  }

  public int CommentMaxLength => UserFeedback.Constants.CommentMaxLength;

  public bool CanCancelEdit => !IsBusy && IsEditing;
  /// <summary>
  /// Delete is offered only while editing feedback that is already stored and non-empty, so that
  /// there is something to remove.
  /// </summary>
  public bool CanDelete => !IsBusy && IsEditing && !UserFeedback.IsEmpty(CurrentUserFeedback);

  public bool CanEdit => !IsBusy && !IsEditing;
  public bool CanSave => !IsBusy && IsEditing && IsModified;

  public bool IsBusy
  {
    get => _isBusy;
    private set => SetProperty(ref _isBusy, value);
  }

  public bool IsEditing
  {
    get => _isEditing;
    private set
    {
      if (SetProperty(ref _isEditing, value))
      {
        OnPropertyChanged(nameof(CanCancelEdit));
        OnPropertyChanged(nameof(CanDelete));
        OnPropertyChanged(nameof(CanEdit));
        OnPropertyChanged(nameof(CanSave));
      }
    }
  }

  /// <summary>
  /// True when the form differs from the stored feedback; when nothing is stored, the defaults are
  /// compared instead. For example, with nothing stored, default traits and comment "" give false,
  /// while ticking a trait that is not a default gives true. The first clause also catches a switch
  /// between empty and non-empty as judged by UserFeedback.IsEmpty.
  /// </summary>
  public bool IsModified => (UserFeedback.IsEmpty(CurrentUserFeedback) != UserFeedback.IsEmpty(Traits, Comment)) ||
                            ((CurrentUserFeedback?.Traits ?? _defaultTraits) != Traits) ||
                            ((CurrentUserFeedback?.Comment ?? "") != Comment);

  private App App => _chatSessionMessage.ChatSession.App;

  /// <summary>
  /// Replacing the whole flag set raises all four checkbox properties again, since any of them may
  /// have changed.
  /// </summary>
  private UserFeedbackTraits Traits
  {
    get => _traits;
    set
    {
      if (_traits != value)
      {
        _traits = value;
        OnPropertyChanged(nameof(Accuracy));
        OnPropertyChanged(nameof(Clarity));
        OnPropertyChanged(nameof(Completeness));
        OnPropertyChanged(nameof(Relevance));
        OnPropertyChanged(nameof(CanSave));
        OnPropertyChanged(nameof(IsModified));
      }
    }
  }

  [RelayCommand(CanExecute = nameof(CanCancelEdit))]
  private Task CancelEdit(CancellationToken cancellationToken)
  {
    // Restores the stored values, or the defaults. With nothing stored the form stays in editing
    // mode, because IsEditing is set true again.
    Traits = CurrentUserFeedback?.Traits ?? _defaultTraits;
    Comment = CurrentUserFeedback?.Comment ?? "";
    IsEditing = CurrentUserFeedback == null;
    _chatSessionMessage.IsUserFeedbackVisible = false;
    return Task.CompletedTask;
  }

  [RelayCommand(CanExecute = nameof(CanDelete))]
  private Task Delete(CancellationToken cancellationToken)
  {
    // This command only opens the dialog. The removal itself happens in OnDeleteAccepted, which is
    // passed to the dialog as its callback.
    App.ShowDialog(DialogButtons.YesNo, "Confirm Deletion", "Are you sure you want to delete this feedback? This action cannot be undone.",
      OnDeleteAccepted);
    return Task.CompletedTask;
  }

  private async Task OnDeleteAccepted(CancellationToken cancellationToken)
  {
    IRestApiClient restApiClient = App.GetRestApiClient();
    IsBusy = true;

    try
    {
      // Sending null clears the feedback, and whatever the client returns becomes the stored
      // value. The form is then reset to the defaults and stays in editing mode.
      CurrentUserFeedback = await restApiClient.SetChatMessageUserFeedback(_chatSessionMessage.Id, null, cancellationToken);
      Traits = _defaultTraits;
      Comment = "";
      _chatSessionMessage.IsUserFeedbackVisible = false;
    }
    catch
    {
      // A failure leaves both the stored feedback and the form untouched. In both the success and
      // failure cases, finally clears IsBusy.
      App.ShowErrorDialog("An error occured while deleting, please try again later.");
    }
    finally
    {
      IsBusy = false;
    }
  }

  [RelayCommand(CanExecute = nameof(CanEdit))]
  private Task Edit(CancellationToken cancellationToken)
  {
    IsEditing = true;
    return Task.CompletedTask;
  }

  [RelayCommand(CanExecute = nameof(CanSave))]
  private async Task Save(CancellationToken cancellationToken)
  {
    IRestApiClient restApiClient = App.GetRestApiClient();
    IsBusy = true;

    try
    {
      // The form is reloaded from the returned value, which may differ from what was sent, and
      // then editing ends.
      CurrentUserFeedback = await restApiClient.SetChatMessageUserFeedback(_chatSessionMessage.Id, new UserFeedback(Traits, Comment), cancellationToken);
      Traits = CurrentUserFeedback?.Traits ?? _defaultTraits;
      Comment = CurrentUserFeedback?.Comment ?? "";
      IsEditing = false;
      _chatSessionMessage.IsUserFeedbackVisible = false;
    }
    catch
    {
      App.ShowErrorDialog("An error occured while saving, please try again later.");
    }
    finally
    {
      IsBusy = false;
    }
  }

  /// <summary>
  /// The compiler fills name with the calling property, for example Clarity, so that property's
  /// change is raised. The method returns early when the flag already matches. For example, traits
  /// Accuracy|Clarity with Clarity set false become Accuracy after &amp; ~Clarity.
  /// </summary>
  private void SetTraitFlagProperty(bool value, UserFeedbackTraits trait, [CallerMemberName] string name = "")
  {
    if (value == _traits.HasFlag(trait))
    {
      return;
    }

    if (value)
    {
      _traits |= trait;
    }
    else
    {
      _traits &= ~trait;
    }

    OnPropertyChanged(name);
    OnPropertyChanged(nameof(CanSave));
    OnPropertyChanged(nameof(IsModified));
  }
}
