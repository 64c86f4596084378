// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// Renders nothing. Without JS the stand-in cannot see the viewport width, so it never changes IsActive by itself:
// IsActive stays what the caller binds (false at start, i.e. the wide layout) and IsActiveChanged is not raised.

using DevExpress.Blazor.Base;
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor;

public class DxLayoutBreakpoint : DxComponentBase
{
    /// <summary>The widest viewport (px) for which the breakpoint would be active.</summary>
    [Parameter] public int MaxWidth { get; set; }

    [Parameter] public bool IsActive { get; set; }

    [Parameter] public EventCallback<bool> IsActiveChanged { get; set; }
}
