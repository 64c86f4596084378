/*
 * Renders one persona builder as a clickable row showing its name, description, last-modified
 * date, a status label, and a toolbar with an edit button and a "More options" dropdown that holds
 * delete. Clicking anywhere on the row navigates to the chat page for the builder's persona. Every
 * toolbar element stops click propagation, so its actions do not also trigger that navigation. The
 * status properties and helpers all branch on ViewModel.Status, so the label, icon, asterisk,
 * tooltips and delete wording change together. Edit and delete clicks are forwarded to the view
 * model's async commands, and the view keeps no state of its own beyond its injected services.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.ODataApi;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class PersonaBuilderListItemView : ViewModelViewBase<TELRIREX.ZalveRel.Client.ViewModels.PersonaBuilderListItem>
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "row justify-content-center");
            __builder.OpenElement(2, "div");
            __builder.AddAttribute(3, "class", "col-12 col-xl-8 px-0");
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "row gx-3 py-3 telrirex-hover-highlight align-items-center justify-content-center");
            // This is the row-wide click handler; NavigateToPersona does nothing for a row whose
            // view model has no PersonaId, so such rows are clickable but inert.
            __builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NavigateToPersona));
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "col-8");
            __builder.OpenElement(9, "h5");
            __builder.AddAttribute(10, "class", "text-truncate");
            __builder.AddContent(11, ViewModel.Name);
            __builder.CloseElement();
            __builder.AddMarkupContent(12, "\r\n                ");
            __builder.OpenElement(13, "div");
            __builder.AddAttribute(14, "class", "text-truncate");
            __builder.AddContent(15, ViewModel.Description);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(16, "\r\n            ");
            __builder.OpenElement(17, "div");
            __builder.AddAttribute(18, "class", "col");
            __builder.OpenElement(19, "div");
            __builder.AddAttribute(20, "class", "text-nowrap");
            // The timestamp is converted to local time and formatted with the "d" standard format,
            // which is the current culture's short date pattern, so only the date is shown and not
            // the time.
            __builder.AddContent(21, ViewModel.LastModifiedWhen.ToLocalTime().ToString("d"));
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(22, "\r\n            ");
            __builder.OpenElement(23, "div");
            __builder.AddAttribute(24, "class", "col");
            // This tooltip covers the whole status cell and stays empty unless the status is
            // neither Draft nor Private; in that case it reads "unpublished changes" to explain
            // the asterisk appended after the status text.
            __builder.AddAttribute(25, "title", GetStringForUnpublishedChangesTooltip());
            __builder.OpenElement(26, "div");
            __builder.AddAttribute(27, "class", "text-nowrap");
            __builder.OpenElement(28, "span");
            __builder.AddAttribute(29, "class", StatusIconCssClass);
            __builder.CloseElement();
            // The resulting text for each status is as follows: Draft gives a pencil icon and
            // "Draft"; Private gives a lock icon and "Only me"; any other status gives a lock
            // icon, "Only me" and a trailing "*".
            __builder.AddContent(30, " ");
            __builder.AddContent(31, StatusText);
            __builder.AddContent(32, " ");
            __builder.AddContent(33, GetStringForUnpublishedChanges());
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(34, "\r\n            ");
            __builder.OpenElement(35, "div");
            __builder.AddAttribute(36, "class", "col");
            __builder.OpenComponent<DxToolbar>(37);
            __builder.AddComponentParameter(38, "AdaptivityAutoHideRootItems", false);
            __builder.AddComponentParameter(39, "SizeMode", SizeMode.Large);
            __builder.AddAttribute(40, "Items", (RenderFragment)((RenderTreeBuilder __builder2) =>
            {
                __builder2.OpenComponent<DxToolbarItem>(41);
                __builder2.AddComponentParameter(42, "IconCssClass", "bi bi-pencil");
                __builder2.AddComponentParameter(43, "Tooltip", "Edit");
                __builder2.AddComponentParameter(44, "GroupName", "Actions");
                __builder2.AddComponentParameter(45, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, OnEditClick));
                // Stops the click from bubbling up to the row's onclick; without it, pressing Edit
                // would also navigate to the chat page.
                __builder2.AddEventStopPropagationAttribute(46, "onclick", true);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(47, "\r\n                        ");
                __builder2.OpenComponent<DxToolbarItem>(48);
                __builder2.AddComponentParameter(49, "IconCssClass", "bi bi-three-dots");
                __builder2.AddComponentParameter(50, "Tooltip", "More options");
                __builder2.AddComponentParameter(51, "GroupName", "Actions");
                __builder2.AddEventStopPropagationAttribute(52, "onclick", true);
                // A custom template renders the "More options" item as a plain button styled with
                // the toolbar's own classes and wired to the item's Click. It also stops
                // propagation, so opening the dropdown does not navigate.
                __builder2.AddAttribute(53, "Template", (RenderFragment<IToolbarItemInfo>)((context) => (RenderFragment)((__builder3) =>
                {
                    __builder3.OpenElement(54, "button");
                    __builder3.AddAttribute(55, "class", "dxbl-btn dxbl-btn-secondary dxbl-lg dxbl-toolbar-layout-block-item dxbl-toolbar-btn dxbl-toolbar-item dxbl-btn-first");
                    __builder3.AddAttribute(56, "title", context.Tooltip);
                    __builder3.AddAttribute(57, "type", "button");
                    __builder3.AddAttribute(58, "onclick", context.Click);
                    __builder3.AddEventStopPropagationAttribute(59, "onclick", true);
                    __builder3.OpenElement(60, "span");
                    __builder3.AddAttribute(61, "class", context.IconCssClass);
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                })));
                // These nested items appear in the dropdown opened by the "More options" button,
                // and Delete is the only one.
                __builder2.AddAttribute(62, "Items", (RenderFragment)((__builder3) =>
                {
                    __builder3.OpenComponent<DxToolbarItem>(63);
                    __builder3.AddComponentParameter(64, "IconCssClass", "bi bi-trash");
                    __builder3.AddComponentParameter(65, "Text", "Delete");
                    // DeleteToolTip changes its wording depending on whether the builder is still
                    // a draft.
                    __builder3.AddComponentParameter(66, "Tooltip", DeleteToolTip);
                    __builder3.AddComponentParameter(67, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, OnDeleteClick));
                    __builder3.AddEventStopPropagationAttribute(68, "onclick", true);
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
        }

        [Inject] private NavigationManager NavigationManager { get; set; }

        [Inject] private TELRIREX.ZalveRel.Client.ViewModels.App AppViewModel { get; set; }

        /// <summary>
        /// For every status other than Draft, the tooltip says the associated persona is deleted as
        /// well; Draft builders get the shorter wording.
        /// </summary>
        private string DeleteToolTip
        {
            get
            {
                if (ViewModel.Status != PersonaBuilderStatus.Draft)
                {
                    return "Delete the Persona Builder and it's associated Persona";
                }
                return "Delete the Persona Builder";
            }
        }

        /// <summary>
        /// Draft shows a pencil icon, and every other status, including Private, shows a lock.
        /// </summary>
        private string StatusIconCssClass
        {
            get
            {
                if (ViewModel.Status != PersonaBuilderStatus.Draft)
                {
                    return "bi bi-lock";
                }
                return "bi bi-pencil";
            }
        }

        /// <summary>
        /// There are only two labels: "Draft" for Draft and "Only me" for all other statuses.
        /// </summary>
        private string StatusText
        {
            get
            {
                if (ViewModel.Status != PersonaBuilderStatus.Draft)
                {
                    return "Only me";
                }
                return "Draft";
            }
        }

        private string GetIconForUnpublishedChanges()
        {
            string result;
            switch (ViewModel.Status)
            {
                case PersonaBuilderStatus.Draft:
                    result = "";
                    break;
                case PersonaBuilderStatus.Private:
                    result = "";
                    break;
                default:
                    result = "bi bi-pencil";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only statuses other than Draft and Private get the "*" marker, rendered right after the
        /// status label; both listed cases return an empty string, so nothing extra appears.
        /// </summary>
        private string GetStringForUnpublishedChanges()
        {
            string result;
            switch (ViewModel.Status)
            {
                case PersonaBuilderStatus.Draft:
                    result = "";
                    break;
                case PersonaBuilderStatus.Private:
                    result = "";
                    break;
                default:
                    result = "*";
                    break;
            }
            return result;
        }

        private string GetStringForUnpublishedChangesTooltip()
        {
            string result;
            switch (ViewModel.Status)
            {
                case PersonaBuilderStatus.Draft:
                    result = "";
                    break;
                case PersonaBuilderStatus.Private:
                    result = "";
                    break;
                default:
                    result = "unpublished changes";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Passes null as the command parameter, so the command gets no parameter from the view and
        /// the toolbar's click event args are discarded; the returned task lets the click callback
        /// await completion.
        /// </summary>
        private Task OnEditClick()
        {
            return ViewModel.EditCommand.ExecuteAsync(null!);
        }

        /// <summary>
        /// Delete follows the same pattern as edit: a null parameter, with the command's task
        /// returned to the toolbar callback.
        /// </summary>
        private Task OnDeleteClick()
        {
            return ViewModel.DeleteCommand.ExecuteAsync(null!);
        }

        /// <summary>
        /// Only builders with a PersonaId navigate. The app view model's navigation is cleared and
        /// awaited before NavigateTo runs, and the persona id goes into the query string; for
        /// example, PersonaId 42 gives "/chat?PersonaId=42".
        /// </summary>
        private async Task NavigateToPersona()
        {
            if (ViewModel.PersonaId.HasValue)
            {
                await AppViewModel.ClearNavigation();
                NavigationManager.NavigateTo($"/chat?PersonaId={ViewModel.PersonaId}");
            }
        }
    }
}
