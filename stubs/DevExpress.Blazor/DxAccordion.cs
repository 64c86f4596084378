// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap accordion. Two ways to fill it, as the callers do:
//  - data-bound (003): Data + DataMappings (DxAccordionDataMapping Key) + ItemHeaderTextTemplate / ItemContentTemplate;
//  - declared items (007): Items holding DxAccordionItem (HeaderTextTemplate / ContentTemplate).
// Items start collapsed; clicking a header toggles it; a collapsed item's content is not rendered.

using System.Collections;
using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxAccordion : DxComponentBase
{
    private readonly HashSet<object> _expandedKeys = new();
    private DxAccordionDataMapping? _mapping;

    /// <summary>The data items (data-bound mode).</summary>
    [Parameter] public object? Data { get; set; }

    /// <summary>Holds a DxAccordionDataMapping.</summary>
    [Parameter] public RenderFragment? DataMappings { get; set; }

    [Parameter] public RenderFragment<IAccordionItemInfo>? ItemHeaderTextTemplate { get; set; }

    [Parameter] public RenderFragment<IAccordionItemInfo>? ItemContentTemplate { get; set; }

    /// <summary>Holds DxAccordionItem components (declared mode).</summary>
    [Parameter] public RenderFragment? Items { get; set; }

    internal void SetMapping(DxAccordionDataMapping? mapping)
    {
        _mapping = mapping;
        StateHasChanged();
    }

    private object KeyOf(object item)
    {
        var property = string.IsNullOrEmpty(_mapping?.Key) ? null : item.GetType().GetProperty(_mapping.Key);
        return property?.GetValue(item) ?? item;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CascadingValue<DxAccordion>>(0);
        builder.AddComponentParameter(1, "Value", this);
        builder.AddComponentParameter(2, "IsFixed", true);
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(content =>
        {
            content.AddContent(4, DataMappings);
            content.OpenElement(5, "div");
            content.AddAttribute(6, "class", "accordion");
            if (Data is IEnumerable data)
            {
                foreach (var item in data)
                {
                    if (item is null)
                    {
                        continue;
                    }

                    var key = KeyOf(item);
                    var info = new AccordionItemInfo(item);
                    AccordionMarkup.AddItem(
                        content, 7,
                        ItemHeaderTextTemplate?.Invoke(info),
                        ItemContentTemplate?.Invoke(info),
                        _expandedKeys.Contains(key),
                        EventCallback.Factory.Create(this, () => Toggle(key)));
                }
            }

            content.AddContent(8, Items);
            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    private void Toggle(object key)
    {
        if (!_expandedKeys.Remove(key))
        {
            _expandedKeys.Add(key);
        }
    }
}

/// <summary>Maps data fields of a data-bound DxAccordion; only Key (the name of the item's key property) is used.</summary>
public class DxAccordionDataMapping : DxComponentBase, IDisposable
{
    [CascadingParameter] private DxAccordion? Accordion { get; set; }

    [Parameter] public string? Key { get; set; }

    protected override void OnParametersSet() => Accordion?.SetMapping(this);

    public void Dispose() => Accordion?.SetMapping(null);
}

/// <summary>An item declared inside DxAccordion.Items.</summary>
public class DxAccordionItem : DxComponentBase
{
    private bool _expanded;

    [Parameter] public RenderFragment<IAccordionItemInfo>? HeaderTextTemplate { get; set; }

    [Parameter] public RenderFragment<IAccordionItemInfo>? ContentTemplate { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var info = new AccordionItemInfo(null);
        AccordionMarkup.AddItem(
            builder, 0,
            HeaderTextTemplate?.Invoke(info),
            ContentTemplate?.Invoke(info),
            _expanded,
            EventCallback.Factory.Create(this, () => _expanded = !_expanded));
    }
}

internal static class AccordionMarkup
{
    /// <summary>One Bootstrap accordion-item, inside a region so it can be added from a loop.</summary>
    public static void AddItem(RenderTreeBuilder builder, int sequence, RenderFragment? header, RenderFragment? content,
        bool expanded, EventCallback toggle)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "accordion-item");

        builder.OpenElement(2, "h2");
        builder.AddAttribute(3, "class", "accordion-header");
        // A div rather than a button: header templates hold links.
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", expanded ? "accordion-button" : "accordion-button collapsed");
        builder.AddAttribute(6, "role", "button");
        builder.AddAttribute(7, "tabindex", "0");
        builder.AddAttribute(8, "aria-expanded", expanded ? "true" : "false");
        builder.AddAttribute(9, "onclick", toggle);
        builder.AddContent(10, header);
        builder.CloseElement();
        builder.CloseElement();

        if (expanded)
        {
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "accordion-collapse collapse show");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "accordion-body p-0");
            builder.AddContent(15, content);
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseRegion();
    }
}
