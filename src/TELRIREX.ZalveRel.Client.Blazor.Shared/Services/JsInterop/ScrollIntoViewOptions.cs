/*
 * Describes scrollIntoView options with typed enum properties hidden from JSON. Their string twins
 * carry lowercase behavior, block and inline values through serialization in both directions.
 */
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;

public class ScrollIntoViewOptions
{
	[JsonIgnore]
	public ScrollBehavior Behavior { get; set; }

	[JsonIgnore]
	public ScrollIntoViewAlignment Block { get; set; }

	/// <summary>
	/// Only Inline has an explicit default; Behavior and Block start at their enums' zero value.
	/// </summary>
	[JsonIgnore]
	public ScrollIntoViewAlignment Inline { get; set; } = ScrollIntoViewAlignment.Nearest;

	[JsonPropertyName("behavior")]
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public string BehaviorString
	{
		get => Behavior.ToJsonString();
		// Parsing ignores case, so "smooth" sets Smooth; an unknown name throws ArgumentException.
		set => Behavior = Enum.Parse<ScrollBehavior>(value, ignoreCase: true);
	}

	[JsonPropertyName("block")]
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public string BlockString
	{
		get => Block.ToJsonString();
		set => Block = Enum.Parse<ScrollIntoViewAlignment>(value, ignoreCase: true);
	}

	[JsonPropertyName("inline")]
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public string InlineString
	{
		get => Inline.ToJsonString();
		set => Inline = Enum.Parse<ScrollIntoViewAlignment>(value, ignoreCase: true);
	}
}
