// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap <input type="text" class="form-control">.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxTextBox : DxTextEditorBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var size = SizeSuffix(SizeMode);
        builder.OpenElement(0, "input");
        builder.AddAttribute(1, "type", "text");
        builder.AddAttribute(2, "class", Css("form-control", size is null ? null : "form-control-" + size, CssClass));
        AddEditorAttributes(builder);
        builder.CloseElement();
    }
}
