using System.Net;
using System.Text;
using System.Text.Json;
using TELRIREX.ZalveRel.RestApi;
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Tests;

/// <summary>
/// RestApiClient's requests and responses through its own JSON options, against a handler that answers as the server does.
/// </summary>
public class RestApiClientTests
{
    /// <summary>
    /// Records each request's path and body, then answers through the given function, so a test can
    /// check what the client sent.
    /// </summary>
    private sealed class Handler(Func<HttpRequestMessage, string, HttpResponseMessage> respond) : HttpMessageHandler
    {
        public List<(string Path, string Body)> Requests { get; } = [];

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The body is read into a string here so assertions can still look at it after the
            // call; a request with no content is recorded as "".
            var body = request.Content is null ? "" : await request.Content.ReadAsStringAsync(cancellationToken);
            Requests.Add((request.RequestUri!.AbsolutePath, body));
            return respond(request, body);
        }
    }

    private static HttpResponseMessage Json(string json, HttpStatusCode status = HttpStatusCode.OK)
        => new(status) { Content = new StringContent(json, Encoding.UTF8, "application/json") };

    /// <summary>
    /// The base address gives the client's requests an absolute URI, which the handler needs in
    /// order to read AbsolutePath.
    /// </summary>
    private static (RestApiClient Client, Handler Handler) Create(Func<HttpRequestMessage, string, HttpResponseMessage> respond, Func<Task>? onAccessDenied = null)
    {
        var handler = new Handler(respond);
        return (new RestApiClient(new HttpClient(handler) { BaseAddress = new Uri("https://localhost/") }, onAccessDenied), handler);
    }

    /// <summary>
    /// authorRole 2 reads as ChatAuthorRole.Assistant, which
    /// StartChatSession_SendsFiles_AndReadsResultSuccess checks on the response message.
    /// </summary>
    private const string MessageJson = """{"id":"11111111-1111-1111-1111-111111111111","timestamp":"2026-01-02T03:04:05+00:00","predecessorId":"22222222-2222-2222-2222-222222222222","authorRole":2,"content":"Hi","embeddingContentRefs":[{"embeddingKey":"handbook/1","content":"passage","permalink":null,"breadcrumb":["handbook"]}]}""";

    [Fact]
    public async Task PersonaList_PostsEmptyQuery_AndReadsCamelCaseList()
    {
        // The server sends ".TXT", but the lookup below uses ".txt", so the extension keys must
        // not depend on case.
        var (client, handler) = Create((_, _) => Json("""[{"id":"33333333-3333-3333-3333-333333333333","name":"Ada","description":"d","greeting":"Hello","chatSessionAllowedFileExtensions":{".TXT":100},"chatSessionMaxFileCount":2}]"""));

        var personas = await client.GetPersonaList(CancellationToken.None);

        // A query with no parameters still posts a body, the empty object "{}".
        Assert.Equal(("/api/query/Persona/List", "{}"), handler.Requests.Single());
        var persona = Assert.Single(personas);
        Assert.Equal("Ada", persona.Name);
        Assert.Equal(2, persona.ChatSessionMaxFileCount);
        Assert.Equal(100, persona.ChatSessionAllowedFileExtensions![".txt"]);
    }

    [Fact]
    public async Task StartChatSession_SendsFiles_AndReadsResultSuccess()
    {
        var personaId = Guid.NewGuid();
        var fileId = Guid.NewGuid();
        // With $$, only {{...}} is interpolated, so the single braces stay literal JSON.
        var (client, handler) = Create((_, _) => Json($$"""
            {"value":{"chatSession":{"id":"44444444-4444-4444-4444-444444444444","userId":"55555555-5555-5555-5555-555555555555","name":"","whenCreated":"2026-01-02T03:04:05+00:00","whenLastActivity":"2026-01-02T03:04:05+00:00","personaId":"{{personaId}}","personaName":"Ada","files":[{"id":"{{fileId}}","name":"a.txt"}]},
             "systemMessage":null,"userMessage":{{MessageJson}},"responseMessage":{{MessageJson}}},"error":null,"isSuccess":true}
            """));

        var result = await client.StartChatSession(personaId, "Hello", [fileId], CancellationToken.None);

        using var request = JsonDocument.Parse(handler.Requests.Single().Body);
        Assert.Equal("/api/command/ChatSession/Start", handler.Requests.Single().Path);
        Assert.Equal(personaId, request.RootElement.GetProperty("personaId").GetGuid());
        Assert.Equal("Hello", request.RootElement.GetProperty("content").GetString());
        Assert.Equal(fileId, request.RootElement.GetProperty("files")[0].GetGuid());
        Assert.True(result!.Value.IsSuccess);
        var started = result.Value.Value!;
        Assert.Equal("a.txt", started.ChatSession.Files!.Single().Name);
        Assert.Equal(ChatAuthorRole.Assistant, started.ResponseMessage.AuthorRole);
        Assert.Equal((EmbeddingKey)"handbook/1", started.ResponseMessage.EmbeddingContentRefs!.Single().EmbeddingKey);
    }

    [Fact]
    public async Task SendChatMessage_ReadsResultFailure()
    {
        // errorCode 4 must read as ChatErrorCode.Throttling.
        var (client, handler) = Create((_, _) => Json("""{"value":null,"error":{"errorCode":4,"message":"Busy","isRetryable":true},"isSuccess":false}"""));

        var result = await client.SendChatMessage(Guid.Empty, "Hi", CancellationToken.None);

        // The property is sent even when the id is Guid.Empty, so default values are not left out.
        Assert.Contains("\"chatSessionId\":", handler.Requests.Single().Body);
        Assert.False(result!.Value.IsSuccess);
        Assert.Equal(new ChatErrorInfo(ChatErrorCode.Throttling, "Busy", true), result.Value.Error);
    }

    [Fact]
    public async Task CompletionStream_YieldsTheTextAsItArrives()
    {
        // The reply must be long enough to arrive in more than one piece, and the pieces joined
        // must equal it exactly.
        const string reply = "A **markdown** reply that is longer than one buffer of eight characters.";
        var (client, handler) = Create((_, _) => new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(reply) });

        var pieces = new List<string>();
        await foreach (var piece in client.GetChatMessageCompletionStream(Guid.Empty, Guid.Empty, CancellationToken.None))
        {
            pieces.Add(piece);
        }

        Assert.Equal("/api/command/ChatMessage/StreamCompletion", handler.Requests.Single().Path);
        Assert.True(pieces.Count > 1);
        Assert.Equal(reply, string.Concat(pieces));
    }

    [Fact]
    public async Task StreamCompletionResult_ReadsReferencesWithPlainStringKeys()
    {
        // The server writes the embedding key as a plain string, and it must read into
        // EmbeddingKey.Key unchanged.
        var (client, _) = Create((_, _) => Json("""{"value":{"responseReferences":[{"embeddingKey":"handbook/2","content":"c","permalink":"https://example/x","breadcrumb":null}]},"error":null,"isSuccess":true}"""));

        var result = await client.GetChatMessageCompletionStreamResult(Guid.Empty, CancellationToken.None);

        Assert.Equal("handbook/2", result!.Value.Value!.ResponseReferences!.Single().EmbeddingKey.Key);
    }

    [Fact]
    public async Task DeletingFeedback_SendsNull_AndA204ReadsAsNull()
    {
        // A 204 has no body, and the client must read it as null rather than fail on the empty
        // content.
        var (client, handler) = Create((_, _) => new HttpResponseMessage(HttpStatusCode.NoContent));

        // null goes through the non-nullable parameter and is sent as "userFeedback":null, which
        // deletes the feedback.
        var feedback = await client.SetChatMessageUserFeedback(Guid.Empty, null!, CancellationToken.None);

        Assert.Null(feedback);
        Assert.Contains("\"userFeedback\":null", handler.Requests.Single().Body);
    }

    [Fact]
    public async Task Forbidden_CallsOnAccessDenied()
    {
        var denied = 0;
        // Each forbidden answer must call onAccessDenied once and return null, so two calls give
        // 2.
        var (client, _) = Create((_, _) => new HttpResponseMessage(HttpStatusCode.Forbidden), () => { denied++; return Task.CompletedTask; });

        var sessions = await client.GetChatSessionList(CancellationToken.None);
        var context = await client.GetClientContext(CancellationToken.None);

        Assert.Null(sessions);
        Assert.Null(context);
        Assert.Equal(2, denied);
    }

    [Fact]
    public async Task FileRequests_SendHashesAsBase64_AndNegativeTraitAsNumber()
    {
        // Traits travel as a signed number: Negative | Accuracy is written and read back as
        // -2147483647.
        var (client, handler) = Create((request, _) => request.RequestUri!.AbsolutePath.EndsWith("SetUserFeedback")
            ? Json("""{"traits":-2147483647,"comment":"no"}""")
            : Json("""{"id":"66666666-6666-6666-6666-666666666666","name":"a.txt"}"""));

        // The hash bytes 1, 2, 3 must go as the Base64 string "AQID".
        var file = await client.FileAddByHash("a.txt", new byte[] { 1, 2, 3 }, CancellationToken.None);
        var feedback = await client.SetChatMessageUserFeedback(Guid.Empty, new UserFeedback(UserFeedbackTraits.Negative | UserFeedbackTraits.Accuracy, "no"), CancellationToken.None);

        Assert.Equal("a.txt", file.Name);
        Assert.Contains("\"shA256Hash\":\"AQID\"", handler.Requests[0].Body);
        Assert.Contains("\"traits\":-2147483647", handler.Requests[1].Body);
        Assert.Equal(UserFeedbackTraits.Negative | UserFeedbackTraits.Accuracy, feedback.Traits);
    }
}
