/*
 * Completion of a stream: an optional error and optional embedding references.
 */
using System.Collections.Immutable;

namespace TELRIREX.ZalveRel.Application.Models;

public record ChatMessageStreamCompletionResult(ChatErrorInfo? ChatErrorInfo, IImmutableList<EmbeddingContentRef>? ResponseReferences);
