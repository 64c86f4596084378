/*
 * Defines the relative URL paths for client, command and query endpoints as compile-time string
 * constants, so every caller shares one value per endpoint. Each nested group joins its own
 * private prefix with a resource segment and an action segment.
 */
namespace TELRIREX.ZalveRel.Web.Shared;

public static class ApiRoutes
{
    public static class Client
    {
        /// <summary>
        /// Because these are const, the concatenations below are folded at compile time, so the
        /// results can be used anywhere a constant is required; for example, Context resolves to
        /// "/api/client/Context".
        /// </summary>
        private const string Prefix = "/api/client/";

        public const string Context = Prefix + "Context";
    }

    public static class Commands
    {
        /// <summary>
        /// Endpoints that change state sit under this prefix; for example, Send resolves to
        /// "/api/command/ChatMessage/Send".
        /// </summary>
        private const string Prefix = "/api/command/";

        public static class ChatMessage
        {
            public const string Send = Prefix + "ChatMessage/Send";
            public const string StreamCompletion = Prefix + "ChatMessage/StreamCompletion";
        }

        public static class ChatSession
        {
            public const string Delete = Prefix + "ChatSession/Delete";
            public const string Rename = Prefix + "ChatSession/Rename";
            public const string Start = Prefix + "ChatSession/Start";
        }
    }

    public static class Queries
    {
        /// <summary>
        /// Read endpoints sit under this prefix, and every nested query class reuses it, so
        /// changing this one value moves every query route at once.
        /// </summary>
        private const string Prefix = "/api/query/";

        public static class ChatMessage
        {
            public const string List = Prefix + "ChatMessage/List";
            public const string Single = Prefix + "ChatMessage/Single";
            public const string StreamCompletionResult = Prefix + "ChatMessage/StreamCompletionResult";
        }

        public static class ChatSession
        {
            public const string List = Prefix + "ChatSession/List";
        }

        public static class PersonaDetail
        {
            public const string Single = Prefix + "PersonaDetail/Single";
        }

        public static class PersonaInfo
        {
            public const string List = Prefix + "PersonaInfo/List";
        }

        public static class TokenCount
        {
            public const string Text = Prefix + "TokenCount/Text";
        }

        public static class UsageSummary
        {
            public const string Current = Prefix + "UsageSummary/Current";
        }

        public static class UserSecurityPrincipal
        {
            public const string Current = Prefix + "UserSecurityPrincipal/Current";
        }
    }
}
