// Stands in for Microsoft.OData.Client's DataServiceContext, written from this repository's callers
// (005 ODataContainer, 002 PersonaBuilderEdit/List, 006 Program.cs). Tracks entities and links and sends
// each pending change as its own request through the app's HttpClient.
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace Microsoft.OData.Client;

public class DataServiceContext
{
    const string JsonMinimal = "application/json;odata.metadata=minimal";
    static readonly HttpClient s_defaultHttpClient = new();

    readonly List<EntityDescriptor> _entities = [];
    readonly List<LinkDescriptor> _links = [];
    int _changeOrder;

    public DataServiceContext(Uri serviceRoot, ODataProtocolVersion maxProtocolVersion)
    {
        BaseUri = serviceRoot;
        EntityTracker = new EntityTracker(_entities);
    }

    public Uri BaseUri { get; set; }
    public Func<Type, string>? ResolveName { get; set; }
    public Func<string, Type?>? ResolveType { get; set; }
    public DataServiceClientFormat Format { get; } = new();
    public MergeOption MergeOption { get; set; }
    public DeleteLinkUriOption DeleteLinkUriOption { get; set; }
    public HttpRequestTransportMode HttpRequestTransportMode { get; set; }
    public IHttpClientHandlerProvider? HttpClientHandlerProvider { get; set; }
    public EntityTracker EntityTracker { get; }

    public event EventHandler<SendingRequest2EventArgs>? SendingRequest2;

    /// <summary>Where requests go; set by the ODataClientFactory to the named HttpClient.</summary>
    internal Func<HttpClient>? HttpClientSource;
    /// <summary>Non-zero while responses are written into entities (bindings then stay quiet).</summary>
    internal int Materializing;

    protected internal Type? DefaultResolveType(string typeName, string fullNamespace, string languageDependentNamespace)
    {
        if (!typeName.StartsWith(fullNamespace + ".", StringComparison.Ordinal)) return null;
        string clientName = languageDependentNamespace + typeName[fullNamespace.Length..];
        for (Type? t = GetType(); t != null; t = t.BaseType)
        {
            if (t.Assembly.GetType(clientName) is { } found) return found;
        }
        return null;
    }

    public DataServiceQuery<T> CreateQuery<T>(string entitySetName)
        => new DataServiceQuery<T>.DataServiceOrderedQuery(new QueryState(this, entitySetName, typeof(T)));

    public void AddObject(string entitySetName, object entity)
    {
        if (Find(entity) != null) throw new InvalidOperationException("The context is already tracking the entity.");
        _entities.Add(new EntityDescriptor(entity, entitySetName, EntityStates.Added) { ChangeOrder = ++_changeOrder });
    }

    public void UpdateObject(object entity)
    {
        var d = Find(entity) ?? throw new InvalidOperationException("The context is not currently tracking the entity.");
        if (d.State == EntityStates.Unchanged) (d.State, d.ChangeOrder) = (EntityStates.Modified, ++_changeOrder);
    }

    public void DeleteObject(object entity)
    {
        var d = Find(entity) ?? throw new InvalidOperationException("The context is not currently tracking the entity.");
        if (d.State == EntityStates.Added) Detach(entity);
        else (d.State, d.ChangeOrder) = (EntityStates.Deleted, ++_changeOrder);
    }

    public bool Detach(object entity)
    {
        _links.RemoveAll(l => ReferenceEquals(l.Source, entity) || ReferenceEquals(l.Target, entity));
        return _entities.RemoveAll(d => ReferenceEquals(d.Entity, entity)) > 0;
    }

    /// <summary>Adds a link to a collection navigation property; cancels a pending delete of the same link.</summary>
    public void AddLink(object source, string sourceProperty, object target) => ChangeLink(source, sourceProperty, target, EntityStates.Added);

    /// <summary>Removes a link; cancels a pending add of the same link. Calling it twice changes nothing.</summary>
    public void DeleteLink(object source, string sourceProperty, object target) => ChangeLink(source, sourceProperty, target, EntityStates.Deleted);

    void ChangeLink(object source, string sourceProperty, object target, EntityStates state)
    {
        int i = _links.FindIndex(l => ReferenceEquals(l.Source, source) && l.SourceProperty == sourceProperty && ReferenceEquals(l.Target, target));
        if (i >= 0)
        {
            if (_links[i].State != state) _links.RemoveAt(i);
            return;
        }
        _links.Add(new LinkDescriptor(source, sourceProperty, target, state, ++_changeOrder));
    }

    public Task SaveChangesAsync(CancellationToken cancellationToken = default)
        => SaveChangesAsync(SaveChangesOptions.None, cancellationToken);

    /// <summary>Sends every pending change as its own request, in the order the changes were made.</summary>
    public async Task SaveChangesAsync(SaveChangesOptions options, CancellationToken cancellationToken = default)
    {
        var changes = _entities.Where(d => d.State != EntityStates.Unchanged).Select(d => (d.ChangeOrder, (object)d))
            .Concat(_links.Select(l => (l.ChangeOrder, (object)l)))
            .OrderBy(c => c.ChangeOrder).Select(c => c.Item2).ToList();

        foreach (var change in changes)
        {
            if (change is EntityDescriptor d)
            {
                await SaveEntity(d, options, cancellationToken).ConfigureAwait(false);
                continue;
            }
            var link = (LinkDescriptor)change;
            string sourceUri = Identity(link.Source), property = link.SourceProperty;
            if (link.State == EntityStates.Added)
            {
                var body = JsonSerializer.Serialize(new Dictionary<string, string> { ["@odata.id"] = Identity(link.Target) });
                await SendAsync(HttpMethod.Post, $"{sourceUri}/{property}/$ref", body, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                string uri = DeleteLinkUriOption == DeleteLinkUriOption.RelatedKeyAsSegment
                    ? $"{sourceUri}/{property}({KeyLiteral(link.Target)})/$ref"
                    : $"{sourceUri}/{property}/$ref?$id={Uri.EscapeDataString(Identity(link.Target))}";
                await SendAsync(HttpMethod.Delete, uri, null, cancellationToken).ConfigureAwait(false);
            }
            _links.Remove(link);
        }
    }

    async Task SaveEntity(EntityDescriptor d, SaveChangesOptions options, CancellationToken cancellationToken)
    {
        switch (d.State)
        {
            case EntityStates.Deleted:
                await SendAsync(HttpMethod.Delete, Identity(d.Entity), null, cancellationToken).ConfigureAwait(false);
                Detach(d.Entity);
                return;
            case EntityStates.Added:
                var onlySet = options == SaveChangesOptions.PostOnlySetProperties;
                var created = await SendAsync(HttpMethod.Post, SetUri(d.EntitySetName!), Serialize(d, onlySet), cancellationToken).ConfigureAwait(false);
                ReadBack(d, created);
                return;
            case EntityStates.Modified:
                var updated = await SendAsync(HttpMethod.Patch, Identity(d.Entity), Serialize(d, d.PropertiesToSerialize.Count > 0), cancellationToken).ConfigureAwait(false);
                ReadBack(d, updated);
                return;
        }
    }

    void ReadBack(EntityDescriptor d, JsonElement? body)
    {
        if (body is { ValueKind: JsonValueKind.Object } json) Materializer.Fill(this, d.Entity, json);
        d.State = EntityStates.Unchanged;
        d.PropertiesToSerialize.Clear();
    }

    static string Serialize(EntityDescriptor d, bool onlyRecorded)
    {
        var values = new Dictionary<string, object?>();
        foreach (var p in Materializer.PropertiesOf(d.Entity.GetType()).Values.Where(p => Materializer.IsScalar(p.PropertyType)))
        {
            if (!onlyRecorded || d.PropertiesToSerialize.Contains(p.Name)) values[Materializer.NameOf(p)] = p.GetValue(d.Entity);
        }
        return JsonSerializer.Serialize(values, Materializer.JsonOptions);
    }

    internal EntityDescriptor? Find(object entity) => _entities.Find(d => ReferenceEquals(d.Entity, entity));

    internal void Track(object entity, string entitySetName)
    {
        if (MergeOption != MergeOption.NoTracking && Find(entity) == null)
            _entities.Add(new EntityDescriptor(entity, entitySetName, EntityStates.Unchanged));
    }

    /// <summary>The tracked entity with this identity (AppendOnly: it is returned as it is).</summary>
    internal object? FindByIdentity(string identity)
        => MergeOption == MergeOption.NoTracking ? null
            : _entities.Find(d => d.State != EntityStates.Added && Identity(d.Entity) == identity)?.Entity;

    internal string SetUri(string path) => BaseUri.AbsoluteUri.TrimEnd('/') + "/" + path;

    internal string Identity(object entity)
        => SetUri($"{Find(entity)?.EntitySetName ?? Materializer.EntitySetOf(entity.GetType())}({KeyLiteral(entity)})");

    internal static string KeyLiteral(object entity)
    {
        var type = entity.GetType();
        var keys = Materializer.KeyNamesOf(type);
        var props = Materializer.PropertiesOf(type);
        return keys.Count == 1
            ? Literal.Format(props[keys[0]].GetValue(entity))
            : string.Join(",", keys.Select(k => k + "=" + Literal.Format(props[k].GetValue(entity))));
    }

    /// <summary>Sends one request; returns the JSON body, or null when there is none. An HTTP error throws.</summary>
    internal async Task<JsonElement?> SendAsync(HttpMethod method, string uri, string? jsonBody, CancellationToken cancellationToken)
    {
        using var request = new HttpRequestMessage(method, uri);
        request.Headers.TryAddWithoutValidation("OData-Version", "4.0");
        request.Headers.TryAddWithoutValidation("OData-MaxVersion", "4.0");
        request.Headers.TryAddWithoutValidation("Accept", JsonMinimal);
        if (jsonBody != null)
        {
            request.Content = new StringContent(jsonBody, Encoding.UTF8);
            request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(JsonMinimal);
        }
        SendingRequest2?.Invoke(this, new SendingRequest2EventArgs(new ClientRequestMessage(request)));

        var httpClient = HttpClientSource?.Invoke() ?? s_defaultHttpClient;
        using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
        var text = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            throw new HttpRequestException($"{method} {uri} failed: {(int)response.StatusCode} {response.ReasonPhrase} {text}", null, response.StatusCode);
        }
        if (response.StatusCode == HttpStatusCode.NoContent || string.IsNullOrWhiteSpace(text)) return null;
        using var document = JsonDocument.Parse(text);
        return document.RootElement.Clone();
    }
}
