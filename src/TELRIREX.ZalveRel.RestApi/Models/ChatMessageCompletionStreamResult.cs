/*
 * Carries any references returned with a streamed message completion.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record ChatMessageCompletionStreamResult(
    IReadOnlyList<EmbeddingContentRef>? ResponseReferences
);
