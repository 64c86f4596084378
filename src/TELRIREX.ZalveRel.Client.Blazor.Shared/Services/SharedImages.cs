/*
 * Builds URLs for two SVG images in this library's images folder.
 */
namespace TELRIREX.ZalveRel.Client.Blazor.Services;

public static class SharedImages
{
	public static string TelrirexSvg => WwwRoot.Image("telrirex.svg");
	public static string TelrirexColorSvg => WwwRoot.Image("telrirex-color.svg");
}
