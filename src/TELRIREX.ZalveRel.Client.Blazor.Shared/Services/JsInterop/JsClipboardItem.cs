/*
 * Holds one clipboard entry, serialized for JS as type and content.
 */
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;

public record JsClipboardItem(
	[property: JsonPropertyName("type")]
	string ContentType,
	[property: JsonPropertyName("content")]
	string Content);
