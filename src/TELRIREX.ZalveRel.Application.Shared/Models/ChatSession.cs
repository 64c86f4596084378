using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using TELRIREX.ZalveRel.Application.Models.Constants;
using TELRIREX.ZalveRel.Application.Serialization;

namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// A session reflecting a set of messages exchanged by a specific user.
/// </summary>
public class ChatSession
{
    /// <summary>
    /// Nullable because deserialization writes this field directly and a JSON null can land here;
    /// EmbeddingKeys maps null back to an empty set.
    /// </summary>
    private ImmutableHashSet<EmbeddingKey>? _embeddingKeys;

    // Constructor for 'AddJsonPropertyInfo'
    internal ChatSession()
    {
        // Used only through the resolver's CreateObject. Every other member stays at its default
        // until the serializer fills the backing fields.
        _embeddingKeys = ImmutableHashSet<EmbeddingKey>.Empty;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatSession"/> class.
    /// </summary>
    /// <param name="id">ID of the session.</param>
    /// <param name="userId">ID of the user this session belongs to.</param>
    /// <param name="name">Name of this session.</param>
    /// <param name="personaId">ID of the persona this session belongs to.</param>
    /// <param name="personaName">Name of the persona this session belongs to.</param>
    /// <param name="embeddingKeys">List of keys used in this session.</param>
    /// <param name="whenCreated">Time-stamp of when this session was created.</param>
    /// <param name="whenLastActivity">Time-stamp of the last activity occurred in this session.</param>
    public ChatSession(Guid id, Guid userId, string name, Guid personaId, string personaName, IEnumerable<EmbeddingKey>? embeddingKeys, DateTimeOffset whenCreated, DateTimeOffset whenLastActivity)
    {
        Id = id;
        UserId = userId;
        Name = name;
        PersonaId = personaId;
        PersonaName = personaName;
        // Copying into a hash set collapses duplicate keys, and a null sequence gives an empty
        // set.
        _embeddingKeys = embeddingKeys == null ? ImmutableHashSet<EmbeddingKey>.Empty : ImmutableHashSet.CreateRange(embeddingKeys);
        WhenCreated = whenCreated;
        WhenLastActivity = whenLastActivity;
    }

    /// <summary>
    /// Update name of session.
    /// </summary>
    /// <param name="newName">The new name for the session.</param>
    public void Rename(string? newName)
    {
        // A null name is accepted and clears the name. Only an over-long name throws, and the old
        // name is kept when it does.
        if (newName != null && newName.Length > ChatSessionConstants.NameMaxLength)
        {
            throw new ArgumentException($"The value's length ({newName.Length}) is greater than the maximum ({ChatSessionConstants.NameMaxLength}).", nameof(newName));
        }
        Name = newName;
    }

    public Guid Id { get; private set; }

    public Guid UserId { get; private set; }

    public string? Name { get; private set; }

    public Guid PersonaId { get; private set; }

    public string PersonaName { get; private set; }

    /// <summary>
    /// Never returns null, even after the field was deserialized from a JSON null.
    /// </summary>
    public IImmutableSet<EmbeddingKey> EmbeddingKeys => _embeddingKeys ?? ImmutableHashSet<EmbeddingKey>.Empty;

    public DateTimeOffset WhenCreated { get; private set; }

    public DateTimeOffset WhenLastActivity { get; set; }

    /// <summary>
    /// Each value is read and written through its backing field, so private setters need no public
    /// access. The JSON names come from the member names, for example "_embeddingKeys" becomes
    /// "embeddingKeys" under a camel-case policy. Renaming a property or giving it a body makes
    /// this throw InvalidOperationException.
    /// </summary>
    internal static void AddJsonPropertyInfo(JsonTypeInfo jsonTypeInfo, JsonSerializerOptions options)
    {
        jsonTypeInfo.AddAutoPropertyField(nameof(Id), options);
        jsonTypeInfo.AddAutoPropertyField(nameof(UserId), options);
        jsonTypeInfo.AddAutoPropertyField(nameof(Name), options);
        jsonTypeInfo.AddAutoPropertyField(nameof(PersonaId), options);
        jsonTypeInfo.AddAutoPropertyField(nameof(PersonaName), options);
        jsonTypeInfo.AddAutoPropertyField(nameof(WhenCreated), options);
        jsonTypeInfo.AddAutoPropertyField(nameof(WhenLastActivity), options);
        // EmbeddingKeys is a computed property with no backing field, so the private field is
        // serialized in its place.
        jsonTypeInfo.AddNonPublicField(typeof(ChatSession), nameof(_embeddingKeys), options);
    }
}
