/*
 * Converts ScrollBehavior values to the lowercase strings the DOM's scroll options expect.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;

public static class ScrollBehaviorExtensions
{
	/// <summary>
	/// Values outside the three named members throw InvalidEnumArgumentException.
	/// </summary>
	public static string ToJsonString(this ScrollBehavior @this) =>
		@this switch
		{
			ScrollBehavior.Auto => "auto",
			ScrollBehavior.Smooth => "smooth",
			ScrollBehavior.Instant => "instant",
			_ => throw new InvalidEnumArgumentException(nameof(@this), (int)@this, typeof(ScrollBehavior))
		};
}
