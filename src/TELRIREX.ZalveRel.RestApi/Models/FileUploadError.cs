/*
 * Positional record with a message, where IsTemporary defaults to false when omitted.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record FileUploadError(string Message, bool IsTemporary = false)
{
}
