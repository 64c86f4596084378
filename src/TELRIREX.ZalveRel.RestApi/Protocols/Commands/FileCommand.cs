/*
 * Command messages for files: Ingest streams IngestionStatus values, AddByHash pairs a file name
 * with a SHA-256 hash, and a chunked upload is split into start, chunk and finalize commands whose
 * failures come back as FileUploadError results.
 */
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.RestApi.Protocols.Commands;

internal static class FileCommand
{
    public record Ingest(Guid FileId) : IStreamCommand<IngestionStatus>;

    public record AddByHash(
        string FileName,
        ReadOnlyMemory<byte> SHA256Hash
    ) : ICommand<Models.File>;

    public record ChunkedUploadStart(
        string FileName,
        long Size
    ) : ICommand<Result<FileChunkedUploadSession, FileUploadError>>;

    /// <summary>
    /// Success carries only Unit, so a failed chunk is the only outcome that returns data.
    /// </summary>
    public record ChunkedUploadChunk(
        Guid Id,
        long Offset,
        ReadOnlyMemory<byte> Data
    ) : ICommand<Result<Unit, FileUploadError>>;

    public record ChunkedUploadFinalize(
        Guid Id,
        ReadOnlyMemory<byte> SHA256Hash
    ) : ICommand<Result<Models.File, FileUploadError>>;
}
