/*
 * Shows read-only details of one chat-session persona inside a small DevExpress form layout with
 * captions above the values. The layout has three full-width items: the Name as plain text, the
 * Description passed as Markdown to a MarkdownHtmlView, and a grid of the view model's
 * EmbeddingCollections labelled "Reference Materials". Only the grid is wrapped in a loading
 * panel, which blocks it while ViewModel.IsLoading is true. The grid groups its rows by ParentName
 * and sorts them by Name within each group.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class ChatSessionPersonaListItemDetailView : ViewModelViewBase<ChatSessionPersonaListItemDetail>
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayout>(0);
            builder.AddComponentParameter(1, "CssClass", "w-100 overflow-hidden");
            builder.AddComponentParameter(2, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddComponentParameter(3, "SizeMode", SizeMode.Small);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutItem>(5);
                layout.AddComponentParameter(6, "Caption", "Name");
                layout.AddComponentParameter(7, "CaptionCssClass", "fw-semibold");
                // ColSpanXs 12 spans the layout's full 12-column width at the smallest breakpoint,
                // so each item takes a row of its own.
                layout.AddComponentParameter(8, "ColSpanXs", 12);
                // The RenderFragment<object> context supplied by DxFormLayoutItem goes unused.
                // Each item reads its value directly from ViewModel.
                layout.AddAttribute(9, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenElement(10, "p");
                    item.AddAttribute(11, "style", "padding-top: 5px;");
                    item.AddContent(12, ViewModel.Name);
                    item.CloseElement();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(13);
                layout.AddComponentParameter(14, "Caption", "Description");
                layout.AddComponentParameter(15, "CaptionCssClass", "fw-semibold");
                layout.AddComponentParameter(16, "ColSpanXs", 12);
                layout.AddAttribute(17, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenElement(18, "div");
                    item.AddAttribute(19, "style", "padding-top: 5px;");
                    item.OpenComponent<MarkdownHtmlView>(20);
                    item.AddComponentParameter(21, "Markdown", ViewModel.Description);
                    item.CloseComponent();
                    item.CloseElement();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(22);
                layout.AddComponentParameter(23, "Caption", "Reference Materials");
                layout.AddComponentParameter(24, "CaptionCssClass", "fw-semibold");
                layout.AddComponentParameter(25, "ColSpanXs", 12);
                // The h-100 class, together with the panel's w-100 h-100, lets the loading overlay
                // cover the whole item area rather than just the grid's current height.
                layout.AddComponentParameter(26, "CssClass", "h-100");
                layout.AddAttribute(27, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<DxLoadingPanel>(28);
                    item.AddComponentParameter(29, "ApplyBackgroundShading", true);
                    item.AddComponentParameter(30, "CssClass", "w-100 h-100");
                    item.AddComponentParameter(31, "IndicatorAreaVisible", true);
                    item.AddComponentParameter(32, "IndicatorVisible", true);
                    item.AddComponentParameter(33, "IsContentBlocked", true);
                    item.AddComponentParameter(34, "SizeMode", SizeMode.Medium);
                    item.AddComponentParameter(35, "Text", "Loading Persona details...");
                    // Only this item is blocked during loading. Name and Description stay visible
                    // and readable while the collections load.
                    item.AddComponentParameter(36, "Visible", ViewModel.IsLoading);
                    item.AddAttribute(37, "ChildContent", (RenderFragment)(panel =>
                    {
                        panel.OpenComponent<DxGrid>(38);
                        // FieldName strings such as "ParentName" and "Name" are matched by name
                        // against properties of the items in EmbeddingCollections. Renaming those
                        // properties breaks the columns without a compile error.
                        panel.AddComponentParameter(39, "Data", ViewModel.EmbeddingCollections);
                        panel.AddComponentParameter(40, "AutoExpandAllGroupRows", true);
                        // With virtual scrolling off, the grid renders all rows at once, and
                        // AutoExpandAllGroupRows opens every group from the start.
                        panel.AddComponentParameter(41, "VirtualScrollingEnabled", false);
                        panel.AddAttribute(42, "Columns", (RenderFragment)(columns =>
                        {
                            columns.OpenComponent<DxGridDataColumn>(43);
                            columns.AddComponentParameter(44, "FieldName", "ParentName");
                            // GroupIndex 0 makes ParentName the first and only grouping level. For
                            // example, items (A, z), (A, b) and (B, c) show as group A with rows b
                            // then z, followed by group B with row c.
                            columns.AddComponentParameter(45, "GroupIndex", 0);
                            columns.AddComponentParameter(46, "Caption", "Collection Name");
                            columns.CloseComponent();

                            columns.OpenComponent<DxGridDataColumn>(47);
                            columns.AddComponentParameter(48, "FieldName", "Name");
                            columns.AddComponentParameter(49, "Caption", "Name");
                            // SortIndex 0 with Ascending makes Name the primary sort key, and
                            // sorting happens within each ParentName group.
                            columns.AddComponentParameter(50, "SortIndex", 0);
                            columns.AddComponentParameter(51, "SortOrder", GridColumnSortOrder.Ascending);
                            columns.CloseComponent();
                        }));
                        panel.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
