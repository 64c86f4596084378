/*
 * Positional record carrying a session Guid and an integer maximum chunk size.
 */
using System;

namespace TELRIREX.ZalveRel.RestApi.Models;

public record FileChunkedUploadSession(Guid Id, int MaxChunkSize)
{
}
