// Stands in for Microsoft.OData.Client: the attributes, enums and small types that this repository's
// callers (005 ODataApi, 002 PersonaBuilderEdit/List, 006 BlazorODataContainer) name. Written from those
// callers only; holds only the members they use.
using System.Collections.Specialized;
using Microsoft.OData.Edm;

namespace Microsoft.OData.Client;

/// <summary>The server-side name of a type, property or set.</summary>
[AttributeUsage(AttributeTargets.All)]
public sealed class OriginalNameAttribute(string originalName) : Attribute
{
    public string OriginalName { get; } = originalName;
}

/// <summary>The key properties of an entity type.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class KeyAttribute(params string[] keyNames) : Attribute
{
    public IReadOnlyList<string> KeyNames { get; } = keyNames;
}

/// <summary>The entity set an entity type belongs to.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class EntitySetAttribute(string entitySet) : Attribute
{
    public string EntitySet { get; } = entitySet;
}

public enum ODataProtocolVersion { V4 }

public enum MergeOption { AppendOnly, NoTracking }

public enum DeleteLinkUriOption { IdQueryParam, RelatedKeyAsSegment }

public enum TrackingMode { None, AutoChangeTracking }

public enum SaveChangesOptions { None, PostOnlySetProperties }

public enum HttpRequestTransportMode { HttpClient }

public static class Utility
{
    public static IEnumerable<object> GetCustomAttributes(Type type, Type attributeType, bool inherit)
        => type.GetCustomAttributes(attributeType, inherit);
}

public interface IHttpClientHandlerProvider
{
    HttpClientHandler GetHttpClientHandler();
}

/// <summary>Format settings. The model is accepted but never loaded; JSON is the only format.</summary>
public sealed class DataServiceClientFormat
{
    public Func<IEdmModel>? LoadServiceModel { get; set; }

    /// <summary>
    /// The body is empty in this stub, unlike the OData client, whose UseJson switches requests to
    /// JSON and reads the model through LoadServiceModel.
    /// </summary>
    public void UseJson() { }
}

public sealed class SendingRequest2EventArgs(ClientRequestMessage requestMessage) : EventArgs
{
    public ClientRequestMessage RequestMessage { get; } = requestMessage;
}

/// <summary>The request about to be sent; SetHeader changes its headers.</summary>
public sealed class ClientRequestMessage(HttpRequestMessage request)
{
    public void SetHeader(string headerName, string headerValue)
    {
        if (request.Content != null && headerName.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
        {
            request.Content.Headers.Remove(headerName);
            request.Content.Headers.TryAddWithoutValidation(headerName, headerValue);
            return;
        }
        request.Headers.Remove(headerName);
        request.Headers.TryAddWithoutValidation(headerName, headerValue);
    }
}

public sealed class EntityTracker
{
    readonly List<EntityDescriptor> _entities;

    internal EntityTracker(List<EntityDescriptor> entities) => _entities = entities;

    public IEnumerable<EntityDescriptor> Entities => _entities;
}

public sealed class EntityDescriptor
{
    internal EntityDescriptor(object entity, string? entitySetName, EntityStates state)
        => (Entity, EntitySetName, State) = (entity, entitySetName, state);

    public object Entity { get; }
    internal string? EntitySetName;
    internal EntityStates State;
    internal int ChangeOrder;
    /// <summary>Properties changed while bound; these alone are sent.</summary>
    internal readonly List<string> PropertiesToSerialize = [];
}

internal enum EntityStates { Unchanged, Added, Modified, Deleted }

internal sealed record LinkDescriptor(object Source, string SourceProperty, object Target, EntityStates State, int ChangeOrder);

public sealed class EntityChangedParams
{
    internal EntityChangedParams(object entity, string propertyName) => (Entity, PropertyName) = (entity, propertyName);

    public object Entity { get; }
    public string PropertyName { get; }
}

public sealed class EntityCollectionChangedParams
{
    internal EntityCollectionChangedParams(NotifyCollectionChangedAction action, string propertyName, object sourceEntity, object targetEntity)
        => (Action, PropertyName, SourceEntity, TargetEntity) = (action, propertyName, sourceEntity, targetEntity);

    public NotifyCollectionChangedAction Action { get; }
    public string PropertyName { get; }
    public object SourceEntity { get; }
    public object TargetEntity { get; }
}

/// <summary>A parameter of an action, sent in the request body.</summary>
public sealed class BodyOperationParameter(string name, object? value)
{
    public string Name { get; } = name;
    public object? Value { get; } = value;
}

public sealed class OperationResponse
{
    internal OperationResponse() { }

    /// <summary>Set when the operation failed without an HTTP error.</summary>
    public Exception? Error { get; internal set; }
}
