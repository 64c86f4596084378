/*
 * Converts ScrollIntoViewAlignment values to the lowercase block and inline strings used by the
 * DOM's scrollIntoView options.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;

public static class ScrollIntoViewAlignmentExtensions
{
	/// <summary>
	/// An undefined value, such as an arbitrary integer cast, throws InvalidEnumArgumentException.
	/// </summary>
	public static string ToJsonString(this ScrollIntoViewAlignment @this) =>
		@this switch
		{
			ScrollIntoViewAlignment.Start => "start",
			ScrollIntoViewAlignment.Center => "center",
			ScrollIntoViewAlignment.End => "end",
			ScrollIntoViewAlignment.Nearest => "nearest",
			_ => throw new InvalidEnumArgumentException(nameof(@this), (int)@this, typeof(ScrollIntoViewAlignment))
		};
}
