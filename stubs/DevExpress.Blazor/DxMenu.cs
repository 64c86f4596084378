// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap navbar: <nav class="navbar"> with the title and a <ul class="navbar-nav"> of DxMenuItem.
// An item is a link (NavigateUrl) or a button; an item with Items opens a dropdown-menu (click, or hover with
// DropDownActionMode.Hover). Items with Position End are pushed to the right. CollapseItemsToHamburgerMenu uses
// Bootstrap's navbar-expand-md with a toggler. DisplayMode and CollapseItemToIconMode are accepted and ignored.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor;

public class DxMenu : DxComponentBase
{
    private bool _hamburgerOpen;

    /// <summary>Shown before the items; its context is the menu.</summary>
    [Parameter] public RenderFragment<object>? TitleTemplate { get; set; }

    /// <summary>Holds DxMenuItem components.</summary>
    [Parameter] public RenderFragment? Items { get; set; }

    [Parameter] public string? CssClass { get; set; }

    [Parameter] public string? SubMenuCssClass { get; set; }

    [Parameter] public ItemPosition ItemsPosition { get; set; }

    [Parameter] public MenuDropDownActionMode DropDownActionMode { get; set; }

    [Parameter] public bool CollapseItemsToHamburgerMenu { get; set; }

    [Parameter] public MenuDisplayMode DisplayMode { get; set; }

    [Parameter] public MenuCollapseItemToIconMode CollapseItemToIconMode { get; set; }

    [Parameter] public SizeMode? SizeMode { get; set; }

    internal void CloseHamburger()
    {
        if (_hamburgerOpen)
        {
            _hamburgerOpen = false;
            StateHasChanged();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "nav");
        builder.AddAttribute(1, "class", Css(
            "navbar py-0",
            CollapseItemsToHamburgerMenu ? "navbar-expand-md" : "navbar-expand",
            SizeMode == DevExpress.Blazor.SizeMode.Large ? "fs-5" : null,
            CssClass));

        if (TitleTemplate is not null)
        {
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "navbar-brand py-0 me-2");
            builder.AddContent(4, TitleTemplate(this));
            builder.CloseElement();
        }

        if (CollapseItemsToHamburgerMenu)
        {
            builder.OpenElement(5, "button");
            builder.AddAttribute(6, "type", "button");
            builder.AddAttribute(7, "class", "navbar-toggler ms-auto me-2");
            builder.AddAttribute(8, "aria-label", "Menu");
            builder.AddAttribute(9, "aria-expanded", _hamburgerOpen ? "true" : "false");
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create(this, () => _hamburgerOpen = !_hamburgerOpen));
            builder.AddMarkupContent(11, "<span class=\"navbar-toggler-icon\"></span>");
            builder.CloseElement();
        }

        builder.OpenElement(12, "div");
        builder.AddAttribute(13, "class", Css("collapse navbar-collapse", _hamburgerOpen ? "show" : null));

        builder.OpenElement(14, "ul");
        builder.AddAttribute(15, "class", Css("navbar-nav w-100", ItemsPosition == ItemPosition.End ? "justify-content-end" : null));
        builder.OpenComponent<CascadingValue<DxMenu>>(16);
        builder.AddComponentParameter(17, "Value", this);
        builder.AddComponentParameter(18, "IsFixed", true);
        builder.AddComponentParameter(19, "ChildContent", Items);
        builder.CloseComponent();
        if (ItemsPosition != ItemPosition.End)
        {
            // Items with Position End come after this spacer (CSS order), which takes the free space.
            builder.OpenElement(20, "li");
            builder.AddAttribute(21, "class", "ms-auto");
            builder.AddAttribute(22, "style", "order:1");
            builder.AddAttribute(23, "aria-hidden", "true");
            builder.CloseElement();
        }

        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }
}

public class DxMenuItem : DxComponentBase
{
    private bool _open;

    [CascadingParameter] private DxMenu? Menu { get; set; }

    /// <summary>The item whose sub-menu holds this one; null for a root item.</summary>
    [CascadingParameter] private DxMenuItem? ParentItem { get; set; }

    [Parameter] public string? Text { get; set; }

    [Parameter] public string? IconCssClass { get; set; }

    [Parameter] public bool Visible { get; set; } = true;

    [Parameter] public bool Enabled { get; set; } = true;

    [Parameter] public EventCallback<MenuItemClickEventArgs> Click { get; set; }

    [Parameter] public string? NavigateUrl { get; set; }

    [Parameter] public string? Target { get; set; }

    [Parameter] public ItemPosition Position { get; set; }

    /// <summary>Sub-menu items (DxMenuItem components).</summary>
    [Parameter] public RenderFragment? Items { get; set; }

    private bool IsRoot => ParentItem is null;

    private bool HoverOpens => Menu?.DropDownActionMode == MenuDropDownActionMode.Hover;

    internal void CloseSubMenu()
    {
        if (_open)
        {
            _open = false;
            StateHasChanged();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!Visible)
        {
            return;
        }

        var end = Position == ItemPosition.End;
        builder.OpenElement(0, "li");
        builder.AddAttribute(1, "class", IsRoot ? Css("nav-item", Items is null ? null : "dropdown") : null);
        builder.AddAttribute(2, "style", IsRoot && end ? "order:2" : null);
        if (Items is not null && HoverOpens)
        {
            builder.AddAttribute(3, "onmouseenter", EventCallback.Factory.Create(this, () => _open = true));
            builder.AddAttribute(4, "onmouseleave", EventCallback.Factory.Create(this, () => _open = false));
        }

        var linkClass = Css(
            IsRoot ? "nav-link" : "dropdown-item",
            Items is null ? null : "dropdown-toggle",
            Enabled ? null : "disabled");
        if (!string.IsNullOrEmpty(NavigateUrl) && Items is null)
        {
            builder.OpenElement(5, "a");
            builder.AddAttribute(6, "class", linkClass);
            builder.AddAttribute(7, "href", Enabled ? NavigateUrl : null);
            builder.AddAttribute(8, "target", Target);
            builder.AddAttribute(9, "rel", Target == "_blank" ? "noopener" : null);
        }
        else
        {
            builder.OpenElement(10, "button");
            builder.AddAttribute(11, "type", "button");
            builder.AddAttribute(12, "class", linkClass);
            builder.AddAttribute(13, "disabled", !Enabled);
            builder.AddAttribute(14, "aria-expanded", Items is null ? null : _open ? "true" : "false");
        }

        builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
        if (!string.IsNullOrEmpty(IconCssClass))
        {
            builder.OpenElement(16, "span");
            builder.AddAttribute(17, "class", IconCssClass);
            builder.AddAttribute(18, "aria-hidden", "true");
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(Text))
        {
            builder.OpenElement(19, "span");
            builder.AddAttribute(20, "class", string.IsNullOrEmpty(IconCssClass) ? null : "ms-2");
            builder.AddContent(21, Text);
            builder.CloseElement();
        }

        builder.CloseElement();

        if (Items is not null && _open)
        {
            builder.OpenElement(22, "ul");
            var alignEnd = end || Menu?.ItemsPosition == ItemPosition.End;
            builder.AddAttribute(23, "class", Css("dropdown-menu show", alignEnd ? "dropdown-menu-end" : null, Menu?.SubMenuCssClass));
            builder.AddAttribute(24, "data-bs-popper", "static");
            builder.OpenComponent<CascadingValue<DxMenuItem>>(25);
            builder.AddComponentParameter(26, "Value", this);
            builder.AddComponentParameter(27, "IsFixed", true);
            builder.AddComponentParameter(28, "ChildContent", Items);
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    private async Task OnClick(MouseEventArgs e)
    {
        if (!Enabled)
        {
            return;
        }

        if (Items is not null)
        {
            // With hover opening, a click (or a tap, which also raises mouseenter) keeps the sub-menu open.
            _open = HoverOpens || !_open;
        }
        else
        {
            // A leaf closes the sub-menus above it and the open hamburger.
            for (var parent = ParentItem; parent is not null; parent = parent.ParentItem)
            {
                parent.CloseSubMenu();
            }

            Menu?.CloseHamburger();
        }

        await Click.InvokeAsync(new MenuItemClickEventArgs());
    }
}
