/*
 * Immutable positional record identifying a file by Guid and carrying its name.
 */
using System;

namespace TELRIREX.ZalveRel.RestApi.Models;

public record File(Guid Id, string Name)
{
}
