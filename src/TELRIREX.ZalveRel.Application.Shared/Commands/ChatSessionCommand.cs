/*
 * Groups the chat session commands: Start takes a persona with an optional name, extra embeddings
 * and content and returns a ChatSessionStartResult; Rename returns a string; Delete returns no
 * value.
 */
using System.Collections.Generic;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Commands;

public static class ChatSessionCommand
{
    public class Start : ICommand<ChatSessionStartResult>
    {
        public string? Name { get; init; }
        public Guid PersonaId { get; init; }
        /// <summary>
        /// Nullable, so a start request may carry no additional embedding keys.
        /// </summary>
        public IList<EmbeddingKey>? AdditionalEmbeddings { get; init; }
        public string? Content { get; init; }
    }

    public record Rename(Guid Id, string Name) : ICommand<string>;

    public record Delete(Guid Id) : ICommand;
}
