/*
 * Renders a clickable card showing a persona's name and HTML description, and renders nothing when
 * no view model is given. Clicking anywhere on the card raises Selected with the view model. A
 * Details link is rendered only when a ShowDetailsClicked handler is bound, and clicking it raises
 * that event instead of selecting the persona.
 */
using TELRIREX.ZalveRel.Web.Shared.ViewModels;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Web.Shared.Components
{
    public class PersonaPickerItem : ComponentBase
    {
        [Parameter]
        public string? CssClass { get; set; }

        [Parameter]
        public PersonaInfoViewModel? ViewModel { get; set; }

        [Parameter]
        public EventCallback<PersonaPickerItemSelectedEventArgs> Selected { get; set; }

        [Parameter]
        public EventCallback<PersonaPickerItemDetailsClickedEventArgs> ShowDetailsClicked { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (ViewModel == null)
                return;

            builder.OpenElement(0, "div");
            // CssClass is appended after a trailing space, and a null value adds nothing.
            builder.AddAttribute(1, "class", "card h-100 overflow-hidden rounded-2 shadow-sm " + CssClass);
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
            builder.AddAttribute(3, "style", "min-height:280px;max-height:280px;");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "card-body h-100 overflow-hidden ");

            builder.OpenElement(6, "h4");
            builder.AddAttribute(7, "class", "card-title");
            builder.AddContent(8, ViewModel.Name);
            builder.CloseElement();

            builder.OpenElement(9, "p");
            builder.AddAttribute(10, "class", "card-text");
            // The description is inserted as raw markup rather than as encoded text.
            builder.AddContent(11, new MarkupString(ViewModel.DescriptionHtml));
            builder.CloseElement();

            builder.CloseElement();

            if (ShowDetailsClicked.HasDelegate)
            {
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "d-flex align-self-end flex-column h-10 p-3 pb-3 text-shadow-1");
                // Stops clicks in the details area from bubbling up to the card's onclick, so
                // pressing Details does not also select the persona.
                builder.AddEventStopPropagationAttribute(19, "onclick", true);

                builder.OpenComponent<DxButton>(14);
                builder.AddComponentParameter(15, "RenderStyle", ButtonRenderStyle.Link);
                builder.AddComponentParameter(16, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickDetails));
                // The button's content is passed as a render fragment holding the fixed
                // "Details..." text.
                builder.AddAttribute(17, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(18, "Details...")));
                builder.CloseComponent();

                builder.CloseElement();
            }

            builder.CloseElement();
        }

        /// <summary>
        /// Requires both a bound handler and a view model, so a click with no view model raises
        /// nothing.
        /// </summary>
        private async Task OnClick(MouseEventArgs args)
        {
            if (Selected.HasDelegate && ViewModel != null)
                await Selected.InvokeAsync(new PersonaPickerItemSelectedEventArgs(ViewModel));
        }

        /// <summary>
        /// Raises the event only when a handler is bound, and passes the current view model as it
        /// is.
        /// </summary>
        private async Task OnClickDetails(MouseEventArgs args)
        {
            if (ShowDetailsClicked.HasDelegate)
                await ShowDetailsClicked.InvokeAsync(new PersonaPickerItemDetailsClickedEventArgs(ViewModel));
        }
    }
}
