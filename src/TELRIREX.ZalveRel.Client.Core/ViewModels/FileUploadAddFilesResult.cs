/*
 * Splits the outcome of adding several upload candidates into accepted candidates and rejection
 * results, with flags for whether either list is non-empty.
 */
using TELRIREX.ZalveRel.Client.Models;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public record FileUploadAddFilesResult
(
	IReadOnlyList<FileUploadCandidate> Successes,
	IReadOnlyList<FileUploadAddFileResult> NonSuccesses 
) : IViewModel
{
	public bool HasSuccesses => Successes.Count > 0;


	public bool HasNonSuccesses => NonSuccesses.Count > 0;
}
