/*
 * Declares a parameterless query that returns a list of chat sessions.
 */
using System.Collections.Generic;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Queries;

public static class ChatSessionQuery
{
    public class List : IQuery<List<ChatSession>>;
}
