/*
 * Provides a shared one-millisecond delay that callers await between status updates.
 */
namespace TELRIREX.ZalveRel.Client.ViewModels;
internal static class Functions
{
	public static Task Yield()
	{
		return Task.Delay(1);
	}
}
