/*
 * Empty message record announcing that the client context has finished loading.
 */
namespace TELRIREX.ZalveRel.Client.ViewModels
{
    public record ClientContextLoaded;
}
