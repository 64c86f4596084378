using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.RestApi.Models;
using TELRIREX.ZalveRel.RestApi.Services;

namespace TELRIREX.ZalveRel.Client.Services;

/// <summary>
/// Uploads a file through the REST API: reuses a file the server already holds (by SHA-256), else uploads it in
/// chunks, then follows its ingestion until it is ready.
/// </summary>
internal class FileUpload : IFileUpload
{
    private readonly IRestApiClient _restApiClient;

    public FileUpload(IRestApiClient restApiClient)
    {
        _restApiClient = restApiClient;
    }

    /// <summary>
    /// Any exception becomes a single final status: cancellation gives Canceled and any other
    /// exception gives Error. The sequence then ends.
    /// </summary>
    public IAsyncEnumerable<FileUploadStatus> Execute(string name, long size, Stream stream, CancellationToken cancellationToken)
    {
        return Upload(name, size, stream, cancellationToken)
            .Catch<FileUploadStatus, Exception>(exception => AsyncEnumerableEx.Return<FileUploadStatus>(
                exception is OperationCanceledException
                    ? new FileUploadStatus.Canceled()
                    : new FileUploadStatus.Error(exception)));
    }

    private async IAsyncEnumerable<FileUploadStatus> Upload(string name, long size, Stream stream,
        [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        // Upload takes the first half of the progress, ingestion the second.
        yield return new FileUploadStatus.Working("Uploading...", 0);

        // Hashing reads the stream to its end, so it must be rewound before any chunk is read. The
        // stream must therefore be seekable.
        var sha256Hash = await SHA256.HashDataAsync(stream, cancellationToken);
        stream.Position = 0;

        // If the server already holds a file with this hash, it is reused and the chunked upload
        // is skipped completely.
        var file = await _restApiClient.FileAddByHash(name, sha256Hash, cancellationToken);
        if (file is null)
        {
            var startResult = await _restApiClient.FileChunkedUploadStart(name, size, cancellationToken);
            if (startResult is not { IsSuccess: true } start)
            {
                yield return new FileUploadStatus.Error(startResult?.Error?.Message ?? "The upload could not be started.");
                yield break;
            }

            var session = start.Value!;
            // One buffer of the size the server asked for is reused for every chunk.
            var buffer = new byte[session.MaxChunkSize];
            long offset = 0;
            int count;
            // With throwOnEndOfStream false, each read fills the whole buffer except possibly the
            // last one. Every chunk except the last is therefore exactly MaxChunkSize. A read of
            // zero ends the loop.
            while ((count = await stream.ReadAtLeastAsync(buffer, buffer.Length, false, cancellationToken)) > 0)
            {
                var chunkResult = await _restApiClient.FileChunkedUploadChunk(session.Id, offset, buffer.AsMemory(0, count), cancellationToken);
                if (chunkResult is not { IsSuccess: true })
                {
                    yield return new FileUploadStatus.Error(chunkResult?.Error?.Message ?? "The upload failed.");
                    yield break;
                }

                offset += count;
                // Upload progress maps onto 0 to 50. For example, 4 MB sent of a 10 MB file
                // reports 20.
                yield return new FileUploadStatus.Working("Uploading...", offset * 50.0 / size);
            }

            // The hash is sent with finalize. The finished file record replaces the null result
            // from the hash lookup.
            var finalizeResult = await _restApiClient.FileChunkedUploadFinalize(session.Id, sha256Hash, cancellationToken);
            if (finalizeResult is not { IsSuccess: true } finalize)
            {
                yield return new FileUploadStatus.Error(finalizeResult?.Error?.Message ?? "The upload could not be completed.");
                yield break;
            }

            file = finalize.Value!;
        }

        // From here on the file has an Id, whether it was reused or just uploaded.
        yield return new FileUploadStatus.Working("Processing...", 50);

        await foreach (var ingestionStatus in _restApiClient.FileIngest(file.Id, cancellationToken))
        {
            switch (ingestionStatus.State)
            {
                case IngestionState.Ready:
                    yield return new FileUploadStatus.Completed(file);
                    yield break;
                case IngestionState.Error:
                    yield return new FileUploadStatus.Error(ingestionStatus.Message ?? "The file could not be processed.");
                    yield break;
                default:
                    // Ingestion progress maps onto 50 to 100. For example, 40 percent ingested
                    // reports 70.
                    yield return new FileUploadStatus.Working(ingestionStatus.Message ?? "Processing...",
                        50 + ingestionStatus.CompletionPercent / 2);
                    break;
            }
        }

        // Reached only if the ingestion stream ends without reporting Ready or Error.
        yield return new FileUploadStatus.Error("The file could not be processed.");
    }
}
