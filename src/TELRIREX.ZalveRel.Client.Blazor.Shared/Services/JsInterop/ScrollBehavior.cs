using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;

/// <summary>
/// Mirrors the behavior option of the browser's scroll APIs.
/// </summary>
public enum ScrollBehavior
{
    Auto,
    Smooth,
    Instant
}
