using System.ComponentModel;
using TELRIREX.ZalveRel.Client.ViewModels;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;

// ReSharper disable NotNecessarilyNullableEitherWay

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

/// <summary>
/// This is an abstraction of the DevExpress DxButton component. DxButton can be databound to WPF ViewModels,
/// but most of the time, we don't need that. So this class adds features to handle most of the "normal" cases.
/// </summary>
// ReSharper disable once InheritdocConsiderUsage
public class CommandButton : AsyncCommandComponent
{
    /// <summary>
    /// Stays null until the first render completes and the reference capture below assigns it.
    /// </summary>
    private DxButton? _dxButton = null;

    /// <summary>
    /// Null before the first render, because the DxButton reference is only captured during
    /// rendering.
    /// </summary>
    public string? Id => _dxButton?.Id;

    [Parameter]
    public RenderFragment<RenderFragment>? ChildContent { get; set; }

    [Parameter]
    public string? CssClass { get; set; }

    [Parameter]
    public string? CssStyle { get; set; }

    [Parameter]
    public string? IconCssClass { get; set; }

    [Parameter]
    [DefaultValue(ButtonRenderStyle.Primary)]
    // ReSharper disable once AutoPropertyCanBeMadeGetOnly.Global
    public ButtonRenderStyle RenderStyle { get; set; } = ButtonRenderStyle.Primary;

    [Parameter]
    [DefaultValue(ButtonRenderStyleMode.Contained)]
    public ButtonRenderStyleMode RenderStyleMode { get; set; }

    [Parameter]
    [DefaultValue(null)]
    public SizeMode? SizeMode { get; set; }

    [Parameter]
    public string? Text { get; set; }

    [Parameter]
    public string? Tooltip { get; set; }
    
    /// <summary>
    /// The mouse arguments are ignored and the command always runs with a null parameter, so
    /// commands bound here must not depend on one.
    /// </summary>
    private Task OnClick(MouseEventArgs e) => Command.ExecuteAsync(null);

    /// <summary>
    /// Sequence numbers are fixed constants so the diff matches each parameter across renders. Keep
    /// them unchanged when editing, and keep them unique.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<DxButton>(0);
        __builder.AddComponentParameter(1, nameof (ChildContent), ChildContent);
        __builder.AddComponentParameter(2, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
        __builder.AddComponentParameter(3, "CssClass", CssClass);
        __builder.AddComponentParameter(4, "Enabled", Enabled);
        __builder.AddComponentParameter(5, "IconCssClass", IconCssClass);
        __builder.AddComponentParameter(6, "RenderStyle", RenderStyle);
        __builder.AddComponentParameter(7, "RenderStyleMode", RenderStyleMode);
        __builder.AddComponentParameter(8, "SizeMode", SizeMode);
        __builder.AddComponentParameter(9, "Text", Text);
        __builder.AddComponentParameter(10, "Visible", Visible);
        __builder.AddComponentParameter(11, "style", CssStyle);
        __builder.AddComponentParameter(12, "title", Tooltip);
        // Assigns _dxButton after the child is created, which makes Id available.
        __builder.AddComponentReferenceCapture(13, value => _dxButton = (DxButton)value);
        __builder.CloseComponent();
    }
}
