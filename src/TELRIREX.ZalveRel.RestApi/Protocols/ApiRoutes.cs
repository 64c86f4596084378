namespace TELRIREX.ZalveRel.RestApi.Protocols;

/// <summary>
/// Describes the routes for ZalveRel API endpoints.
/// </summary>
/// <remarks>
/// For details of the API implementations, reference the OpenAPI specification at http(s)://0.0.0.0/openapi/ or
/// use the Swagger UI at http(s)://0.0.0.0/swagger.
/// </remarks>
internal static class ApiRoutes
{
    /// <summary>Describes API routes that represent commands.</summary>
    public static class Commands
    {
        /// <summary>
        /// Every command route is built by appending "Entity/Operation" to this value. It must end
        /// with a slash because the appended parts start without one. It must stay a const string,
        /// because the route fields are constant interpolated strings and may only use constants.
        /// Changing it moves every command route at once, and the path in each summary below would
        /// then need editing by hand. It is private, so callers use the finished route constants
        /// rather than building paths themselves. Nested classes such as ChatMessage find this
        /// Prefix by looking outward to Commands, not to Queries.
        /// </summary>
        private const string Prefix = "/api/command/";
        /// <summary>Describes API routes for the ChatMessage command entity.</summary>
        /// <remarks>
        /// {operationId} example: <see cref="ApiRoutes.Commands.ChatMessage.Send"/> for a <c>ChatMessage.Send</c>
        /// command entity.
        /// </remarks>
        public static class ChatMessage
        {
            /// <summary>Identifies the '/api/command/ChatMessage/RegenerateAssistantMessage' API route.</summary>
            public const string RegenerateAssistantMessage = $"{Prefix}ChatMessage/RegenerateAssistantMessage";
            /// <summary>Identifies the '/api/command/ChatMessage/ResendUserMessage' API route.</summary>
            public const string ResendUserMessage = $"{Prefix}ChatMessage/ResendUserMessage";
            /// <summary>Identifies the '/api/command/ChatMessage/Send' API route.</summary>
            public const string Send = $"{Prefix}ChatMessage/Send";
            /// <summary>Identifies the '/api/command/ChatMessage/SetActiveSuccessor' API route.</summary>
            public const string SetActiveSuccessor = $"{Prefix}ChatMessage/SetActiveSuccessor";
            /// <summary>Identifies the '/api/command/ChatMessage/SetUserFeedback' API route.</summary>
            public const string SetUserFeedback = $"{Prefix}ChatMessage/SetUserFeedback";
            /// <summary>Identifies the '/api/command/ChatMessage/StreamCompletion' API route.</summary>
            public const string StreamCompletion = $"{Prefix}ChatMessage/StreamCompletion";
        }
        /// <summary>Describes API routes for the ChatSession command entity.</summary>
        /// <remarks>
        /// {operationId} example: <see cref="ApiRoutes.Commands.ChatSession.Start"/> for a <c>ChatSession.Start</c>
        /// command entity.
        /// </remarks>
        public static class ChatSession
        {
            /// <summary>Identifies the '/api/command/ChatSession/Delete' API route.</summary>
            public const string Delete = $"{Prefix}ChatSession/Delete";
            /// <summary>Identifies the '/api/command/ChatSession/Rename' API route.</summary>
            public const string Rename = $"{Prefix}ChatSession/Rename";
            /// <summary>Identifies the '/api/command/ChatSession/Start' API route.</summary>
            public const string Start = $"{Prefix}ChatSession/Start";
        }
        /// <summary>Describes API routes for the File command entity.</summary>
        /// <remarks>
        /// {operationId} example: <see cref="ApiRoutes.Commands.File.AddByHash"/> for a <c>File.AddByHash</c>
        /// command entity.
        /// </remarks>
        public static class File
        {
            /// <summary>Identifies the '/api/command/File/AddByHash' API route.</summary>
            public const string AddByHash = $"{Prefix}File/AddByHash";
            /// <summary>Identifies the '/api/command/File/ChunkedUploadStart' API route.</summary>
            public const string ChunkedUploadStart = $"{Prefix}File/ChunkedUploadStart";
            /// <summary>Identifies the '/api/command/File/ChunkedUploadChunk' API route.</summary>
            public const string ChunkedUploadChunk = $"{Prefix}File/ChunkedUploadChunk";
            /// <summary>Identifies the '/api/command/File/ChunkedUploadFinalize' API route.</summary>
            public const string ChunkedUploadFinalize = $"{Prefix}File/ChunkedUploadFinalize";
            /// <summary>Identifies the '/api/command/File/Ingest' API route.</summary>
            public const string Ingest = $"{Prefix}File/Ingest";
        }
    }

    /// <summary>Describes API routes that represent queries.</summary>
    public static class Queries
    {
        /// <summary>
        /// This Prefix belongs to Queries, so the nested classes here resolve to it and not to the
        /// one in Commands. That holds even though both have classes named ChatMessage and
        /// ChatSession. For example, "/api/query/" plus "ChatSession/List" gives
        /// "/api/query/ChatSession/List". ClientContext is the exception: it is appended with no
        /// entity segment, giving "/api/query/ClientContext". The same rules apply as for the
        /// command prefix: keep the trailing slash, keep it const, and update the summaries if it
        /// changes.
        /// </summary>
        private const string Prefix = "/api/query/";
        /// <summary>Identifies the '/api/query/ClientContext' API route.</summary>
        public const string ClientContext = $"{Prefix}ClientContext";
        /// <summary>Describes API routes for the ChatMessage query entity.</summary>
        /// <remarks>
        /// {operationId} example: <see cref="ApiRoutes.Queries.ChatMessage.Single"/> for a <c>ChatMessage.Single</c>
        /// query entity.
        /// </remarks>
        public static class ChatMessage
        {
            /// <summary>Identifies the '/api/query/ChatMessage/List' API route.</summary>
            public const string List = $"{Prefix}ChatMessage/List";
            /// <summary>Identifies the '/api/query/ChatMessage/Single' API route.</summary>
            public const string Single = $"{Prefix}ChatMessage/Single";
            /// <summary>Identifies the '/api/query/ChatMessage/StreamCompletionResult' API route.</summary>
            public const string StreamCompletionResult = $"{Prefix}ChatMessage/StreamCompletionResult";
        }
        /// <summary>Describes API routes for the ChatSession query entity.</summary>
        /// <remarks>
        /// {operationId} example: <see cref="ApiRoutes.Queries.ChatSession.List"/> for a <c>ChatSession.List</c> query
        /// entity.
        /// </remarks>
        public static class ChatSession
        {
            /// <summary>Identifies the '/api/query/ChatSession/List' API route.</summary>
            public const string List = $"{Prefix}ChatSession/List";
        }
        /// <summary>Describes API routes for the Persona query entity.</summary>
        /// <remarks>
        /// {operationId} example: <see cref="ApiRoutes.Queries.Persona.Detail"/> for a <c>Persona.Detail</c> query
        /// entity.
        /// </remarks>
        public static class Persona
        {
            /// <summary>Identifies the '/api/query/Persona/Detail' API route.</summary>
            public const string Detail = $"{Prefix}Persona/Detail";
            /// <summary>Identifies the '/api/query/Persona/List' API route.</summary>
            public const string List = $"{Prefix}Persona/List";
            /// <summary>Identifies the '/api/query/Persona/Single' API route.</summary>
            public const string Single = $"{Prefix}Persona/Single";
        }
        /// <summary>Describes API routes for the TokenCount query entity.</summary>
        /// <remarks>
        /// {operationId} example: <see cref="ApiRoutes.Queries.TokenCount.Text"/> for a <c>TokenCount.Text</c> query
        /// entity.
        /// </remarks>
        public static class TokenCount
        {
            /// <summary>Identifies the '/api/query/TokenCount/Text' API route.</summary>
            public const string Text = $"{Prefix}TokenCount/Text";
        }
    }
}
