// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// Its ChildContent plus, while Visible, an overlay with a Bootstrap spinner and text.
// With a PositionTarget and no ChildContent it renders the overlay alone, absolutely positioned: it then covers
// its nearest positioned ancestor (the grid layout items, drawer panel and drawer content here are positioned),
// which is where the callers' targets sit. No JS measures the target.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxLoadingPanel : DxComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }

    [Parameter] public bool Visible { get; set; }

    [Parameter] public EventCallback<bool> VisibleChanged { get; set; }

    [Parameter] public string? Text { get; set; }

    [Parameter] public string? CssClass { get; set; }

    [Parameter] public string? IndicatorCssClass { get; set; }

    /// <summary>A CSS selector ("#id") of the element to cover; see the note at the top of the file.</summary>
    [Parameter] public string? PositionTarget { get; set; }

    [Parameter] public bool ApplyBackgroundShading { get; set; } = true;

    [Parameter] public bool IndicatorVisible { get; set; } = true;

    [Parameter] public bool IndicatorAreaVisible { get; set; } = true;

    /// <summary>When true the overlay takes the pointer; otherwise clicks go through to the content.</summary>
    [Parameter] public bool IsContentBlocked { get; set; }

    [Parameter] public SizeMode? SizeMode { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!string.IsNullOrEmpty(PositionTarget) && ChildContent is null)
        {
            AddOverlay(builder);
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", Css("position-relative", CssClass));
        builder.AddAttribute(2, "aria-busy", Visible ? "true" : null);
        builder.AddContent(3, ChildContent);
        AddOverlay(builder);
        builder.CloseElement();
    }

    private void AddOverlay(RenderTreeBuilder builder)
    {
        if (!Visible)
        {
            return;
        }

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", Css(
            "position-absolute top-0 start-0 w-100 h-100 d-flex align-items-center justify-content-center",
            ApplyBackgroundShading ? "bg-body bg-opacity-75" : null));
        builder.AddAttribute(12, "style", "z-index:1040;" + (IsContentBlocked ? "" : "pointer-events:none;"));
        builder.AddAttribute(13, "role", "status");

        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", Css(
            "d-flex align-items-center gap-2",
            IndicatorAreaVisible ? "bg-body border rounded shadow-sm px-3 py-2" : null,
            IndicatorCssClass));
        if (IndicatorVisible)
        {
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", Css("spinner-border text-primary", SizeMode == DevExpress.Blazor.SizeMode.Small ? "spinner-border-sm" : null));
            builder.AddAttribute(18, "aria-hidden", "true");
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(Text))
        {
            builder.OpenElement(19, "span");
            builder.AddContent(20, Text);
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
    }
}
