namespace TELRIREX.ZalveRel.Client.Models;

/// <summary>
/// Builds one message for each failure flag set in Result, always in the same order. Success sets
/// no flags, so it yields nothing.
/// </summary>
public record FileUploadAddFileResult(FileUploadCandidate Candidate, FileUploadCandidateResult Result, DataSize MaxFileSize)
{
    public IEnumerable<string> GetNonSuccessDescriptions()
    {
        if (Result.HasFlag(FileUploadCandidateResult.FileExtensionNotAllowed))
        {
            yield return "File type not allowed";
        }

        if (Result.HasFlag(FileUploadCandidateResult.OverMaxCount))
        {
            yield return "Too many files";
        }

        if (Result.HasFlag(FileUploadCandidateResult.OverMaxSize))
        {
            // MaxFileSize is formatted through its own ToString.
            yield return $"Larger than {MaxFileSize}";
        }
    }
}
