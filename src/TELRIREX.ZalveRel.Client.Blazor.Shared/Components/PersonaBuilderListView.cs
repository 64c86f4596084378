/*
 * Renders the persona dashboard: a heading, a "Create New Persona" button bound to the list view
 * model's CreateItemCommand, and one PersonaBuilderListItemView per entry in ViewModel.Items. A
 * loading panel overlays the list while the view model is busy. The list view model supplies the
 * items and busy state, and each row handles its own clicks and commands.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class PersonaBuilderListView : ViewModelViewBase<TELRIREX.ZalveRel.Client.ViewModels.PersonaBuilderList>
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            // The loading panel's PositionTarget selector points at this id, so renaming it would
            // detach the overlay from the list.
            __builder.AddAttribute(1, "id", "persona-builder-list");
            __builder.AddAttribute(2, "class", "container-fluid h-100 overflow-auto");
            __builder.AddMarkupContent(3, "<div class=\"row text-center pt-4\"><h1>Persona Dashboard</h1></div>\r\n\r\n    ");
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "row justify-content-center p-3");
            __builder.OpenElement(6, "div");
            __builder.AddAttribute(7, "class", "col-auto");
            __builder.OpenComponent<CommandButton>(8);
            __builder.AddComponentParameter(9, "CssClass", "rounded-0 px-5 py-3");
            __builder.AddComponentParameter(10, "Text", "Create New Persona");
            __builder.AddComponentParameter(11, "SizeMode", SizeMode.Large);
            __builder.AddComponentParameter(12, "RenderStyleMode", ButtonRenderStyleMode.Contained);
            __builder.AddComponentParameter(13, "Command", ViewModel.CreateItemCommand);
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(14, "\r\n\r\n    ");
            __builder.OpenElement(15, "div");
            __builder.AddAttribute(16, "class", "container-xxl");
            // When Items is empty, only the heading and the create button appear.
            foreach (PersonaBuilderListItem m in ViewModel.Items)
            {
                __builder.OpenComponent<PersonaBuilderListItemView>(17);
                __builder.AddComponentParameter(18, "ViewModel", m);
                // Keying on the view model instance lets Blazor match each row to its item when
                // items are added, removed or reordered, instead of reusing row components by
                // position.
                __builder.SetKey(m);
                __builder.CloseComponent();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(19, "\r\n\r\n");
            __builder.OpenComponent<DxLoadingPanel>(20);
            __builder.AddComponentParameter(21, "ApplyBackgroundShading", true);
            __builder.AddComponentParameter(22, "IsContentBlocked", true);
            __builder.AddComponentParameter(23, "IndicatorAreaVisible", false);
            __builder.AddComponentParameter(24, "SizeMode", SizeMode.Medium);
            __builder.AddComponentParameter(25, "PositionTarget", "#persona-builder-list");
            // The panel shows IsBusyActivity as its message with the indicator area hidden, and it
            // shades and blocks the list beneath it only while IsBusy is true.
            __builder.AddComponentParameter(26, "Text", ViewModel.IsBusyActivity);
            __builder.AddComponentParameter(27, "Visible", ViewModel.IsBusy);
            __builder.CloseComponent();
        }
    }
}
