/*
 * Wraps one persona as a selectable list row that shows its prerendered description and greeting
 * and opens a detail dialog. Selection lives only in the parent list, so a row writes its own
 * selection there and relies on NotifyListSelectionChanged to refresh its IsSelected binding.
 */
using System.Diagnostics.CodeAnalysis;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.RestApi.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Markdig.Syntax;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public partial class ChatSessionPersonaListItem(ChatSessionPersonaList list, Persona persona, string descriptionHtml, MarkdownDocument greetingMarkdown)
    : ObservableObject, IViewModel
{
    private readonly ChatSessionPersonaList _parentList = list;


    internal Persona Persona { get; } = persona;


    public Guid Id => Persona.Id;

    public string Name => Persona.Name;
    /// <summary>
    /// Maps the name "Chat" to an empty string so that row sorts ahead of every other name, for
    /// example before "Alpha".
    /// </summary>
    public string NameSortable => Name == "Chat" ? "" : Name;

    public string DescriptionHtml { get; } = descriptionHtml;

    public MarkdownDocument GreetingMarkdown { get; } = greetingMarkdown;


    /// <summary>
    /// Computed by reference comparison, so it raises no change event by itself;
    /// NotifyListSelectionChanged does that.
    /// </summary>
    public bool IsSelected => this == _parentList.SelectedItem;

    internal void NotifyListSelectionChanged()
    {
        OnPropertyChanged(nameof(IsSelected));
    }


    [RelayCommand]
    private Task Select()
    {
        _parentList.SelectedItem = this;
        return Task.CompletedTask;
    }


    [RelayCommand]
    private Task ShowDetails()
    {
        // The detail view model receives only the id and loads the full persona itself.
        var viewModel = new ChatSessionPersonaListItemDetail(_parentList.App, Id);
        _parentList.App.ShowDialog(DialogButtons.Accept, "Persona Detail", viewModel);
        return Task.CompletedTask;
    }
}
