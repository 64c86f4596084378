// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A plain Bootstrap table of Data. The DxGridDataColumn components in Columns name the fields (read by
// reflection); columns with a GroupIndex group the rows (a header row per group, click to expand or collapse),
// the others are the table's columns, sorted by SortIndex / SortOrder. VirtualScrollingEnabled is ignored.

using System.Collections;
using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxGrid : DxComponentBase
{
    private readonly List<DxGridDataColumn> _columns = new();
    private readonly HashSet<string> _toggledGroups = new();

    /// <summary>The rows: any enumerable of objects.</summary>
    [Parameter] public object? Data { get; set; }

    /// <summary>Holds DxGridDataColumn components.</summary>
    [Parameter] public RenderFragment? Columns { get; set; }

    /// <summary>Groups start expanded when true, collapsed otherwise.</summary>
    [Parameter] public bool AutoExpandAllGroupRows { get; set; }

    [Parameter] public bool VirtualScrollingEnabled { get; set; }

    [Parameter] public string? CssClass { get; set; }

    internal void AddColumn(DxGridDataColumn column)
    {
        _columns.Add(column);
        StateHasChanged();
    }

    internal void RemoveColumn(DxGridDataColumn column)
    {
        _columns.Remove(column);
        StateHasChanged();
    }

    internal void ColumnChanged() => StateHasChanged();

    private static object? ValueOf(object item, string? fieldName) =>
        string.IsNullOrEmpty(fieldName) ? null : item.GetType().GetProperty(fieldName)?.GetValue(item);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CascadingValue<DxGrid>>(0);
        builder.AddComponentParameter(1, "Value", this);
        builder.AddComponentParameter(2, "IsFixed", true);
        builder.AddComponentParameter(3, "ChildContent", Columns);
        builder.CloseComponent();

        var groupColumns = _columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
        var dataColumns = _columns.Where(c => c.GroupIndex < 0).ToList();
        var sortColumns = dataColumns.Where(c => c.SortIndex >= 0 || c.SortOrder != GridColumnSortOrder.None)
            .OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex).ToList();

        IEnumerable<object> rows = (Data as IEnumerable)?.Cast<object?>().OfType<object>() ?? [];
        // Groups first, then the sorted columns; every order the callers use is ascending.
        IOrderedEnumerable<object> ordered = rows.OrderBy(_ => 0);
        foreach (var column in groupColumns.Concat(sortColumns))
        {
            ordered = ordered.ThenBy(row => ValueOf(row, column.FieldName), Comparer<object?>.Default);
        }

        var rowList = ordered.ToList();

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", Css("table-responsive", CssClass));
        builder.OpenElement(6, "table");
        builder.AddAttribute(7, "class", "table table-sm table-hover mb-0");

        builder.OpenElement(8, "thead");
        builder.OpenElement(9, "tr");
        foreach (var column in dataColumns)
        {
            builder.OpenElement(10, "th");
            builder.AddAttribute(11, "scope", "col");
            builder.AddContent(12, column.Caption ?? column.FieldName);
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(13, "tbody");
        if (rowList.Count == 0)
        {
            builder.OpenElement(14, "tr");
            builder.OpenElement(15, "td");
            builder.AddAttribute(16, "colspan", Math.Max(1, dataColumns.Count));
            builder.AddAttribute(17, "class", "text-center text-muted");
            builder.AddContent(18, "No data to display");
            builder.CloseElement();
            builder.CloseElement();
        }

        string? currentGroup = null;
        var groupExpanded = true;
        foreach (var row in rowList)
        {
            if (groupColumns.Count > 0)
            {
                var group = string.Join(", ", groupColumns.Select(c => $"{c.Caption ?? c.FieldName}: {ValueOf(row, c.FieldName)}"));
                if (group != currentGroup)
                {
                    currentGroup = group;
                    groupExpanded = AutoExpandAllGroupRows != _toggledGroups.Contains(group);
                    builder.OpenElement(19, "tr");
                    builder.AddAttribute(20, "class", "table-light");
                    builder.AddAttribute(21, "role", "button");
                    builder.AddAttribute(22, "aria-expanded", groupExpanded ? "true" : "false");
                    builder.AddAttribute(23, "onclick", EventCallback.Factory.Create(this, () => ToggleGroup(group)));
                    builder.OpenElement(24, "td");
                    builder.AddAttribute(25, "colspan", Math.Max(1, dataColumns.Count));
                    builder.OpenElement(26, "span");
                    builder.AddAttribute(27, "class", groupExpanded ? "bi bi-chevron-down me-2" : "bi bi-chevron-right me-2");
                    builder.AddAttribute(28, "aria-hidden", "true");
                    builder.CloseElement();
                    builder.OpenElement(29, "strong");
                    builder.AddContent(30, group);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }

                if (!groupExpanded)
                {
                    continue;
                }
            }

            builder.OpenElement(31, "tr");
            foreach (var column in dataColumns)
            {
                builder.OpenElement(32, "td");
                builder.AddContent(33, ValueOf(row, column.FieldName)?.ToString());
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void ToggleGroup(string group)
    {
        if (!_toggledGroups.Remove(group))
        {
            _toggledGroups.Add(group);
        }
    }
}

public class DxGridDataColumn : DxComponentBase, IDisposable
{
    private (string?, string?, int, int, GridColumnSortOrder)? _last;

    [CascadingParameter] private DxGrid? Grid { get; set; }

    /// <summary>The name of the data item's property shown in this column.</summary>
    [Parameter] public string? FieldName { get; set; }

    [Parameter] public string? Caption { get; set; }

    /// <summary>0, 1, … to group rows by this field; -1 (default) for a plain column.</summary>
    [Parameter] public int GroupIndex { get; set; } = -1;

    /// <summary>0, 1, … for the sort order among sorted columns; -1 (default) when not sorted.</summary>
    [Parameter] public int SortIndex { get; set; } = -1;

    [Parameter] public GridColumnSortOrder SortOrder { get; set; }

    protected override void OnInitialized() => Grid?.AddColumn(this);

    protected override void OnParametersSet()
    {
        var current = (FieldName, Caption, GroupIndex, SortIndex, SortOrder);
        if (_last is not null && _last != current)
        {
            Grid?.ColumnChanged();
        }

        _last = current;
    }

    public void Dispose() => Grid?.RemoveColumn(this);
}
