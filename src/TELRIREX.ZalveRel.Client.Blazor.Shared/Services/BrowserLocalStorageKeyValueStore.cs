/*
 * Persists values as JSON strings in the browser's localStorage through JS interop, using web
 * serializer defaults such as camelCase names. Reads, writes and removals swallow interop
 * failures, giving default or doing nothing. The exception is when ThrowStorageDisabledExceptions
 * is set and the failure's message marks storage as unavailable; then a
 * BrowserStorageDisabledException wraps it.
 */
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

using TELRIREX.ZalveRel.Client.Services;

using Microsoft.JSInterop;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

public class BrowserLocalStorageKeyValueStore : IKeyValueStore
{
	static readonly JsonSerializerOptions _jsonSerializerOptions =
		new(JsonSerializerDefaults.Web);

	readonly IJSRuntime _jsRuntime;

	const string StorageNotAvailableMessage =
		"Unable to access the browser storage. This is most likely due to the " +
		"browser settings.";

	public BrowserLocalStorageKeyValueStore(IJSRuntime jsRuntime)
	{
		_jsRuntime = jsRuntime;
		ThrowStorageDisabledExceptions = false;
	}

	public bool ThrowStorageDisabledExceptions { get; set; }

	public async ValueTask<T?> GetValue<T>(string key, CancellationToken cancellationToken)
	{
		ArgumentException.ThrowIfNullOrWhiteSpace(key);

		string? json;
		try
		{
			json =
				await _jsRuntime.InvokeAsync<string?>(
					"localStorage.getItem", cancellationToken, key);
		}
		catch (Exception exception)
		{
			// Any other failure, including cancellation, also ends here and reads as a missing
			// value.
			if (IsStorageDisabledException(exception) && ThrowStorageDisabledExceptions)
				throw new BrowserStorageDisabledException(StorageNotAvailableMessage, exception);

			return default;
		}

		// getItem yields null for an absent key, so missing and blank entries both give default.
		if (string.IsNullOrWhiteSpace(json))
			return default;

		try
		{
			return JsonSerializer.Deserialize<T>(json, _jsonSerializerOptions);
		}
		catch (JsonException ex)
			when (ex.Path == "$" && typeof(T) == typeof(string))
		{
			return (T)(object)json;
		}
		catch
		{
			return default;
		}
	}

	public async ValueTask RemoveValue(string key, CancellationToken cancellationToken)
	{
		// Unlike GetValue and SetValue, a blank key is ignored instead of throwing.
		if (string.IsNullOrWhiteSpace(key))
			return;

		try
		{
			await _jsRuntime.InvokeVoidAsync("localStorage.removeItem", cancellationToken, key);
		}
		catch (Exception exception)
		{
			if (IsStorageDisabledException(exception) && ThrowStorageDisabledExceptions)
				throw new BrowserStorageDisabledException(StorageNotAvailableMessage, exception);
		}
	}

	public async ValueTask SetValue<T>(string key, T value, CancellationToken cancellationToken = default)
	{
		ArgumentException.ThrowIfNullOrWhiteSpace(key);

		// Serialization sits outside the try, so its exceptions reach the caller; a null value is
		// stored as the text null and reads back as default.
		var json = JsonSerializer.Serialize(value, _jsonSerializerOptions);

		try
		{
			await _jsRuntime.InvokeVoidAsync("localStorage.setItem", cancellationToken, key, json);
		}
		catch (Exception exception)
		{
			if (IsStorageDisabledException(exception) && ThrowStorageDisabledExceptions)
				throw new BrowserStorageDisabledException(StorageNotAvailableMessage, exception);
		}
	}

	static bool IsStorageDisabledException(Exception exception) =>
		exception.Message.Contains("Failed to read the 'localStorage' property from 'Window'");
}

public class BrowserStorageDisabledException : Exception
{
	public BrowserStorageDisabledException()
	{
	}

	public BrowserStorageDisabledException(string message)
		: base(message)
	{
	}

	public BrowserStorageDisabledException(string message, Exception inner)
		: base(message, inner)
	{
	}
}
