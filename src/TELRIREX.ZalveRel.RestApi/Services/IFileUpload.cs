using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.RestApi.Services;

/// <summary>
/// Describes a service to upload files using chunked upload with optional deduplication.
/// </summary>
public interface IFileUpload
{
    /// <summary>
    /// Executes a chunk upload using <paramref name="name"/> and the contents on <paramref name="stream"/>.
    /// </summary>
    /// <param name="name">The file name for the upload.</param>
    /// <param name="size">The size, in bytes, of the file on <paramref name="stream"/>.</param>
    /// <param name="stream">Stream to read.</param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> to cancel the asynchronous operation.
    /// </param>
    IAsyncEnumerable<FileUploadStatus> Execute(string name, long size, Stream stream, CancellationToken cancellationToken);
}
