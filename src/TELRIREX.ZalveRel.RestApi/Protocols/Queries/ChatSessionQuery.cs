/*
 * Declares a parameterless query record that requests the list of chat sessions.
 */
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.RestApi.Protocols.Queries;

internal static class ChatSessionQuery
{
    public record List : IQuery<List<ChatSession>>;
}
