// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap form-check: <input type="checkbox" class="form-check-input"> with its label.

using System.Linq.Expressions;
using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

/// <typeparam name="T">bool or bool? (the callers use bool).</typeparam>
public class DxCheckBox<T> : DxComponentBase
{
    private readonly string _id = Internal.Utils.GenerateUniqueId();

    [Parameter] public T? Checked { get; set; }

    [Parameter] public EventCallback<T> CheckedChanged { get; set; }

    /// <summary>Accepted for @bind-Checked and validation; not used here.</summary>
    [Parameter] public Expression<Func<T>>? CheckedExpression { get; set; }

    /// <summary>The label.</summary>
    [Parameter] public RenderFragment? ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "form-check");
        builder.OpenElement(2, "input");
        builder.AddAttribute(3, "type", "checkbox");
        builder.AddAttribute(4, "class", "form-check-input");
        builder.AddAttribute(5, "id", _id);
        // A null Checked renders unchecked in this stub, whereas DevExpress shows the
        // indeterminate state for a nullable value.
        builder.AddAttribute(6, "checked", Checked is true);
        builder.AddAttribute(7, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnChange));
        builder.CloseElement();
        if (ChildContent is not null)
        {
            builder.OpenElement(8, "label");
            builder.AddAttribute(9, "class", "form-check-label");
            builder.AddAttribute(10, "for", _id);
            builder.AddContent(11, ChildContent);
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    private Task OnChange(ChangeEventArgs e)
    {
        var value = e.Value is bool b ? b : bool.TryParse(e.Value?.ToString(), out var parsed) && parsed;
        Checked = (T)(object)value;
        return CheckedChanged.InvokeAsync(Checked);
    }
}
