namespace TELRIREX.ZalveRel.ODataApi {
    /// <summary>
    /// Each wrapper casts the Queryable result back to the DataServiceQuery type so calls keep
    /// chaining on it; if the provider ever returned another IQueryable, the cast would throw
    /// InvalidCastException.
    /// </summary>
    public static class DataServiceQueryExtensions {
        public static async System.Threading.Tasks.Task<TSource> FirstAsync<TSource>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, System.Threading.CancellationToken cancellationToken = default) {
            // Take(1) limits the request to a single entity; an empty result makes First throw
            // InvalidOperationException.
            System.Collections.Generic.IEnumerable<TSource> result = await Take<TSource>(source, 1).ExecuteAsync(cancellationToken).ConfigureAwait(false);
            return System.Linq.Enumerable.First<TSource>(result);
        }
        public static async System.Threading.Tasks.Task<TSource> FirstOrDefaultAsync<TSource>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, System.Threading.CancellationToken cancellationToken = default) {
            // This is the same single-entity request, but an empty result yields default(TSource),
            // which is null for entity types.
            System.Collections.Generic.IEnumerable<TSource> result = await Take<TSource>(source, 1).ExecuteAsync(cancellationToken).ConfigureAwait(false);
            return System.Linq.Enumerable.FirstOrDefault<TSource>(result);
        }
        public static Microsoft.OData.Client.DataServiceQuery<TSource>.DataServiceOrderedQuery OrderBy<TSource, TKey>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, System.Linq.Expressions.Expression<System.Func<TSource, TKey>> keySelector) {
            // The cast keeps the ordered query type so the result can be chained further as an
            // ordered query.
            return (Microsoft.OData.Client.DataServiceQuery<TSource>.DataServiceOrderedQuery)System.Linq.Queryable.OrderBy<TSource, TKey>(source, keySelector);
        }
        public static Microsoft.OData.Client.DataServiceQuery<TSource>.DataServiceOrderedQuery OrderByDescending<TSource, TKey>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, System.Linq.Expressions.Expression<System.Func<TSource, TKey>> keySelector) {
            return (Microsoft.OData.Client.DataServiceQuery<TSource>.DataServiceOrderedQuery)System.Linq.Queryable.OrderByDescending<TSource, TKey>(source, keySelector);
        }
        public static Microsoft.OData.Client.DataServiceQuery<TResult> Select<TSource, TResult>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, System.Linq.Expressions.Expression<System.Func<TSource, TResult>> selector) {
            // A selector the client cannot translate fails only when the query is executed, not
            // here.
            return (Microsoft.OData.Client.DataServiceQuery<TResult>)System.Linq.Queryable.Select<TSource, TResult>(source, selector);
        }
        public static Microsoft.OData.Client.DataServiceQuery<TResult> Select<TSource, TResult>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, System.Linq.Expressions.Expression<System.Func<TSource, int, TResult>> selector) {
            return (Microsoft.OData.Client.DataServiceQuery<TResult>)System.Linq.Queryable.Select<TSource, TResult>(source, selector);
        }
        public static Microsoft.OData.Client.DataServiceQuery<TSource> Skip<TSource>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, int count) {
            // Skip and Take are applied in call order, so Skip(10).Take(5) returns items 11 to 15.
            return (Microsoft.OData.Client.DataServiceQuery<TSource>)System.Linq.Queryable.Skip<TSource>(source, count);
        }
        public static Microsoft.OData.Client.DataServiceQuery<TSource> Take<TSource>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, int count) {
            return (Microsoft.OData.Client.DataServiceQuery<TSource>)System.Linq.Queryable.Take<TSource>(source, count);
        }
        public static Microsoft.OData.Client.DataServiceQuery<TSource> Where<TSource>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, System.Linq.Expressions.Expression<System.Func<TSource, bool>> predicate) {
            return (Microsoft.OData.Client.DataServiceQuery<TSource>)System.Linq.Queryable.Where<TSource>(source, predicate);
        }
        public static Microsoft.OData.Client.DataServiceQuery<TSource> Where<TSource>(this Microsoft.OData.Client.DataServiceQuery<TSource> source, System.Linq.Expressions.Expression<System.Func<TSource, int, bool>> predicate) {
            return (Microsoft.OData.Client.DataServiceQuery<TSource>)System.Linq.Queryable.Where<TSource>(source, predicate);
        }
    }
}
