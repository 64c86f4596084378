using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

/// <summary>
/// Both members return ValueTask, so each result must be awaited only once.
/// </summary>
public interface IHighlightService
{
    /// <summary>
    /// Highlights the specified <see cref="ElementReference"/>.
    /// </summary>
    /// <param name="elementReference">The address of the element to highlight.</param>
    ValueTask HighlightElement(ElementReference elementReference);

    /// <summary>
    /// Highlights all elements to be highlighted.
    /// </summary>
    ValueTask HighlightAll();
}
