// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A nested list of Data. DxTreeViewDataMapping components in DataMappings name the item properties (read by
// reflection) for the node text, children and whether a node can be selected; a mapping with a Level applies to
// that level (0 = roots), one without to every level, field by field. NodeTemplate replaces a node's text.
// A click selects a node (AllowSelectNodes) and raises SelectionChanged; a double click expands or collapses it
// (NodeExpandCollapseAction.NodeDoubleClick), as does its expand button (ShowExpandButtons). Nodes start collapsed
// until ExpandAll. ClearSelection and SelectNode change the selection without raising SelectionChanged.
// AnimationType is accepted and ignored.

using System.Collections;
using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor;

public class DxTreeView : DxComponentBase
{
    private readonly List<DxTreeViewDataMapping> _mappings = new();
    private readonly HashSet<object> _toggled = new(ReferenceEqualityComparer.Instance);
    private bool _expandedByDefault;
    private object? _selected;

    [Parameter] public object? Data { get; set; }

    /// <summary>Holds DxTreeViewDataMapping components.</summary>
    [Parameter] public RenderFragment? DataMappings { get; set; }

    [Parameter] public RenderFragment<ITreeViewNodeInfo>? NodeTemplate { get; set; }

    [Parameter] public bool AllowSelectNodes { get; set; }

    [Parameter] public EventCallback<TreeViewNodeEventArgs> SelectionChanged { get; set; }

    [Parameter] public TreeViewNodeExpandCollapseAction NodeExpandCollapseAction { get; set; }

    [Parameter] public LayoutAnimationType AnimationType { get; set; }

    [Parameter] public bool ShowExpandButtons { get; set; } = true;

    [Parameter] public string? CssClass { get; set; }

    /// <summary>Expands every node.</summary>
    public void ExpandAll()
    {
        if (!_expandedByDefault || _toggled.Count > 0)
        {
            _expandedByDefault = true;
            _toggled.Clear();
            StateHasChanged();
        }
    }

    /// <summary>Clears the selection.</summary>
    public void ClearSelection()
    {
        if (_selected is not null)
        {
            _selected = null;
            StateHasChanged();
        }
    }

    /// <summary>Selects the first node (depth first) that matches; returns whether one did.</summary>
    public bool SelectNode(Func<ITreeViewNodeInfo, bool> predicate)
    {
        foreach (var (item, level) in Walk(Items(Data), 0))
        {
            if (predicate(Info(item, level)))
            {
                _selected = item;
                StateHasChanged();
                return true;
            }
        }

        return false;
    }

    internal void AddMapping(DxTreeViewDataMapping mapping) { _mappings.Add(mapping); StateHasChanged(); }

    internal void RemoveMapping(DxTreeViewDataMapping mapping) { _mappings.Remove(mapping); StateHasChanged(); }

    internal void MappingChanged() => StateHasChanged();

    private static IEnumerable<object> Items(object? data) =>
        (data as IEnumerable)?.Cast<object?>().OfType<object>() ?? [];

    private IEnumerable<(object Item, int Level)> Walk(IEnumerable<object> items, int level)
    {
        foreach (var item in items)
        {
            yield return (item, level);
            foreach (var child in Walk(Children(item, level), level + 1))
            {
                yield return child;
            }
        }
    }

    /// <summary>The property name a mapping gives for a field at a level: the level's mapping first, then a general one.</summary>
    private string? Field(int level, Func<DxTreeViewDataMapping, string?> field) =>
        _mappings.Where(m => m.Level == level).Select(field).FirstOrDefault(f => !string.IsNullOrEmpty(f))
        ?? _mappings.Where(m => m.Level is null).Select(field).FirstOrDefault(f => !string.IsNullOrEmpty(f));

    private static object? Read(object item, string? property) =>
        string.IsNullOrEmpty(property) ? null : item.GetType().GetProperty(property)?.GetValue(item);

    private IEnumerable<object> Children(object item, int level) => Items(Read(item, Field(level, m => m.Children) ?? "Children"));

    private string? TextOf(object item, int level) => Read(item, Field(level, m => m.Text) ?? "Text")?.ToString();

    private bool CanSelect(object item, int level) =>
        AllowSelectNodes && Read(item, Field(level, m => m.AllowSelection)) is not false;

    private ITreeViewNodeInfo Info(object item, int level) => new TreeViewNodeInfo(item, TextOf(item, level));

    private bool IsExpanded(object item) => _expandedByDefault != _toggled.Contains(item);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CascadingValue<DxTreeView>>(0);
        builder.AddComponentParameter(1, "Value", this);
        builder.AddComponentParameter(2, "IsFixed", true);
        builder.AddComponentParameter(3, "ChildContent", DataMappings);
        builder.CloseComponent();

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", CssClass);
        builder.AddAttribute(6, "role", "tree");
        AddNodes(builder, 7, Items(Data), 0);
        builder.CloseElement();
    }

    private void AddNodes(RenderTreeBuilder builder, int sequence, IEnumerable<object> items, int level)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "ul");
        builder.AddAttribute(1, "class", level == 0 ? "list-unstyled mb-0" : "list-unstyled mb-0 ps-2");
        foreach (var item in items)
        {
            var children = Children(item, level).ToList();
            var expanded = children.Count > 0 && IsExpanded(item);
            var selected = ReferenceEquals(item, _selected);

            builder.OpenElement(2, "li");
            builder.AddAttribute(3, "role", "treeitem");
            builder.AddAttribute(4, "aria-selected", selected ? "true" : "false");
            builder.AddAttribute(5, "aria-expanded", children.Count > 0 ? (expanded ? "true" : "false") : null);

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", selected ? "d-flex align-items-center active" : "d-flex align-items-center");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create(this, () => SelectAsync(item, level)));
            if (NodeExpandCollapseAction == TreeViewNodeExpandCollapseAction.NodeDoubleClick && children.Count > 0)
            {
                builder.AddAttribute(9, "ondblclick", EventCallback.Factory.Create(this, () => Toggle(item)));
            }

            if (ShowExpandButtons && children.Count > 0)
            {
                builder.OpenElement(10, "button");
                builder.AddAttribute(11, "type", "button");
                builder.AddAttribute(12, "class", "btn btn-sm p-0 me-1");
                builder.AddAttribute(13, "aria-label", expanded ? "Collapse" : "Expand");
                builder.AddAttribute(14, "onclick", EventCallback.Factory.Create(this, () => Toggle(item)));
                builder.AddEventStopPropagationAttribute(15, "onclick", true);
                builder.OpenElement(16, "span");
                builder.AddAttribute(17, "class", expanded ? "bi bi-chevron-down" : "bi bi-chevron-right");
                builder.CloseElement();
                builder.CloseElement();
            }

            if (NodeTemplate is not null)
            {
                builder.AddContent(18, NodeTemplate(Info(item, level)));
            }
            else
            {
                builder.OpenElement(19, "span");
                builder.AddContent(20, TextOf(item, level));
                builder.CloseElement();
            }

            builder.CloseElement();

            if (expanded)
            {
                AddNodes(builder, 21, children, level + 1);
            }

            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseRegion();
    }

    private void Toggle(object item)
    {
        if (!_toggled.Remove(item))
        {
            _toggled.Add(item);
        }
    }

    private Task SelectAsync(object item, int level)
    {
        if (!CanSelect(item, level) || ReferenceEquals(item, _selected))
        {
            return Task.CompletedTask;
        }

        _selected = item;
        return SelectionChanged.InvokeAsync(new TreeViewNodeEventArgs(Info(item, level)));
    }
}

/// <summary>Names the item properties DxTreeView reads; Level limits it to one level (0 = roots).</summary>
public class DxTreeViewDataMapping : DxComponentBase, IDisposable
{
    private (string?, string?, string?, int?)? _last;

    [CascadingParameter] private DxTreeView? TreeView { get; set; }

    /// <summary>The property holding the node text.</summary>
    [Parameter] public string? Text { get; set; }

    /// <summary>The property holding the child items.</summary>
    [Parameter] public string? Children { get; set; }

    /// <summary>The (bool) property telling whether the node can be selected.</summary>
    [Parameter] public string? AllowSelection { get; set; }

    [Parameter] public int? Level { get; set; }

    protected override void OnInitialized() => TreeView?.AddMapping(this);

    protected override void OnParametersSet()
    {
        var current = (Text, Children, AllowSelection, Level);
        if (_last is not null && _last != current)
        {
            TreeView?.MappingChanged();
        }

        _last = current;
    }

    public void Dispose() => TreeView?.RemoveMapping(this);
}
