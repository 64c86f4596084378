// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap card, absolutely positioned where the flyout sits in the markup (the caller places it right after
// its target), rendering its body ONLY while IsOpen. No JS measures PositionTarget; outside clicks are not watched.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxFlyout : DxComponentBase
{
    [Parameter] public bool IsOpen { get; set; }

    [Parameter] public RenderFragment<IPopupElementInfo>? BodyContentTemplate { get; set; }

    /// <summary>Left: the card opens towards the left (its right edge at the right edge of the caller's box).</summary>
    [Parameter] public FlyoutPosition Position { get; set; }

    /// <summary>A CSS selector ("#id") of the element the flyout belongs to; recorded only.</summary>
    [Parameter] public string? PositionTarget { get; set; }

    [Parameter] public bool CloseOnOutsideClick { get; set; } = true;

    [Parameter] public bool PreventCloseOnPositionTargetClick { get; set; }

    /// <summary>A CSS width of the card.</summary>
    [Parameter] public string? Width { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!IsOpen)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "position-relative");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "card shadow position-absolute top-0 end-0");
        builder.AddAttribute(4, "style", "z-index:1045;" + (string.IsNullOrEmpty(Width) ? "" : $"width:{Width};"));
        builder.AddAttribute(5, "role", "dialog");
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "card-body");
        builder.AddContent(8, BodyContentTemplate?.Invoke(PopupElementInfo.Instance));
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
