/*
 * Pairs an ingestion state with a completion percent and an optional message.
 */
using System.Collections.Immutable;

namespace TELRIREX.ZalveRel.RestApi.Models;

public record IngestionStatus(IngestionState State, double CompletionPercent, string? Message = null);
