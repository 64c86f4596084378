// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A CSS grid. DxGridLayoutRow (Areas, Height) and DxGridLayoutColumn (Width) render nothing and give the grid its
// grid-template-areas / -rows / -columns; DxGridLayoutItem (Area, CssClass, Template) is a grid item placed in its
// area. A row or column without a size takes minmax(0, 1fr), so a scrolling item stays within the grid.
// Without a CssClass the grid fills its parent (w-100 h-100); with one, the class decides its size.
// An item whose area no row names is hidden (kept rendered, so its components keep their state).

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxGridLayout : DxComponentBase
{
    private const string FreeSize = "minmax(0,1fr)";

    private readonly List<DxGridLayoutRow> _rows = new();
    private readonly List<DxGridLayoutColumn> _columns = new();
    private readonly List<DxGridLayoutItem> _items = new();

    /// <summary>Holds DxGridLayoutRow components.</summary>
    [Parameter] public RenderFragment? Rows { get; set; }

    /// <summary>Holds DxGridLayoutColumn components.</summary>
    [Parameter] public RenderFragment? Columns { get; set; }

    /// <summary>Holds DxGridLayoutItem components.</summary>
    [Parameter] public RenderFragment? Items { get; set; }

    [Parameter] public string? CssClass { get; set; }

    internal void Add(DxGridLayoutRow row) { _rows.Add(row); Refresh(); }

    internal void Remove(DxGridLayoutRow row) { _rows.Remove(row); Refresh(); }

    internal void Add(DxGridLayoutColumn column) { _columns.Add(column); Refresh(); }

    internal void Remove(DxGridLayoutColumn column) { _columns.Remove(column); Refresh(); }

    internal void Add(DxGridLayoutItem item) => _items.Add(item);

    internal void Remove(DxGridLayoutItem item) => _items.Remove(item);

    /// <summary>Re-renders the grid and its items after a row or column came, went or changed.</summary>
    internal void Refresh()
    {
        StateHasChanged();
        foreach (var item in _items)
        {
            item.Refresh();
        }
    }

    /// <summary>True when some row names the area (or no row is known yet).</summary>
    internal bool HasArea(string? area) =>
        _rows.Count == 0 || string.IsNullOrEmpty(area) ||
        _rows.Any(r => (r.Areas ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).Contains(area));

    private string GridStyle
    {
        get
        {
            var style = "display:grid;";
            if (_rows.Count > 0)
            {
                style += "grid-template-rows:" + string.Join(' ', _rows.Select(r => string.IsNullOrEmpty(r.Height) ? FreeSize : r.Height)) + ";";
                if (_rows.Any(r => !string.IsNullOrWhiteSpace(r.Areas)))
                {
                    style += "grid-template-areas:" + string.Join(' ', _rows.Select(r => "\"" + (r.Areas ?? "").Trim() + "\"")) + ";";
                }
            }

            style += "grid-template-columns:" + (_columns.Count == 0
                ? FreeSize
                : string.Join(' ', _columns.Select(c => string.IsNullOrEmpty(c.Width) ? FreeSize : c.Width))) + ";";
            return style;
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CascadingValue<DxGridLayout>>(0);
        builder.AddComponentParameter(1, "Value", this);
        builder.AddComponentParameter(2, "IsFixed", true);
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(content =>
        {
            content.AddContent(4, Rows);
            content.AddContent(5, Columns);
            content.OpenElement(6, "div");
            content.AddAttribute(7, "class", string.IsNullOrWhiteSpace(CssClass) ? "w-100 h-100" : CssClass);
            content.AddAttribute(8, "style", GridStyle);
            content.AddContent(9, Items);
            content.CloseElement();
        }));
        builder.CloseComponent();
    }
}

public class DxGridLayoutRow : DxComponentBase, IDisposable
{
    private (string?, string?)? _last;

    [CascadingParameter] private DxGridLayout? Layout { get; set; }

    /// <summary>The row's area names, one per column, separated by spaces.</summary>
    [Parameter] public string? Areas { get; set; }

    /// <summary>A CSS track size ("auto", "100px", …); free space when unset.</summary>
    [Parameter] public string? Height { get; set; }

    protected override void OnInitialized() => Layout?.Add(this);

    protected override void OnParametersSet()
    {
        if (_last is not null && _last != (Areas, Height))
        {
            Layout?.Refresh();
        }

        _last = (Areas, Height);
    }

    public void Dispose() => Layout?.Remove(this);
}

public class DxGridLayoutColumn : DxComponentBase, IDisposable
{
    private string? _last;
    private bool _initialized;

    [CascadingParameter] private DxGridLayout? Layout { get; set; }

    /// <summary>A CSS track size ("auto", "0px", …); free space when unset.</summary>
    [Parameter] public string? Width { get; set; }

    protected override void OnInitialized() => Layout?.Add(this);

    protected override void OnParametersSet()
    {
        if (_initialized && _last != Width)
        {
            Layout?.Refresh();
        }

        _initialized = true;
        _last = Width;
    }

    public void Dispose() => Layout?.Remove(this);
}

public class DxGridLayoutItem : DxComponentBase, IDisposable
{
    [CascadingParameter] private DxGridLayout? Layout { get; set; }

    /// <summary>The name of the area the item fills.</summary>
    [Parameter] public string? Area { get; set; }

    [Parameter] public string? CssClass { get; set; }

    [Parameter] public RenderFragment? Template { get; set; }

    internal void Refresh() => StateHasChanged();

    protected override void OnInitialized() => Layout?.Add(this);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var style = "position:relative;min-width:0;min-height:0;";
        if (!string.IsNullOrEmpty(Area))
        {
            style += $"grid-area:{Area};";
        }

        if (Layout is not null && !Layout.HasArea(Area))
        {
            style += "display:none;";
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", CssClass);
        builder.AddAttribute(2, "style", style);
        builder.AddContent(3, Template);
        builder.CloseElement();
    }

    public void Dispose() => Layout?.Remove(this);
}
