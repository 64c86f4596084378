// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap grid row of items; each DxFormLayoutItem is a column (ColSpanXs/Sm/Lg/Xl → col-*, col-sm-*, …) with
// its caption above (Vertical) or beside (Horizontal) its content.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxFormLayout : DxComponentBase
{
    [Parameter] public RenderFragment? ChildContent { get; set; }

    [Parameter] public string? CssClass { get; set; }

    [Parameter] public CaptionPosition CaptionPosition { get; set; }

    /// <summary>
    /// Ignored in this stub, whereas DevExpress sizes the layout's items and editors by it.
    /// </summary>
    [Parameter] public SizeMode? SizeMode { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", Css("row g-3", CssClass));
        builder.OpenComponent<CascadingValue<DxFormLayout>>(2);
        builder.AddComponentParameter(3, "Value", this);
        builder.AddComponentParameter(4, "IsFixed", true);
        builder.AddComponentParameter(5, "ChildContent", ChildContent);
        builder.CloseComponent();
        builder.CloseElement();
    }
}

public class DxFormLayoutItem : DxComponentBase
{
    [CascadingParameter] private DxFormLayout? Layout { get; set; }

    /// <summary>The item's content; its context is the item.</summary>
    [Parameter] public RenderFragment<object>? ChildContent { get; set; }

    [Parameter] public string? Caption { get; set; }

    [Parameter] public string? CaptionCssClass { get; set; }

    [Parameter] public string? CssClass { get; set; }

    /// <summary>Starts a new row of the layout.</summary>
    [Parameter] public bool BeginRow { get; set; }

    [Parameter] public int ColSpanXs { get; set; }

    [Parameter] public int ColSpanSm { get; set; }

    [Parameter] public int ColSpanLg { get; set; }

    [Parameter] public int ColSpanXl { get; set; }

    private string ColumnCssClass => Css(
        ColSpanXs > 0 ? $"col-{ColSpanXs}" : "col-12",
        ColSpanSm > 0 ? $"col-sm-{ColSpanSm}" : null,
        ColSpanLg > 0 ? $"col-lg-{ColSpanLg}" : null,
        ColSpanXl > 0 ? $"col-xl-{ColSpanXl}" : null);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (BeginRow)
        {
            builder.AddMarkupContent(0, "<div class=\"w-100 m-0 p-0\"></div>");
        }

        var horizontal = Layout?.CaptionPosition == CaptionPosition.Horizontal;
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", Css(ColumnCssClass, horizontal ? "row g-2" : null, CssClass));
        if (!string.IsNullOrEmpty(Caption))
        {
            builder.OpenElement(3, "label");
            builder.AddAttribute(5, "class", Css(horizontal ? "col-12 col-md-3 col-lg-2 col-form-label" : "form-label", CaptionCssClass));
            builder.AddContent(6, Caption);
            builder.CloseElement();
        }

        builder.OpenElement(7, "div");
        builder.AddAttribute(9, "class", horizontal ? "col" : null);
        builder.AddContent(10, ChildContent?.Invoke(this));
        builder.CloseElement();
        builder.CloseElement();
    }
}
