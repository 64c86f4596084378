// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// A Bootstrap <textarea class="form-control">.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor;

public class DxMemo : DxTextEditorBase
{
    /// <summary>The id of the textarea (the callers reach it through JS interop by this id).</summary>
    [Parameter] public string InputId { get; set; } = Internal.Utils.GenerateUniqueId();

    [Parameter] public int Rows { get; set; } = 2;

    [Parameter] public MemoResizeMode ResizeMode { get; set; } = MemoResizeMode.Vertical;

    /// <summary>Extra classes of the textarea (CssClass goes there too: the memo is the textarea alone).</summary>
    [Parameter] public string? TextAreaCssClass { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var size = SizeSuffix(SizeMode);
        builder.OpenElement(0, "textarea");
        builder.AddAttribute(1, "id", InputId);
        builder.AddAttribute(2, "class", Css("form-control", size is null ? null : "form-control-" + size, CssClass, TextAreaCssClass));
        builder.AddAttribute(3, "rows", Rows);
        builder.AddAttribute(4, "style", ResizeMode == MemoResizeMode.Disabled ? "resize:none" : "resize:vertical");
        AddEditorAttributes(builder);
        builder.CloseElement();
    }
}
