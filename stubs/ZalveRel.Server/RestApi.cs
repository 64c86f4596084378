// Stands in for the product's server (not in the repository and not to be had): the REST routes that 001's
// RestApiClient calls (shared/notes/part-001.md §3.2), plus /api/query/UsageSummary/Current for 006/007.
// Answers are 001's models, written with 001's JSON options (see Program.cs).
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.Options;
using TELRIREX.ZalveRel.RestApi.Models;
using ModelFile = TELRIREX.ZalveRel.RestApi.Models.File;

namespace ZalveRel.Server;

public static class RestApi
{
    // Request bodies: 001's protocol records are internal; these read the members used here.
    internal sealed record IdRequest(Guid Id);
    internal sealed record RenameRequest(Guid Id, string? Name);
    internal sealed record StartRequest(Guid PersonaId, string Content, List<Guid>? Files);
    internal sealed record SessionRequest(Guid ChatSessionId);
    internal sealed record SendRequest(Guid ChatSessionId, string Content);
    internal sealed record RegenerateRequest(Guid ChatSessionId, Guid AssistantMessageId);
    internal sealed record ResendRequest(Guid ChatSessionId, Guid UserMessageId, string Content);
    internal sealed record ActiveSuccessorRequest(Guid ChatSessionId, Guid ChatMessageId, Guid ChatMessageSuccessorId);
    internal sealed record FeedbackRequest(Guid ChatMessageId, UserFeedback? UserFeedback);
    internal sealed record StreamRequest(Guid ChatSessionId, Guid ResponseMessageId);
    internal sealed record ResponseRequest(Guid ResponseMessageId);
    internal sealed record TextRequest(string Value);
    internal sealed record AddByHashRequest(string FileName, byte[] SHA256Hash);
    internal sealed record UploadStartRequest(string FileName, long Size);
    internal sealed record ChunkRequest(Guid Id, long Offset, byte[] Data);
    internal sealed record FinalizeRequest(Guid Id, byte[] SHA256Hash);
    internal sealed record IngestRequest(Guid FileId);

    static Guid Me(ClaimsPrincipal user) => Guid.Parse(user.FindFirstValue("sub")!);

    static Result<T, ChatErrorInfo> Fail<T>(ChatErrorCode code, string message) => Result<T, ChatErrorInfo>.Failure(new ChatErrorInfo(code, message, false));

    static Dictionary<string, long?> Extensions(IConfiguration section) =>
        section.GetChildren().ToDictionary(c => c.Key, c => long.TryParse(c.Value, out var size) ? size : (long?)null);

    /// <summary>Why a message cannot be sent, or null.</summary>
    static ChatErrorInfo? CheckPrompt(LanguageModel model, string content) =>
        string.IsNullOrWhiteSpace(content) ? new(ChatErrorCode.InvalidRequest, "The message is empty.", false)
        : model.CountTokens(content) is var tokens && tokens > LanguageModel.MaxPromptTokens
            ? new(ChatErrorCode.RequestTooLarge, $"The message has {tokens} tokens; at most {LanguageModel.MaxPromptTokens} are allowed.", false)
            : null;

    public static void Map(IEndpointRouteBuilder app)
    {
        var query = app.MapGroup("/api/query").RequireAuthorization(Program.ApiPolicy);
        var command = app.MapGroup("/api/command").RequireAuthorization(Program.ApiPolicy);

        query.MapGet("/ClientContext", (ClaimsPrincipal user, Store store, IConfiguration configuration) =>
        {
            var client = configuration.GetSection("Client");
            UsageSummary usage;
            lock (store.Sync) usage = store.UsageSummaryOf(Me(user));
            return new ClientContext
            {
                ClientUserInterfaceSettings = new()
                {
                    Disclaimer = client["Disclaimer"]!,
                    DisclaimerAcknowledgementMaxAge = TimeSpan.Parse(client["DisclaimerAcknowledgementMaxAge"]!),
                },
                FileSettings = new()
                {
                    AllowedFileExtensions = Extensions(client.GetSection("FileSettings:AllowedFileExtensions")),
                    MaxFileSize = client.GetValue<long>("FileSettings:MaxFileSize"),
                },
                PersonaBuilderSettings = new()
                {
                    Enabled = client.GetValue<bool>("PersonaBuilderSettings:Enabled"),
                    AllowedFileExtensions = Extensions(client.GetSection("PersonaBuilderSettings:AllowedFileExtensions")),
                    MaxFileCount = client.GetValue<int>("PersonaBuilderSettings:MaxFileCount"),
                    MaxFileSize = client.GetValue<long>("PersonaBuilderSettings:MaxFileSize"),
                },
                UsageSummary = usage,
                UserInformation = new()
                {
                    Id = Me(user), DisplayName = user.FindFirstValue("name")!, RoleNames = user.FindAll("roles").Select(c => c.Value).ToList(),
                },
            };
        });
        query.MapPost("/UsageSummary/Current", (ClaimsPrincipal user, Store store) => { lock (store.Sync) return store.UsageSummaryOf(Me(user)); });

        // Personas
        query.MapPost("/Persona/List", (ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync) return store.PersonasOf(Me(user)).Select(p => p.ToModel()).ToList();
        });
        query.MapPost("/Persona/Single", (IdRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync) return store.PersonasOf(Me(user)).FirstOrDefault(p => p.Id == request.Id) is { } p ? TypedResults.Ok(p.ToModel()) : Results.NoContent();
        });
        query.MapPost("/Persona/Detail", (IdRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync) return store.PersonasOf(Me(user)).FirstOrDefault(p => p.Id == request.Id) is { } p ? TypedResults.Ok(p.ToDetail()) : Results.NoContent();
        });

        // Chat sessions
        query.MapPost("/ChatSession/List", (ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync) return store.Sessions.Where(s => s.UserId == Me(user)).OrderByDescending(s => s.WhenLastActivity).Select(s => s.ToModel()).ToList();
        });
        command.MapPost("/ChatSession/Start", (StartRequest request, ClaimsPrincipal user, Store store, LanguageModel model) =>
        {
            if (CheckPrompt(model, request.Content) is { } error) return Result<ChatSessionStartResult, ChatErrorInfo>.Failure(error);
            lock (store.Sync)
            {
                var me = Me(user);
                if (store.PersonasOf(me).FirstOrDefault(p => p.Id == request.PersonaId) is not { } persona)
                    return Fail<ChatSessionStartResult>(ChatErrorCode.InvalidRequest, "The persona does not exist.");
                var files = (request.Files ?? []).Select(id => store.Files.Find(f => f.Id == id && f.OwnerId == me)).ToList();
                if (files.Contains(null)) return Fail<ChatSessionStartResult>(ChatErrorCode.InvalidRequest, "An attached file does not exist.");
                var now = DateTimeOffset.UtcNow;
                var session = new Session { Id = Guid.NewGuid(), UserId = me, Persona = persona, WhenCreated = now, WhenLastActivity = now, Files = files! };
                store.Sessions.Add(session);
                var system = session.Add(ChatAuthorRole.System, persona.SystemPrompt, null);
                var userMessage = session.Add(ChatAuthorRole.User, request.Content, system);
                var response = session.Add(ChatAuthorRole.Assistant, "", userMessage);
                return Result<ChatSessionStartResult, ChatErrorInfo>.Success(
                    new ChatSessionStartResult(session.ToModel(), system.ToModel(), userMessage.ToModel(), response.ToModel()));
            }
        });
        command.MapPost("/ChatSession/Rename", (RenameRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
            {
                if (store.SessionOf(Me(user), request.Id) is not { } session) return Results.NotFound();
                // No name: the server names the chat after its first message.
                var name = request.Name?.Trim() ?? LanguageModel.NameFrom(session.Messages.FirstOrDefault(m => m.Role == ChatAuthorRole.User)?.Content ?? "");
                session.Name = name.Length > 256 ? name[..256] : name;
                return TypedResults.Json(session.Name);
            }
        });
        command.MapPost("/ChatSession/Delete", (IdRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync) return store.Sessions.RemoveAll(s => s.Id == request.Id && s.UserId == Me(user)) > 0 ? Results.NoContent() : Results.NotFound();
        });

        // Messages
        query.MapPost("/ChatMessage/List", (SessionRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
                return store.SessionOf(Me(user), request.ChatSessionId) is { } session
                    ? TypedResults.Ok(session.Messages.OrderBy(m => m.Timestamp).Select(m => m.ToModel()).ToList()) : Results.NotFound();
        });
        command.MapPost("/ChatMessage/Send", (SendRequest request, ClaimsPrincipal user, Store store, LanguageModel model) =>
        {
            if (CheckPrompt(model, request.Content) is { } error) return Result<ChatMessageSendResult, ChatErrorInfo>.Failure(error);
            lock (store.Sync)
            {
                if (store.SessionOf(Me(user), request.ChatSessionId) is not { } session)
                    return Fail<ChatMessageSendResult>(ChatErrorCode.InvalidRequest, "The chat session does not exist.");
                var userMessage = session.Add(ChatAuthorRole.User, request.Content, session.Last());
                var response = session.Add(ChatAuthorRole.Assistant, "", userMessage);
                return Result<ChatMessageSendResult, ChatErrorInfo>.Success(new ChatMessageSendResult(userMessage.ToModel(), response.ToModel()));
            }
        });
        command.MapPost("/ChatMessage/RegenerateAssistantMessage", (RegenerateRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
            {
                if (store.SessionOf(Me(user), request.ChatSessionId) is not { } session)
                    return Fail<ChatMessage>(ChatErrorCode.InvalidRequest, "The chat session does not exist.");
                if (session.Messages.Find(m => m.Id == request.AssistantMessageId && m.Role == ChatAuthorRole.Assistant) is not { } old)
                    return Fail<ChatMessage>(ChatErrorCode.InvalidRequest, "The reply does not exist in this chat session.");
                // A new variant: another reply to the same message, made the active one.
                var predecessor = session.Messages.Find(m => m.Id == old.PredecessorId);
                return Result<ChatMessage, ChatErrorInfo>.Success(session.Add(ChatAuthorRole.Assistant, "", predecessor).ToModel());
            }
        });
        command.MapPost("/ChatMessage/ResendUserMessage", (ResendRequest request, ClaimsPrincipal user, Store store, LanguageModel model) =>
        {
            if (CheckPrompt(model, request.Content) is { } error) return Result<ChatMessageSendResult, ChatErrorInfo>.Failure(error);
            lock (store.Sync)
            {
                if (store.SessionOf(Me(user), request.ChatSessionId) is not { } session)
                    return Fail<ChatMessageSendResult>(ChatErrorCode.InvalidRequest, "The chat session does not exist.");
                if (session.Messages.Find(m => m.Id == request.UserMessageId && m.Role == ChatAuthorRole.User) is not { } old)
                    return Fail<ChatMessageSendResult>(ChatErrorCode.InvalidRequest, "The message does not exist in this chat session.");
                // A new branch: an edited copy of the user's message under the same predecessor, and a reply to it.
                var userMessage = session.Add(ChatAuthorRole.User, request.Content, session.Messages.Find(m => m.Id == old.PredecessorId));
                var response = session.Add(ChatAuthorRole.Assistant, "", userMessage);
                return Result<ChatMessageSendResult, ChatErrorInfo>.Success(new ChatMessageSendResult(userMessage.ToModel(), response.ToModel()));
            }
        });
        command.MapPost("/ChatMessage/SetActiveSuccessor", (ActiveSuccessorRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
            {
                var session = store.SessionOf(Me(user), request.ChatSessionId);
                var predecessor = session?.Messages.Find(m => m.Id == request.ChatMessageId);
                if (predecessor is null || !session!.Messages.Any(m => m.Id == request.ChatMessageSuccessorId && m.PredecessorId == predecessor.Id))
                    return Results.NotFound();
                predecessor.SuccessorId = request.ChatMessageSuccessorId;
                return Results.NoContent();
            }
        });
        command.MapPost("/ChatMessage/SetUserFeedback", (FeedbackRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
            {
                if (store.MessageOf(Me(user), request.ChatMessageId, out _) is not { } message) return Results.NotFound();
                if (request.UserFeedback?.Comment?.Length > UserFeedback.Constants.CommentMaxLength) return Results.BadRequest("The comment is too long.");
                // No feedback (null or empty) deletes it.
                message.Feedback = UserFeedback.IsEmpty(request.UserFeedback) ? null : request.UserFeedback;
                return message.Feedback is null ? Results.NoContent() : TypedResults.Ok(message.Feedback);
            }
        });
        command.MapPost("/ChatMessage/StreamCompletion", StreamCompletion);
        query.MapPost("/ChatMessage/StreamCompletionResult", (ResponseRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
            {
                if (store.CompletionErrors.TryGetValue(request.ResponseMessageId, out var error)) return Result<ChatMessageCompletionStreamResult, ChatErrorInfo>.Failure(error);
                return store.MessageOf(Me(user), request.ResponseMessageId, out _) is { } message
                    ? Result<ChatMessageCompletionStreamResult, ChatErrorInfo>.Success(new ChatMessageCompletionStreamResult(message.References ?? []))
                    : Fail<ChatMessageCompletionStreamResult>(ChatErrorCode.NoResponse, "There is no reply with this id.");
            }
        });
        query.MapPost("/TokenCount/Text", (TextRequest request, LanguageModel model) => model.CountTokens(request.Value ?? ""));

        // Files
        command.MapPost("/File/AddByHash", (AddByHashRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
            {
                // A file with the same content was uploaded before: a new file of this name shares its content; else no content (null).
                if (store.Files.Find(f => f.Sha256.AsSpan().SequenceEqual(request.SHA256Hash)) is not { } existing) return Results.NoContent();
                var file = new StoredFile { Id = Guid.NewGuid(), Name = request.FileName, OwnerId = Me(user), Content = existing.Content, Sha256 = existing.Sha256 };
                store.Files.Add(file);
                return TypedResults.Ok(new ModelFile(file.Id, file.Name));
            }
        });
        command.MapPost("/File/ChunkedUploadStart", (UploadStartRequest request, ClaimsPrincipal user, Store store, IConfiguration configuration) =>
        {
            var settings = configuration.GetSection("Client:FileSettings");
            var extension = Path.GetExtension(request.FileName).ToLowerInvariant();
            var allowed = Extensions(settings.GetSection("AllowedFileExtensions"));
            if (!allowed.TryGetValue(extension, out var limit)) return UploadError<FileChunkedUploadSession>($"Files of type '{extension}' are not allowed.");
            if (request.Size > (limit ?? settings.GetValue<long>("MaxFileSize"))) return UploadError<FileChunkedUploadSession>($"The file is larger than {limit ?? settings.GetValue<long>("MaxFileSize")} bytes.");
            var upload = new Upload(Guid.NewGuid(), Me(user), request.FileName, request.Size, new MemoryStream());
            lock (store.Sync) store.Uploads[upload.Id] = upload;
            return Result<FileChunkedUploadSession, FileUploadError>.Success(new FileChunkedUploadSession(upload.Id, Store.MaxChunkSize));
        });
        command.MapPost("/File/ChunkedUploadChunk", (ChunkRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
            {
                if (!store.Uploads.TryGetValue(request.Id, out var upload) || upload.OwnerId != Me(user)) return UploadError<Unit>("The upload does not exist.");
                if (request.Data.Length > Store.MaxChunkSize) return UploadError<Unit>($"A chunk may have at most {Store.MaxChunkSize} bytes.");
                if (request.Offset != upload.Data.Length) return UploadError<Unit>($"The next chunk starts at {upload.Data.Length}, not {request.Offset}.");
                if (upload.Data.Length + request.Data.Length > upload.Size) return UploadError<Unit>("The chunks are larger than the file.");
                upload.Data.Write(request.Data);
                return Result<Unit, FileUploadError>.Success(default);
            }
        });
        command.MapPost("/File/ChunkedUploadFinalize", (FinalizeRequest request, ClaimsPrincipal user, Store store) =>
        {
            lock (store.Sync)
            {
                if (!store.Uploads.Remove(request.Id, out var upload) || upload.OwnerId != Me(user)) return UploadError<ModelFile>("The upload does not exist.");
                var content = upload.Data.ToArray();
                if (content.Length != upload.Size) return UploadError<ModelFile>($"{content.Length} of {upload.Size} bytes were uploaded.");
                if (!SHA256.HashData(content).AsSpan().SequenceEqual(request.SHA256Hash)) return UploadError<ModelFile>("The file's SHA-256 hash does not match its content.");
                var file = new StoredFile { Id = Guid.NewGuid(), Name = upload.FileName, OwnerId = upload.OwnerId, Content = content, Sha256 = request.SHA256Hash };
                store.Files.Add(file);
                return Result<ModelFile, FileUploadError>.Success(new ModelFile(file.Id, file.Name));
            }
        });
        command.MapPost("/File/Ingest", Ingest);
    }

    static Result<T, FileUploadError> UploadError<T>(string message) => Result<T, FileUploadError>.Failure(new FileUploadError(message));

    /// <summary>Writes the reply as plain text, piece by piece, flushing each; a stopped reply keeps what was sent.</summary>
    static async Task StreamCompletion(StreamRequest request, ClaimsPrincipal user, Store store, LanguageModel model, HttpContext context)
    {
        Session? session;
        Message? message;
        LanguageModel.Reply? reply = null;
        lock (store.Sync)
        {
            store.CompletionErrors.Remove(request.ResponseMessageId);
            session = store.SessionOf(Me(user), request.ChatSessionId);
            message = session?.Messages.Find(m => m.Id == request.ResponseMessageId && m.Role == ChatAuthorRole.Assistant);
            if (message is null)
            {
                store.CompletionErrors[request.ResponseMessageId] = new ChatErrorInfo(ChatErrorCode.InvalidRequest,
                    session is null ? "The chat session does not exist." : "The reply does not exist in this chat session.", false);
            }
            else
            {
                var conversation = session!.PathTo(message)[..^1];
                var variant = session.Messages.Where(m => m.PredecessorId == message.PredecessorId && m.Role == ChatAuthorRole.Assistant).ToList().IndexOf(message) + 1;
                reply = model.Answer(session.Persona, session.Files, conversation, variant);
                (message.Content, message.References) = ("", null);
            }
        }
        context.Response.ContentType = "text/plain; charset=utf-8";
        if (reply is null) return;

        var sent = new StringBuilder();
        try
        {
            foreach (var piece in LanguageModel.Pieces(reply.Text))
            {
                await context.Response.WriteAsync(piece, context.RequestAborted);
                await context.Response.Body.FlushAsync(context.RequestAborted);
                sent.Append(piece);
                await Task.Delay(15, context.RequestAborted);
            }
        }
        catch (Exception exception) when (exception is OperationCanceledException or IOException)
        {
            // The user stopped the reply.
        }
        finally
        {
            lock (store.Sync)
            {
                message!.Content = sent.ToString();
                message.References = sent.Length == reply.Text.Length ? reply.References : null;
                session!.WhenLastActivity = DateTimeOffset.UtcNow;
            }
        }
    }

    /// <summary>Writes a JSON array of IngestionStatus, one item at a time, while the file is "read" and "embedded".</summary>
    static async Task Ingest(IngestRequest request, ClaimsPrincipal user, Store store, HttpContext context, IOptions<JsonOptions> json)
    {
        StoredFile? file;
        lock (store.Sync) file = store.Files.Find(f => f.Id == request.FileId && f.OwnerId == Me(user));
        var steps = new List<IngestionStatus>();
        if (file is null) steps.Add(new(IngestionState.Error, 0, "The file does not exist."));
        else
        {
            var count = file.Passages.Count;
            steps.Add(new(IngestionState.Uploaded, 0, $"Received {file.Name} ({file.Content.Length} bytes)"));
            steps.Add(new(IngestionState.Parsing, 20, $"Reading {file.Name}"));
            steps.Add(new(IngestionState.Parsing, 40, count > 0 ? $"Found {count} passage{(count == 1 ? "" : "s")}" : "No text found; the file is kept as it is"));
            for (var i = 1; i <= Math.Min(count, 3); i++)
                steps.Add(new(IngestionState.EmbeddingCalculation, 40 + 55.0 * i / Math.Min(count, 3), $"Embedding passages ({Math.Min(count, i * (count + 2) / 3)} of {count})"));
            steps.Add(new(IngestionState.Ready, 100, "Ready"));
        }
        context.Response.ContentType = "application/json; charset=utf-8";
        await context.Response.WriteAsync("[", context.RequestAborted);
        for (var i = 0; i < steps.Count; i++)
        {
            if (i > 0) await context.Response.WriteAsync(",", context.RequestAborted);
            await context.Response.WriteAsync(JsonSerializer.Serialize(steps[i], json.Value.SerializerOptions), Encoding.UTF8, context.RequestAborted);
            await context.Response.Body.FlushAsync(context.RequestAborted);
            if (i < steps.Count - 1) await Task.Delay(150, context.RequestAborted);
        }
        await context.Response.WriteAsync("]", context.RequestAborted);
    }
}
