// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A flex row: the panel (BodyTemplate, PanelWidth wide) and the target content. The panel stays rendered while
// closed (hidden), so its components keep their state. Shrink: the panel takes room beside the content.
// Overlap: the panel lies over the content with a backdrop; a click on the backdrop closes it (IsOpenChanged(false)).

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxDrawer : DxComponentBase
{
    [Parameter] public RenderFragment? BodyTemplate { get; set; }

    [Parameter] public RenderFragment? TargetContent { get; set; }

    [Parameter] public bool IsOpen { get; set; }

    [Parameter] public EventCallback<bool> IsOpenChanged { get; set; }

    [Parameter] public DrawerMode Mode { get; set; }

    /// <summary>A CSS width of the panel.</summary>
    [Parameter] public string? PanelWidth { get; set; }

    [Parameter] public string? CssClass { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var overlap = Mode == DrawerMode.Overlap;

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", Css("d-flex flex-row flex-grow-1 position-relative overflow-hidden", CssClass));
        builder.AddAttribute(2, "style", "min-height:0;");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", Css(
            "flex-shrink-0 overflow-hidden",
            overlap ? "position-absolute top-0 bottom-0 start-0 shadow" : "position-relative",
            IsOpen ? null : "d-none"));
        builder.AddAttribute(5, "style", $"width:{PanelWidth ?? "250px"};max-width:100%;" + (overlap ? "z-index:1035;" : ""));
        builder.AddContent(6, BodyTemplate);
        builder.CloseElement();

        if (overlap && IsOpen)
        {
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "position-absolute top-0 start-0 w-100 h-100 bg-dark bg-opacity-50");
            builder.AddAttribute(9, "style", "z-index:1034;");
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create(this, CloseAsync));
            builder.CloseElement();
        }

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "flex-grow-1 position-relative overflow-hidden");
        builder.AddAttribute(13, "style", "min-width:0;");
        builder.AddContent(14, TargetContent);
        builder.CloseElement();

        builder.CloseElement();
    }

    private Task CloseAsync()
    {
        IsOpen = false;
        return IsOpenChanged.InvokeAsync(false);
    }
}
