/*
 * Immutable record pairing a required disclaimer string with a required TimeSpan maximum age.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TELRIREX.ZalveRel.RestApi.Models;

public record ClientUserInterfaceSettings
{
    public required string Disclaimer { get; init; }
    public required TimeSpan DisclaimerAcknowledgementMaxAge { get; init; }
}
