/*
 * Builds the persona chooser page: a title, an optional time-saved summary, a responsive grid with
 * one item view per entry in ViewModel.Items, and a loading overlay. The summary reads the firm
 * and user durations from the client context's UsageSummary and turns them into hour strings
 * through FormatTimeSaved. The grid and the overlay are tied together by one generated element id.
 * The scroll view carries that id, and the DxLoadingPanel targets it with an "#id" selector, so
 * while ViewModel.IsBusy is true the panel shades and blocks only the scroll container.
 */
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.RestApi.Models;
using DevExpress.Blazor;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class ChatSessionPersonaListView : ViewModelViewBase<ViewModels.ChatSessionPersonaList>
{
    /// <summary>
    /// Generated once per component instance, so the scroll view's Id and the loading panel's
    /// PositionTarget selector stay in step on every render.
    /// </summary>
    private string _containerElementId = Utils.GenerateUniqueId();

    /// <summary>
    /// At the largest breakpoint the grid has three columns, so three or more items fill a row and
    /// need no centering. With fewer items, for example two, the row gets "justify-content-center"
    /// so the cards sit in the middle instead of against the left edge.
    /// </summary>
    private string GalleryJustificationCssClass => ViewModel.Items.Count >= 3 ? "" : "justify-content-center";

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<VerticalScrollView>(0);
        __builder.AddComponentParameter(1, "Id", _containerElementId);
        __builder.AddComponentParameter(2, "CssClass", "container-fluid w-100");
        __builder.AddAttribute(
            3,
            "ChildContent",
            (RenderFragment)(__builder2 =>
            {
                __builder2.AddMarkupContent(4, "<div class=\"row text-center pt-4\"><h1>Chat TELRIREX</h1></div>\r\n\r\n    ");
                
                if (this.ViewModel.IsUsageSummaryVisible)
                {
                    __builder2.AddMarkupContent(5, "<div class=\"row text-center\"><h5 class=\"fw-bold\">Estimated time saved using Chat TELRIREX:</h5></div>");

                    __builder2.OpenElement(6, "div");
                    __builder2.AddAttribute(7, "class", "row justify-content-center");

                    var usageSummary = this.ViewModel.App.ClientContext.UsageSummary;

                    // Only durations above zero are shown, and a null class means that column is
                    // left out. When both are present, the firm column is right-aligned and the
                    // user column keeps its default alignment, so the two sit side by side. When
                    // just one is present it is centered. When neither is present, the row div is
                    // rendered empty.
                    var (firmJustification, userJustification) = (usageSummary.FirmTimeSaved, usageSummary.UserTimeSaved) switch
                    {
                        (var firmDuration, var userDuration) when firmDuration > TimeSpan.Zero && userDuration > TimeSpan.Zero => ("text-end", ""),
                        (var firmDuration, var _) when firmDuration > TimeSpan.Zero => ("text-center", null),
                        (var _, var userDuration) when userDuration > TimeSpan.Zero => (null, "text-center"),
                        _ => (null, null)
                    };
                    
                    if (firmJustification != null)
                    {
                        __builder2.OpenElement(8, "div");
                        __builder2.AddAttribute(9, "class", "col text-nowrap " + firmJustification);
                        __builder2.AddContent(10, $"Firm-wide savings: {FormatTimeSaved(usageSummary.FirmTimeSaved)}");
                        __builder2.CloseElement();
                    }
                    
                    if (userJustification != null)
                    {
                        __builder2.OpenElement(11, "div");
                        __builder2.AddAttribute(12, "class", "col text-nowrap " + userJustification);
                        __builder2.AddContent(13, $"Your savings: {FormatTimeSaved(usageSummary.UserTimeSaved)}");
                        __builder2.CloseElement();
                    }

                    __builder2.CloseElement();
                }
                
                __builder2.AddMarkupContent(14, "<div class=\"row px-4 pt-1 pb-2\"><h3 class=\"pb-1 border-bottom\">Choose a Chat Persona:</h3></div>\r\n\r\n    ");
                __builder2.OpenElement(15, "div");
                __builder2.AddAttribute(16, "class", "row px-4 py-2 row-cols-1 row-cols-sm-1 row-cols-md-2 row-cols-lg-3 g-4 " + GalleryJustificationCssClass);

                foreach (var viewModel in ViewModel.Items)
                {
                    __builder2.OpenElement(17, "div");
                    __builder2.AddAttribute(18, "class", "col");
                    __builder2.OpenComponent<ChatSessionPersonaListItemView>(19);
                    __builder2.AddComponentParameter(20, "ViewModel", viewModel);
                    // Keying by the view model instance lets the diff keep each item component
                    // matched to its own view model when Items is reordered or changed.
                    __builder2.SetKey(viewModel);
                    __builder2.CloseComponent();
                    __builder2.CloseElement();
                }

                __builder2.CloseElement();
            }
        ));
        __builder.CloseComponent();

        __builder.AddMarkupContent(21, "\r\n\r\n");
        __builder.OpenComponent<DxLoadingPanel>(22);
        __builder.AddComponentParameter(23, "ApplyBackgroundShading", true);
        __builder.AddComponentParameter(24, "IndicatorAreaVisible", false);
        __builder.AddComponentParameter(25, "IsContentBlocked", true);
        __builder.AddComponentParameter(26, "PositionTarget", "#" + _containerElementId);
        __builder.AddComponentParameter(27, "Text", "Loading Personas...");
        // This is read again on every render, so the overlay appears or disappears only when the
        // component rerenders after IsBusy changes.
        __builder.AddComponentParameter(28, "Visible", ViewModel.IsBusy);
        __builder.CloseComponent();
    }
    
    /// <summary>
    /// Rounds total hours to one decimal place using banker's rounding, then formats the result
    /// with a thousands separator and no trailing ".0". For example, 15 minutes gives 0.25, which
    /// rounds to 0.2 and shows as "0.2 hours". 62 minutes gives 1.03, which rounds to 1.0 and shows
    /// as "1 hour". 1500 hours shows as "1,500 hours". The number uses the current culture's
    /// separators.
    /// </summary>
    private static string FormatTimeSaved(TimeSpan timeSpan)
    {
        var hoursDisplay = Math.Round(timeSpan.TotalHours, 1, MidpointRounding.ToEven).ToString("#,0.#");
    
        // Only an exact "1" takes the singular. Zero shows as "0 hours" and 1.5 as "1.5 hours".
        var pluralizedHours = hoursDisplay == "1" 
            ? " hour" 
            : " hours";
        
        return hoursDisplay + pluralizedHours;
    }
}
