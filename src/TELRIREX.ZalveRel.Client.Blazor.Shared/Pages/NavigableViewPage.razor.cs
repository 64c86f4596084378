/*
 * Renders the authorized /chat page in MainLayout, choosing a view component from the app's
 * current navigable view model. It subscribes to App's property changes when initialized,
 * re-renders only when that view model changes, and unsubscribes on disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using TELRIREX.ZalveRel.Client.Blazor.Components;
using TELRIREX.ZalveRel.Client.Blazor.Layouts;
using TELRIREX.ZalveRel.Client.ViewModels;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Client.Blazor.Pages;

[Authorize]
[Layout(typeof(MainLayout))]
[Route("/chat")]
public partial class NavigableViewPage : IDisposable
{
	bool _isDisposed;

	[Inject]
	ViewModels.App App { get; set; } = null!;

	protected override void OnInitialized()
	{
		App.PropertyChanged += OnAppPropertyChanged;
	}

	/// <summary>
	/// Maps the model's runtime type to a view type; null or unmapped models return false with both
	/// outputs null.
	/// </summary>
	bool TryGetSelectedView(
		[NotNullWhen(true)] out Type? viewType,
		[NotNullWhen(true)] out Dictionary<string, object?>? viewParameters)
	{
		viewType = App.CurrentNavigableViewModel switch
		{
			ChatSession => typeof(ChatSessionView),
			PersonaBuilderList => typeof(PersonaBuilderListView),
			PersonaBuilderEdit => typeof(PersonaBuilderEditView),
			TokenCounter => typeof(TokenCounterView),
			_ => null,
		};

		if (viewType is null)
		{
			viewParameters = null;
			return false;
		}

		// Each view receives the model under ChatSessionView.ViewModel's name, so all four views
		// need a parameter of that name.
		viewParameters = new Dictionary<string, object?>
		{
			[nameof(ChatSessionView.ViewModel)] = App.CurrentNavigableViewModel,
		};

		return true;
	}

	void OnAppPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// InvokeAsync runs the re-render on the renderer's context, since the event may fire from
		// elsewhere.
		if (e.PropertyName == nameof(ViewModels.App.CurrentNavigableViewModel))
			InvokeAsync(StateHasChanged);
	}

	void IDisposable.Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing)
	{
		if (!_isDisposed)
		{
			_isDisposed = true;

			if (disposing)
			{
				App.PropertyChanged -= OnAppPropertyChanged;
			}
		}
	}
}
