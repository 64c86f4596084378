using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Client.Models
{
    /// <summary>
    /// The SHA-256 hash lets the server match a file already stored, so no chunks need to be sent.
    /// </summary>
    public record AddFileByHashArgs(string FileName, ReadOnlyMemory<byte> SHA256Hash);

    public record FileChunkedUploadStartArgs(string FileName, long Size);

    /// <summary>
    /// Id identifies the upload in the chunk and finalize calls that follow.
    /// </summary>
    public record FileChunkedUploadStartResult(Guid Id, int MaxChunkSize);

    /// <summary>
    /// Offset is the byte position of Data within the file.
    /// </summary>
    public record FileChunkedUploadChunkArgs(Guid Id, long Offset, ReadOnlyMemory<byte> Data);

    /// <summary>
    /// The hash is sent again at finalize so the server can compare it with the assembled bytes.
    /// </summary>
    public record FileChunkedUploadFinalizeArgs(Guid Id, ReadOnlyMemory<byte> SHA256Hash);

    public record IngestBlobArgs(Guid Id);
}

namespace TELRIREX.ZalveRel.Client.Services
{
    /// <summary>
    /// Uploads files in chunks, with deduplication by hash, and ingests them.
    /// </summary>
    public interface IFileService
    {
        /// <summary>
        /// Null means no file id was returned; the caller goes on with the chunked upload.
        /// </summary>
        Task<Guid?> AddFileByHash(AddFileByHashArgs args, CancellationToken cancellationToken = default);

        Task<FileChunkedUploadStartResult> ChunkedUploadStart(FileChunkedUploadStartArgs args, CancellationToken cancellationToken = default);

        Task ChunkedUploadChunk(FileChunkedUploadChunkArgs args, CancellationToken cancellationToken = default);

        Task<Guid> ChunkedUploadFinalize(FileChunkedUploadFinalizeArgs args, CancellationToken cancellationToken = default);

        IAsyncEnumerable<IngestionStatus> Ingest(IngestBlobArgs args, CancellationToken cancellationToken = default);
    }
}
