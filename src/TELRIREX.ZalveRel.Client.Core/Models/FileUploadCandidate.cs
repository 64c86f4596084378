namespace TELRIREX.ZalveRel.Client.Models;

/// <summary>
/// A file the user picked for upload; <paramref name="OpenReadStream"/> opens it with a maximum allowed size.
/// </summary>
public record FileUploadCandidate(string Name, long Size, Func<long, CancellationToken, Stream> OpenReadStream)
{
    /// <summary>
    /// Copies the whole file into memory, up to maxAllowedSize, and disposes the source stream. The
    /// caller owns and disposes the returned stream.
    /// </summary>
    public async Task<MemoryStream> CreateMemoryStream(long maxAllowedSize, CancellationToken cancellationToken)
    {
        var memoryStream = new MemoryStream();

        await using (var stream = OpenReadStream(maxAllowedSize, cancellationToken))
        {
            await stream.CopyToAsync(memoryStream, cancellationToken);
        }

        // Rewinds to the start so the caller reads from the first byte instead of the end.
        memoryStream.Position = 0;
        return memoryStream;
    }
}
