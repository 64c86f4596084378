// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// 003 imports the namespace DevExpress.Blazor.Base without using a member of it; here it holds the small
// shared bases of this stand-in's components.

using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor.Base;

/// <summary>Base of every component in this stand-in: a plain <see cref="ComponentBase"/> with CSS helpers.</summary>
public abstract class DxComponentBase : ComponentBase
{
    /// <summary>Joins the non-empty class names with single spaces.</summary>
    protected static string Css(params string?[] classes) =>
        string.Join(' ', classes.Where(c => !string.IsNullOrWhiteSpace(c)).Select(c => c!.Trim()));

    /// <summary>Bootstrap size suffix ("sm" / "lg") for a size mode, or null for Medium and unset.</summary>
    protected static string? SizeSuffix(SizeMode? sizeMode) => sizeMode switch
    {
        SizeMode.Small => "sm",
        SizeMode.Large => "lg",
        _ => null,
    };
}
