// Stands in for Microsoft.OData.Client's DataServiceQuery<T>, DataServiceQuerySingle<T> and
// DataServiceActionQuery, written from this repository's callers (005 ODataContainer, the XSingle classes,
// DataServiceQueryExtensions and ExtensionMethods; 002 PersonaBuilderList/Edit). LINQ operators become
// OData query options; responses are read into entities.
using System.Collections;
using System.Linq.Expressions;
using System.Text.Json;

namespace Microsoft.OData.Client;

/// <summary>What a query asks for: resource path and options; a projection runs locally on the entities.</summary>
internal sealed record QueryState(DataServiceContext Context, string Path, Type EntityType)
{
    public string[] Filters { get; init; } = [];
    public string[] OrderBy { get; init; } = [];
    public LambdaExpression? Projection { get; init; }
    public string[] Expands { get; init; } = [];
    public KeyValuePair<string, string>[] Options { get; init; } = [];

    public string RequestUri()
    {
        var expands = Expands.ToList();
        var options = new List<string>();
        if (Filters.Length > 0) options.Add("$filter=" + string.Join(" and ", Filters.Select(f => Filters.Length > 1 ? $"({f})" : f)));
        if (OrderBy.Length > 0) options.Add("$orderby=" + string.Join(",", OrderBy));
        string? select = null;
        if (Projection != null && ExpressionWriter.SelectExpand(Projection) is var (s, e))
        {
            select = s;
            expands.InsertRange(0, e);
        }
        if (expands.Count > 0) options.Add("$expand=" + string.Join(",", expands));
        if (select != null) options.Add("$select=" + select);
        options.AddRange(Options.Select(o => o.Key + "=" + o.Value));
        var query = string.Join("&", options.Select(o => o[..(o.IndexOf('=') + 1)] + Literal.Escape(o[(o.IndexOf('=') + 1)..])));
        return Context.SetUri(Path) + (query.Length > 0 ? "?" + query : "");
    }

    /// <summary>Sends the GET (or follows nextLink) and returns the entities, projected, with the next page's link.</summary>
    public async Task<(List<T> Items, string? NextLink)> GetPage<T>(string uri, CancellationToken cancellationToken)
    {
        var json = await Context.SendAsync(HttpMethod.Get, uri, null, cancellationToken).ConfigureAwait(false);
        var items = new List<T>();
        string? nextLink = null;
        if (json is not { ValueKind: JsonValueKind.Object } root) return (items, null);
        bool track = Projection == null;
        var project = Projection?.Compile();
        IEnumerable<JsonElement> entries = root.TryGetProperty("value", out var value) && value.ValueKind == JsonValueKind.Array
            ? value.EnumerateArray() : [root];
        foreach (var entry in entries)
        {
            var entity = Materializer.ReadEntity(Context, entry, EntityType, track);
            items.Add((T)(project != null ? project.DynamicInvoke(entity) : entity)!);
        }
        if (root.TryGetProperty("@odata.nextLink", out var next)) nextLink = next.GetString();
        return (items, nextLink);
    }
}

public class DataServiceQuery<TElement> : IOrderedQueryable<TElement>
{
    internal readonly QueryState State;

    internal DataServiceQuery(QueryState state)
    {
        State = state;
        Expression = Expression.Constant(this);
        Provider = new QueryProvider(this);
    }

    public DataServiceContext Context => State.Context;
    public Type ElementType => typeof(TElement);
    public Expression Expression { get; }
    public IQueryProvider Provider { get; }

    public DataServiceQuery<TElement> Expand(string path) => new DataServiceOrderedQuery(State with { Expands = [.. State.Expands, path] });

    public DataServiceQuery<TElement> AddQueryOption(string name, object value)
        => new DataServiceOrderedQuery(State with { Options = [.. State.Options, new(name, Literal.Option(value))] });

    public string GetKeyPath(string keyString) => $"{State.Path}({keyString})";

    /// <summary>One page of results.</summary>
    public async Task<IEnumerable<TElement>> ExecuteAsync(CancellationToken cancellationToken = default)
        => (await State.GetPage<TElement>(State.RequestUri(), cancellationToken).ConfigureAwait(false)).Items;

    /// <summary>All pages, following @odata.nextLink.</summary>
    public async Task<IEnumerable<TElement>> GetAllPagesAsync(CancellationToken cancellationToken = default)
    {
        var all = new List<TElement>();
        for (string? uri = State.RequestUri(); uri != null;)
        {
            (var items, uri) = await State.GetPage<TElement>(uri, cancellationToken).ConfigureAwait(false);
            all.AddRange(items);
        }
        return all;
    }

    public IEnumerator<TElement> GetEnumerator()
        => throw new NotSupportedException("Synchronous enumeration is not supported; use ExecuteAsync or GetAllPagesAsync.");

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public override string ToString() => State.RequestUri();

    public class DataServiceOrderedQuery : DataServiceQuery<TElement>, IOrderedQueryable<TElement>
    {
        internal DataServiceOrderedQuery(QueryState state) : base(state) { }
    }

    sealed class QueryProvider(DataServiceQuery<TElement> source) : IQueryProvider
    {
        public IQueryable<T> CreateQuery<T>(Expression expression)
            => new DataServiceQuery<T>.DataServiceOrderedQuery(ExpressionWriter.Compose(source.State, (MethodCallExpression)expression));

        public IQueryable CreateQuery(Expression expression)
            => throw new NotSupportedException("Use the generic CreateQuery.");

        public object Execute(Expression expression) => throw new NotSupportedException("Use ExecuteAsync.");

        public T Execute<T>(Expression expression) => throw new NotSupportedException("Use ExecuteAsync.");
    }
}

public class DataServiceQuerySingle<TElement>
{
    readonly DataServiceQuery<TElement> _query;

    public DataServiceQuerySingle(DataServiceContext context, string path) : this(context, path, true) { }

    public DataServiceQuerySingle(DataServiceContext context, string path, bool isComposable)
        : this(context.CreateQuery<TElement>(path), isComposable) { }

    public DataServiceQuerySingle(DataServiceQuerySingle<TElement> query) : this(query._query, query.IsComposable) { }

    DataServiceQuerySingle(DataServiceQuery<TElement> query, bool isComposable) => (_query, IsComposable) = (query, isComposable);

    public DataServiceContext Context => _query.Context;
    public bool IsComposable { get; }

    public string GetPath(string? nextSegment) => nextSegment == null ? _query.State.Path : $"{_query.State.Path}/{nextSegment}";

    public string AppendRequestUri(string nextSegment) => Context.SetUri(GetPath(nextSegment));

    public DataServiceQuerySingle<TElement> Expand(string path) => new(_query.Expand(path), IsComposable);

    public async Task<TElement> GetValueAsync(CancellationToken cancellationToken = default)
        => (await _query.ExecuteAsync(cancellationToken).ConfigureAwait(false)).FirstOrDefault()!;
}

/// <summary>A bound action: POST to its URI, parameters in a JSON body.</summary>
public sealed class DataServiceActionQuery(DataServiceContext context, string requestUriString, params BodyOperationParameter[] parameters)
{
    public async Task<OperationResponse> ExecuteAsync(CancellationToken cancellationToken = default)
    {
        string? body = parameters.Length == 0 ? null
            : JsonSerializer.Serialize(parameters.ToDictionary(p => p.Name, p => p.Value), Materializer.JsonOptions);
        var uri = new Uri(new Uri(context.SetUri("")), requestUriString).AbsoluteUri;
        await context.SendAsync(HttpMethod.Post, uri, body, cancellationToken).ConfigureAwait(false);
        return new OperationResponse();
    }
}
