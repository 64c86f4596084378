// Stands in for the product's server (not in the repository and not to be had): its state, kept in memory.
// The entity classes below are also the OData entity types PersonaBuilder, File and Persona (OData.cs).
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using System.Text.Json;
using TELRIREX.ZalveRel.RestApi.Models;

namespace ZalveRel.Server;

/// <summary>As 005's PersonaBuilderStatus: Published alone means "published, with changes not yet published".</summary>
[Flags]
public enum PersonaBuilderStatus { Draft = 0, Published = 1, Private = Published | 2 }

public class PersonaBuilder
{
    public Guid Id { get; set; }
    public PersonaBuilderStatus Status { get; set; }
    public string Name { get; set; } = "";
    public string Description { get; set; } = "";
    public string SystemPrompt { get; set; } = "";
    public Guid CreatedById { get; set; }
    public DateTimeOffset CreatedWhen { get; set; }
    public Guid LastModifiedById { get; set; }
    public DateTimeOffset LastModifiedWhen { get; set; }
    public StoredPersona? Persona { get; set; }
    public List<StoredFile> Files { get; set; } = [];
}

/// <summary>OData entity type "File"; the REST routes' File is its Id and Name.</summary>
public class StoredFile
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    [NotMapped] public Guid OwnerId { get; set; }
    [NotMapped] public byte[] Content { get; set; } = [];
    [NotMapped] public byte[] Sha256 { get; set; } = [];

    /// <summary>The file's text split into passages (empty for a file that is not UTF-8 text).</summary>
    [NotMapped]
    public IReadOnlyList<string> Passages => _passages ??= Split(Content);
    IReadOnlyList<string>? _passages;

    static IReadOnlyList<string> Split(byte[] content)
    {
        if (content.Contains((byte)0)) return [];
        string text;
        try { text = new UTF8Encoding(false, true).GetString(content); }
        catch (ArgumentException) { return []; }
        return text.Replace("\r", "").Split("\n\n", StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(p => p.Length > 600 ? p[..600] + "…" : p).Take(200).ToList();
    }
}

/// <summary>OData entity type "Persona"; seeded personas come from personas.json, the others from Publish.</summary>
public class StoredPersona
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string Description { get; set; } = "";
    public string Greeting { get; set; } = "";
    public string SystemPrompt { get; set; } = "";
    public Guid CreatedById { get; set; }
    public DateTimeOffset CreatedWhen { get; set; }
    public Guid LastModifiedById { get; set; }
    public DateTimeOffset LastModifiedWhen { get; set; }
    public Guid? PersonaBuilderId { get; set; }
    public List<StoredFile> Files { get; set; } = [];
    [NotMapped] public Dictionary<string, long?>? AllowedFileExtensions { get; set; }
    [NotMapped] public int? MaxFileCount { get; set; }
    [NotMapped] public long? MaxFileSize { get; set; }
    [NotMapped] public List<KnowledgeCollection> Collections { get; set; } = [];

    public Persona ToModel() => new(Id, Name, Description, Greeting, AllowedFileExtensions, MaxFileCount, MaxFileSize,
        Collections.Count > 0 ? Collections.Select(c => c.Key).ToList() : null);

    public PersonaDetail ToDetail() => new(Id, Name, Description, Collections.Select(c => new EmbeddingCollectionInfo(
        EmbeddingKey.Parse(c.Key), c.Name, c.Documents.Select(d => new EmbeddingCollectionInfo(EmbeddingKey.Parse(d.Key), d.Name, null!)).ToList())).ToList());

    /// <summary>Every passage the persona knows: its collections' and its own files'.</summary>
    public IEnumerable<EmbeddingContentRef> Passages() =>
        Collections.SelectMany(c => c.Documents.SelectMany(d => d.Passages.Select((p, i) =>
            new EmbeddingContentRef(EmbeddingKey.Parse($"{d.Key}#{i + 1}"), p, d.Permalink, [c.Name, d.Name]))))
        .Concat(Files.SelectMany(Store.PassagesOf));
}

public record KnowledgeCollection(string Key, string Name, List<KnowledgeDocument> Documents);
public record KnowledgeDocument(string Key, string Name, string? Permalink, List<string> Passages);

public sealed class Session
{
    public Guid Id { get; init; }
    public Guid UserId { get; init; }
    public string Name { get; set; } = "";
    public DateTimeOffset WhenCreated { get; init; }
    public DateTimeOffset WhenLastActivity { get; set; }
    public required StoredPersona Persona { get; init; }
    public List<StoredFile> Files { get; init; } = [];
    public List<Message> Messages { get; } = [];

    public ChatSession ToModel() => new(Id, UserId, Name, WhenCreated, WhenLastActivity, Persona.Id, Persona.Name,
        Files.Select(f => new TELRIREX.ZalveRel.RestApi.Models.File(f.Id, f.Name)).ToList());

    public Message Add(ChatAuthorRole role, string content, Message? predecessor)
    {
        var message = new Message { Id = Guid.NewGuid(), Timestamp = DateTimeOffset.UtcNow, Role = role, Content = content, PredecessorId = predecessor?.Id };
        if (predecessor != null) predecessor.SuccessorId = message.Id;
        Messages.Add(message);
        WhenLastActivity = message.Timestamp;
        return message;
    }

    /// <summary>The last message of the active branch.</summary>
    public Message? Last()
    {
        var message = Messages.FirstOrDefault(m => m.PredecessorId == null);
        while (message?.SuccessorId is { } next && Messages.Find(m => m.Id == next) is { } successor) message = successor;
        return message;
    }

    /// <summary>The messages from the first up to this one.</summary>
    public List<Message> PathTo(Message message)
    {
        var path = new List<Message>();
        for (Message? m = message; m != null; m = m.PredecessorId is { } p ? Messages.Find(x => x.Id == p) : null) path.Insert(0, m);
        return path;
    }
}

public sealed class Message
{
    public Guid Id { get; init; }
    public DateTimeOffset Timestamp { get; init; }
    public Guid? PredecessorId { get; init; }
    public Guid? SuccessorId { get; set; }
    public ChatAuthorRole Role { get; init; }
    public string Content { get; set; } = "";
    public List<EmbeddingContentRef>? References { get; set; }
    public UserFeedback? Feedback { get; set; }

    public ChatMessage ToModel() => new(Id, Timestamp, PredecessorId, SuccessorId, Role, Content, References, Feedback);
}

public sealed record Upload(Guid Id, Guid OwnerId, string FileName, long Size, MemoryStream Data);

/// <summary>The server's whole state. Callers lock <see cref="Sync"/> around reads and writes.</summary>
public sealed class Store
{
    public const int MaxChunkSize = 256 * 1024;

    public object Sync { get; } = new();
    public List<StoredPersona> Personas { get; }
    public List<PersonaBuilder> PersonaBuilders { get; } = [];
    public List<StoredFile> Files { get; } = [];
    public List<Session> Sessions { get; } = [];
    public Dictionary<Guid, Upload> Uploads { get; } = [];
    /// <summary>Errors of completions, by response message id, for StreamCompletionResult.</summary>
    public Dictionary<Guid, ChatErrorInfo> CompletionErrors { get; } = [];

    public Store()
    {
        var json = System.IO.File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "personas.json"));
        Personas = JsonSerializer.Deserialize<List<StoredPersona>>(json, new JsonSerializerOptions(JsonSerializerOptions.Web) { ReadCommentHandling = JsonCommentHandling.Skip })!;
    }

    /// <summary>Seeded personas and those the user published.</summary>
    public IEnumerable<StoredPersona> PersonasOf(Guid userId) => Personas.Where(p => p.CreatedById == Guid.Empty || p.CreatedById == userId);

    public Session? SessionOf(Guid userId, Guid sessionId) => Sessions.Find(s => s.Id == sessionId && s.UserId == userId);

    public Message? MessageOf(Guid userId, Guid messageId, out Session? session)
    {
        session = Sessions.Find(s => s.UserId == userId && s.Messages.Any(m => m.Id == messageId));
        return session?.Messages.Find(m => m.Id == messageId);
    }

    public static IEnumerable<EmbeddingContentRef> PassagesOf(StoredFile file) => file.Passages.Select((p, i) =>
        new EmbeddingContentRef(EmbeddingKey.Parse($"file/{file.Id}#{i + 1}"), p, null, [file.Name]));

    /// <summary>Four minutes saved for each reply: the user's, and the firm's on top of its earlier total.</summary>
    public UsageSummary UsageSummaryOf(Guid userId)
    {
        static TimeSpan Saved(IEnumerable<Session> sessions) =>
            TimeSpan.FromMinutes(4 * sessions.Sum(s => s.Messages.Count(m => m.Role == ChatAuthorRole.Assistant && m.Content.Length > 0)));
        return new UsageSummary(TimeSpan.FromHours(1250) + Saved(Sessions), Saved(Sessions.Where(s => s.UserId == userId)));
    }
}
