/*
 * Produces a unique id by delegating to DevExpress Blazor's internal generator.
 */
namespace TELRIREX.ZalveRel.Client.Blazor.Services;

internal static class Utils
{
	public static string GenerateUniqueId() =>
		DevExpress.Blazor.Internal.Utils.GenerateUniqueId();
}
