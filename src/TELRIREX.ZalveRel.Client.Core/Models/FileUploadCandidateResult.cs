namespace TELRIREX.ZalveRel.Client.Models;

/// <summary>
/// Flags can be combined. Success is zero, so HasFlag(Success) is always true; test for success by
/// equality instead.
/// </summary>
[Flags]
public enum FileUploadCandidateResult
{
    Success = 0,
    FileExtensionNotAllowed = 1,
    OverMaxCount = 2,
    OverMaxSize = 4
}
