// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.

namespace DevExpress.Blazor.Internal;

public static class Utils
{
    /// <summary>A new id that is valid both as an element id and after "#" in a CSS selector.</summary>
    public static string GenerateUniqueId() => "dx" + Guid.NewGuid().ToString("N");
}
