// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap <button class="btn btn-…">.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor;

public class DxButton : DxComponentBase
{
    /// <summary>The element id; a unique id unless one is given (003 uses it as a "#id" position target).</summary>
    [Parameter] public string Id { get; set; } = Internal.Utils.GenerateUniqueId();

    /// <summary>Content that replaces the default one; its context is the default content (icon + text).</summary>
    [Parameter] public RenderFragment<RenderFragment>? ChildContent { get; set; }

    [Parameter] public EventCallback<MouseEventArgs> Click { get; set; }

    [Parameter] public string? CssClass { get; set; }

    [Parameter] public bool Enabled { get; set; } = true;

    [Parameter] public string? IconCssClass { get; set; }

    [Parameter] public ButtonRenderStyle RenderStyle { get; set; } = ButtonRenderStyle.Primary;

    [Parameter] public ButtonRenderStyleMode RenderStyleMode { get; set; } = ButtonRenderStyleMode.Contained;

    [Parameter] public SizeMode? SizeMode { get; set; }

    [Parameter] public string? Text { get; set; }

    [Parameter] public bool Visible { get; set; } = true;

    /// <summary>Plain HTML attributes (style, title, …), put on the button element.</summary>
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object>? Attributes { get; set; }

    public override Task SetParametersAsync(ParameterView parameters)
    {
        // 007 PersonaPickerItem passes ChildContent as a plain RenderFragment: take it as content that ignores the context.
        if (parameters.TryGetValue<object>(nameof(ChildContent), out var content) && content is RenderFragment plain)
        {
            var values = new Dictionary<string, object?>(parameters.ToDictionary())
            {
                [nameof(ChildContent)] = (RenderFragment<RenderFragment>)(_ => plain),
            };
            return base.SetParametersAsync(ParameterView.FromDictionary(values));
        }

        return base.SetParametersAsync(parameters);
    }

    private string ButtonCssClass
    {
        get
        {
            var style = RenderStyle.ToString().ToLowerInvariant();
            var variant = (RenderStyle, RenderStyleMode) switch
            {
                (ButtonRenderStyle.Link, _) => "btn-link",
                (_, ButtonRenderStyleMode.Contained) => "btn-" + style,
                (_, ButtonRenderStyleMode.Outline) => "btn-outline-" + style,
                // Text mode: no background or border; light and dark keep the body colour so they stay readable.
                (ButtonRenderStyle.Light or ButtonRenderStyle.Dark, _) => null,
                _ => "text-" + style,
            };
            var size = SizeSuffix(SizeMode);
            return Css("btn", variant, size is null ? null : "btn-" + size, CssClass);
        }
    }

    private void DefaultContent(RenderTreeBuilder builder)
    {
        var hasIcon = !string.IsNullOrEmpty(IconCssClass);
        if (hasIcon)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", IconCssClass);
            builder.AddAttribute(2, "aria-hidden", "true");
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(Text))
        {
            builder.OpenElement(3, "span");
            builder.AddAttribute(4, "class", hasIcon ? "ms-2" : null);
            builder.AddContent(5, Text);
            builder.CloseElement();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!Visible)
        {
            return;
        }

        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "type", "button");
        builder.AddAttribute(2, "id", Id);
        builder.AddAttribute(3, "class", ButtonCssClass);
        builder.AddAttribute(4, "disabled", !Enabled);
        builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
        builder.AddMultipleAttributes(6, Attributes);
        if (ChildContent is not null)
        {
            builder.AddContent(7, ChildContent(DefaultContent));
        }
        else
        {
            builder.AddContent(8, DefaultContent);
        }

        builder.CloseElement();
    }

    private Task OnClick(MouseEventArgs e) => Enabled ? Click.InvokeAsync(e) : Task.CompletedTask;
}
