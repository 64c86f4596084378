// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap btn-toolbar of DxToolbarItem. A root item is a button (or its Template); an item with Items opens
// a dropdown-menu of its sub-items on click. GroupName and AdaptivityAutoHideRootItems are accepted and ignored.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor;

public class DxToolbar : DxComponentBase
{
    /// <summary>Holds DxToolbarItem components.</summary>
    [Parameter] public RenderFragment? Items { get; set; }

    [Parameter] public bool AdaptivityAutoHideRootItems { get; set; } = true;

    [Parameter] public SizeMode? SizeMode { get; set; }

    [Parameter] public string? CssClass { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", Css("btn-toolbar gap-1", CssClass));
        builder.AddAttribute(2, "role", "toolbar");
        builder.OpenComponent<CascadingValue<DxToolbar>>(3);
        builder.AddComponentParameter(4, "Value", this);
        builder.AddComponentParameter(5, "IsFixed", true);
        builder.AddComponentParameter(6, "ChildContent", Items);
        builder.CloseComponent();
        builder.CloseElement();
    }
}

public class DxToolbarItem : DxComponentBase
{
    private bool _open;

    [CascadingParameter] private DxToolbar? Toolbar { get; set; }

    /// <summary>The item whose dropdown holds this one; null for a root item.</summary>
    [CascadingParameter] private DxToolbarItem? ParentItem { get; set; }

    [Parameter] public string? Text { get; set; }

    [Parameter] public string? IconCssClass { get; set; }

    [Parameter] public string? Tooltip { get; set; }

    [Parameter] public string? GroupName { get; set; }

    [Parameter] public EventCallback<ToolbarItemClickEventArgs> Click { get; set; }

    /// <summary>Replaces the item's button; the context's Click is the item's click handler.</summary>
    [Parameter] public RenderFragment<IToolbarItemInfo>? Template { get; set; }

    /// <summary>Sub-items (DxToolbarItem components), shown in a dropdown.</summary>
    [Parameter] public RenderFragment? Items { get; set; }

    /// <summary>Plain HTML attributes (e.g. onclick:stopPropagation), put on the item's outer element.</summary>
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object>? Attributes { get; set; }

    private void Close()
    {
        if (_open)
        {
            _open = false;
            StateHasChanged();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (ParentItem is not null)
        {
            // A sub-item: a dropdown entry.
            builder.OpenElement(0, "li");
            builder.AddMultipleAttributes(1, Attributes);
            builder.OpenElement(2, "button");
            builder.AddAttribute(3, "type", "button");
            builder.AddAttribute(4, "class", "dropdown-item");
            builder.AddAttribute(5, "title", Tooltip);
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
            AddIconAndText(builder);
            builder.CloseElement();
            builder.CloseElement();
            return;
        }

        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "btn-group position-relative");
        builder.AddAttribute(22, "role", "group");
        builder.AddMultipleAttributes(23, Attributes);
        if (Template is not null)
        {
            builder.AddContent(24, Template(new ToolbarItemInfo(Tooltip, IconCssClass, OnClick)));
        }
        else
        {
            var size = SizeSuffix(Toolbar?.SizeMode);
            builder.OpenElement(25, "button");
            builder.AddAttribute(26, "type", "button");
            builder.AddAttribute(27, "class", Css("btn btn-secondary", size is null ? null : "btn-" + size, Items is null ? null : "dropdown-toggle"));
            builder.AddAttribute(28, "title", Tooltip);
            builder.AddAttribute(29, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
            AddIconAndText(builder);
            builder.CloseElement();
        }

        if (Items is not null && _open)
        {
            builder.OpenElement(30, "ul");
            builder.AddAttribute(31, "class", "dropdown-menu dropdown-menu-end show");
            builder.AddAttribute(32, "data-bs-popper", "static");
            builder.OpenComponent<CascadingValue<DxToolbarItem>>(33);
            builder.AddComponentParameter(34, "Value", this);
            builder.AddComponentParameter(35, "IsFixed", true);
            builder.AddComponentParameter(36, "ChildContent", Items);
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    private void AddIconAndText(RenderTreeBuilder builder)
    {
        if (!string.IsNullOrEmpty(IconCssClass))
        {
            builder.OpenElement(40, "span");
            builder.AddAttribute(41, "class", IconCssClass);
            builder.AddAttribute(42, "aria-hidden", "true");
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(Text))
        {
            builder.OpenElement(43, "span");
            builder.AddAttribute(44, "class", string.IsNullOrEmpty(IconCssClass) ? null : "ms-2");
            builder.AddContent(45, Text);
            builder.CloseElement();
        }
    }

    private Task OnClick(MouseEventArgs e)
    {
        if (Items is not null)
        {
            _open = !_open;
        }

        ParentItem?.Close();
        return Click.InvokeAsync(new ToolbarItemClickEventArgs());
    }
}
