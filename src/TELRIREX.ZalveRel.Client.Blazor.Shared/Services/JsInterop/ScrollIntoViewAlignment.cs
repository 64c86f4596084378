/*
 * Four choices for aligning an element scrolled into view; Start is zero, the default.
 */
namespace TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;

public enum ScrollIntoViewAlignment
{
    Start,
    Center,
    End,
    Nearest
}
