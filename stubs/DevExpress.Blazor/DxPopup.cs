// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap modal (with its backdrop) rendered while Visible. Closing (close button, Escape, a click outside)
// hides it and raises VisibleChanged(false). AllowDrag and AllowResize are accepted and ignored.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor;

public class DxPopup : DxComponentBase
{
    private bool _visible;
    private bool? _lastVisibleParameter;

    [Parameter] public bool Visible { get; set; }

    [Parameter] public EventCallback<bool> VisibleChanged { get; set; }

    [Parameter] public string? HeaderText { get; set; }

    /// <summary>Body text, shown when there is no BodyContentTemplate.</summary>
    [Parameter] public string? BodyText { get; set; }

    [Parameter] public string? BodyCssClass { get; set; }

    [Parameter] public RenderFragment<IPopupElementInfo>? BodyContentTemplate { get; set; }

    [Parameter] public RenderFragment<IPopupElementInfo>? FooterContentTemplate { get; set; }

    [Parameter] public bool ShowFooter { get; set; }

    [Parameter] public bool ShowCloseButton { get; set; } = true;

    [Parameter] public bool CloseOnEscape { get; set; } = true;

    [Parameter] public bool CloseOnOutsideClick { get; set; } = true;

    /// <summary>The body scrolls inside the dialog (Bootstrap's modal-dialog-scrollable).</summary>
    [Parameter] public bool Scrollable { get; set; }

    [Parameter] public bool AllowDrag { get; set; }

    [Parameter] public bool AllowResize { get; set; }

    /// <summary>CSS lengths; a percentage height is taken as a share of the viewport.</summary>
    [Parameter] public string? Width { get; set; }

    [Parameter] public string? Height { get; set; }

    [Parameter] public string? MinWidth { get; set; }

    [Parameter] public string? MinHeight { get; set; }

    /// <summary>
    /// Ignored in this stub, whereas DevExpress sizes the popup's parts by it.
    /// </summary>
    [Parameter] public SizeMode? SizeMode { get; set; }

    /// <summary>The modal's z-index (Bootstrap's 1055 when unset); the backdrop sits just below it.</summary>
    [Parameter] public int? ZIndex { get; set; }

    protected override void OnParametersSet()
    {
        // Follow the Visible parameter when the parent changes it (a parent without VisibleChanged keeps passing
        // the old value after the user closed the popup).
        if (_lastVisibleParameter != Visible)
        {
            _lastVisibleParameter = Visible;
            _visible = Visible;
        }
    }

    private static string? ViewportHeight(string? length) =>
        length is not null && length.EndsWith('%') ? length[..^1] + "vh" : length;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!_visible)
        {
            return;
        }

        var zIndex = ZIndex ?? 1055;

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "modal-backdrop show");
        builder.AddAttribute(2, "style", $"z-index:{zIndex - 5}");
        builder.CloseElement();

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "modal d-block");
        builder.AddAttribute(5, "style", $"z-index:{zIndex}");
        builder.AddAttribute(6, "tabindex", "-1");
        builder.AddAttribute(7, "role", "dialog");
        builder.AddAttribute(8, "aria-modal", "true");
        builder.AddAttribute(9, "onkeydown", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyDown));
        if (CloseOnOutsideClick)
        {
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
        }

        var dialogStyle = "";
        if (!string.IsNullOrEmpty(Width) && Width != "auto")
        {
            dialogStyle += $"max-width:none;width:{Width};";
        }

        if (!string.IsNullOrEmpty(MinWidth))
        {
            dialogStyle += $"min-width:{MinWidth};";
        }

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", Css("modal-dialog modal-dialog-centered", Scrollable ? "modal-dialog-scrollable" : null));
        builder.AddAttribute(13, "style", dialogStyle.Length > 0 ? dialogStyle : null);
        builder.AddEventStopPropagationAttribute(14, "onclick", CloseOnOutsideClick);

        var contentStyle = "";
        if (!string.IsNullOrEmpty(Height) && Height != "auto")
        {
            contentStyle += $"height:{ViewportHeight(Height)};";
        }

        if (!string.IsNullOrEmpty(MinHeight))
        {
            contentStyle += $"min-height:{ViewportHeight(MinHeight)};";
        }

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "modal-content");
        builder.AddAttribute(17, "style", contentStyle.Length > 0 ? contentStyle : null);

        if (!string.IsNullOrEmpty(HeaderText) || ShowCloseButton)
        {
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "modal-header");
            builder.OpenElement(20, "h5");
            builder.AddAttribute(21, "class", "modal-title");
            builder.AddContent(22, HeaderText);
            builder.CloseElement();
            if (ShowCloseButton)
            {
                builder.OpenElement(23, "button");
                builder.AddAttribute(24, "type", "button");
                builder.AddAttribute(25, "class", "btn-close");
                builder.AddAttribute(26, "aria-label", "Close");
                builder.AddAttribute(27, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "class", Css("modal-body", BodyCssClass));
        if (BodyContentTemplate is not null)
        {
            builder.AddContent(30, BodyContentTemplate(PopupElementInfo.Instance));
        }
        else
        {
            builder.AddContent(31, BodyText);
        }

        builder.CloseElement();

        if (ShowFooter && FooterContentTemplate is not null)
        {
            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "modal-footer");
            builder.AddContent(34, FooterContentTemplate(PopupElementInfo.Instance));
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private Task OnKeyDown(KeyboardEventArgs e) =>
        CloseOnEscape && e.Key == "Escape" ? CloseAsync() : Task.CompletedTask;

    private Task CloseAsync()
    {
        _visible = false;
        return VisibleChanged.InvokeAsync(false);
    }
}
