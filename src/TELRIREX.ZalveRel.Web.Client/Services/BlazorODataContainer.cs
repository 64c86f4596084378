/*
 * Streams a chat completion as text, one character per yielded string. A POST with the response
 * message id as JSON goes to ChatSessionService/GetCompletionStream under BaseUri, with browser
 * response streaming turned on and only the headers awaited before reading. A non-success status
 * throws before anything is yielded.
 */
using Microsoft.OData.Client;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;

namespace TELRIREX.ZalveRel.Web.Client.Services;

public class BlazorODataContainer : TELRIREX.ZalveRel.ODataApi.ODataContainer
{
    private readonly JsonSerializerOptions _jsonSerializerOptions = new JsonSerializerOptions(JsonSerializerDefaults.General);

    public BlazorODataContainer(Uri odataServiceUri) : base(odataServiceUri) { }

    public async IAsyncEnumerable<string> ChatSessionGetCompletionStream(Guid responseMessageId, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        // Resolved against BaseUri, so whether BaseUri ends in a slash decides whether its last
        // segment is kept.
        var url = new Uri(BaseUri, "ChatSessionService/GetCompletionStream");
        using var request = new HttpRequestMessage(HttpMethod.Post, url);
        request.Content = JsonContent.Create(responseMessageId, options: _jsonSerializerOptions);

        // Without this flag the browser fetch buffers the whole body before the stream hands out
        // any data.
        Microsoft.AspNetCore.Components.WebAssembly.Http.WebAssemblyHttpRequestMessageExtensions.SetBrowserResponseStreamingEnabled(request, true);

        var httpClient = new HttpClient(HttpClientHandlerProvider.GetHttpClientHandler());
        using var httpResponse = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        httpResponse.EnsureSuccessStatusCode();

        // A one-character buffer lets each character reach the caller as soon as it is decoded; a
        // character outside the Basic Multilingual Plane arrives as two one-character strings.
        var buffer = new char[1];
        using var stream = await httpResponse.Content.ReadAsStreamAsync(cancellationToken);
        using var reader = new StreamReader(stream, Encoding.UTF8);
        int count;
        // A read of 0 characters means the end of the stream and ends the loop.
        while ((count = await reader.ReadAsync(buffer, 0, buffer.Length)) is not 0)
        {
            cancellationToken.ThrowIfCancellationRequested();

            yield return new string(buffer, 0, count);
        }
    }
}
