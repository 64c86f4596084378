/*
 * Client-side wrapper that forwards file operations as JSON POSTs to endpoints under
 * /api/FileService through one injected HttpClient. Hash registration returns a file id or null.
 * The chunked-upload methods each post one step, throwing on any non-success status, and the
 * finalize step returns the resulting file id. Ingest streams back a sequence of status objects,
 * handing each to the caller as it is parsed.
 */
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.Client.Services;
using Microsoft.AspNetCore.Components.WebAssembly.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace TELRIREX.ZalveRel.Web.Client.Services;

internal class FileService : IFileService
{
    private readonly HttpClient _httpClient;

    /// <summary>
    /// The small buffer lets the streaming deserializer hand out each item soon after its bytes
    /// arrive. The converter reads enum values sent as strings.
    /// </summary>
    private readonly JsonSerializerOptions _jsonStreamSerializerOptions = new()
    {
        DefaultBufferSize = 16,
        Converters =
        {
            new System.Text.Json.Serialization.JsonStringEnumConverter()
        }
    };

    public FileService(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    public async Task<Guid?> AddFileByHash(AddFileByHashArgs args, CancellationToken cancellationToken = default)
    {
        using var httpResponse = await _httpClient.PostAsJsonAsync("/api/FileService/Hash", args, cancellationToken);
        // 204 counts as success but has no body, so it must be handled before the read below,
        // which would fail on empty content.
        if (httpResponse.StatusCode == System.Net.HttpStatusCode.NoContent)
            return null;

        if (httpResponse.IsSuccessStatusCode)
            return await httpResponse.Content.ReadFromJsonAsync<Guid>(cancellationToken);

        // Unlike the other methods, a failure status here yields null instead of throwing.
        return null;
    }

    public async Task ChunkedUploadChunk(FileChunkedUploadChunkArgs args, CancellationToken cancellationToken = default)
    {
        using var httpResponse = await _httpClient.PostAsJsonAsync("/api/FileService/ChunkedUploadChunk", args, cancellationToken);
        httpResponse.EnsureSuccessStatusCode();
    }

    public async Task<Guid> ChunkedUploadFinalize(FileChunkedUploadFinalizeArgs args, CancellationToken cancellationToken = default)
    {
        using var httpResponse = await _httpClient.PostAsJsonAsync("/api/FileService/ChunkedUploadFinalize", args, cancellationToken);
        httpResponse.EnsureSuccessStatusCode();

        return await httpResponse.Content.ReadFromJsonAsync<Guid>(cancellationToken);
    }

    public async Task<FileChunkedUploadStartResult> ChunkedUploadStart(FileChunkedUploadStartArgs args, CancellationToken cancellationToken = default)
    {
        using var httpResponse = await _httpClient.PostAsJsonAsync("/api/FileService/ChunkedUploadStart", args, cancellationToken);
        httpResponse.EnsureSuccessStatusCode();

        return await httpResponse.Content.ReadFromJsonAsync<FileChunkedUploadStartResult>(cancellationToken);
    }

    public async IAsyncEnumerable<TELRIREX.ZalveRel.RestApi.Models.IngestionStatus> Ingest(IngestBlobArgs args, [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        using var httpRequest = new HttpRequestMessage(HttpMethod.Post, "/api/FileService/Ingest");
        // Without this, the browser buffers the whole response before the stream can be read, so
        // no status would arrive until ingestion ended.
        httpRequest.SetBrowserResponseStreamingEnabled(true);
        httpRequest.Content = JsonContent.Create(args);
        using var httpResponse = await _httpClient.SendAsync(httpRequest, cancellationToken);
        httpResponse.EnsureSuccessStatusCode();

        using var stream = await httpResponse.Content.ReadAsStreamAsync();
        await foreach (var item in JsonSerializer.DeserializeAsyncEnumerable<TELRIREX.ZalveRel.RestApi.Models.IngestionStatus>(stream, _jsonStreamSerializerOptions, cancellationToken))
        {
            // Null array elements are skipped rather than passed to the caller.
            if (item is not null)
                yield return item;
        }
    }
}
