// Stands in for the JSON reading and writing of Microsoft.OData.Client, written from this repository's
// callers: OData JSON (minimal metadata) is read into the generated entity classes by property name.
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Microsoft.OData.Client;

internal static class Materializer
{
    public static readonly JsonSerializerOptions JsonOptions = new() { Converters = { new JsonStringEnumConverter() } };

    static readonly ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>> s_properties = new();

    /// <summary>Public instance properties by server name (OriginalName, else the property name).</summary>
    public static Dictionary<string, PropertyInfo> PropertiesOf(Type type) => s_properties.GetOrAdd(type, t =>
        t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0)
            .GroupBy(NameOf).ToDictionary(g => g.Key, g => g.First()));

    public static string NameOf(PropertyInfo p) => p.GetCustomAttribute<OriginalNameAttribute>()?.OriginalName ?? p.Name;

    public static IReadOnlyList<string> KeyNamesOf(Type type)
        => type.GetCustomAttribute<KeyAttribute>()?.KeyNames ?? throw new InvalidOperationException($"'{type}' has no key.");

    public static string EntitySetOf(Type type)
        => type.GetCustomAttribute<EntitySetAttribute>()?.EntitySet ?? throw new InvalidOperationException($"'{type}' has no entity set.");

    public static bool IsScalar(Type type) => type.IsValueType || type == typeof(string);

    static Type? ElementTypeOf(Type type) => type == typeof(string) ? null
        : type.GetInterfaces().Append(type).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];

    /// <summary>An entity type or a collection of one: expanded, not selected.</summary>
    public static bool IsNavigation(Type type)
        => (ElementTypeOf(type) ?? type).GetCustomAttribute<KeyAttribute>() != null;

    /// <summary>Reads one entity. When tracking, an entity already tracked under the same identity is returned unchanged.</summary>
    public static object ReadEntity(DataServiceContext context, JsonElement json, Type type, bool track)
    {
        if (json.TryGetProperty("@odata.type", out var odataType) && context.ResolveType?.Invoke(odataType.GetString()!.TrimStart('#')) is { } derived
            && type.IsAssignableFrom(derived))
        {
            type = derived;
        }
        string? identity = null;
        // Entities of a set are tracked by identity; one whose key is not in the payload is not.
        if (track && context.MergeOption != MergeOption.NoTracking && type.GetCustomAttribute<EntitySetAttribute>() != null
            && KeyNamesOf(type) is var keys && keys.All(k => json.TryGetProperty(k, out _)))
        {
            var props = PropertiesOf(type);
            var keyText = keys.Count == 1 ? Literal.Format(ReadValue(context, json.GetProperty(keys[0]), props[keys[0]].PropertyType, track))
                : string.Join(",", keys.Select(k => k + "=" + Literal.Format(ReadValue(context, json.GetProperty(k), props[k].PropertyType, track))));
            identity = context.SetUri($"{EntitySetOf(type)}({keyText})");
            if (context.FindByIdentity(identity) is { } existing) return existing;
        }
        var entity = Activator.CreateInstance(type)!;
        Fill(context, entity, json, track);
        if (identity != null) context.Track(entity, EntitySetOf(type));
        return entity;
    }

    /// <summary>Writes the JSON object's properties into the entity; annotations and unknown names are skipped.</summary>
    public static void Fill(DataServiceContext context, object entity, JsonElement json, bool track = true)
    {
        context.Materializing++;
        try
        {
            var props = PropertiesOf(entity.GetType());
            foreach (var member in json.EnumerateObject())
            {
                if (member.Name.Contains('@') || !props.TryGetValue(member.Name, out var prop)) continue;
                var elementType = ElementTypeOf(prop.PropertyType);
                if (elementType != null && prop.GetValue(entity) is IList list)
                {
                    list.Clear();
                    if (member.Value.ValueKind == JsonValueKind.Array)
                    {
                        foreach (var item in member.Value.EnumerateArray()) list.Add(ReadValue(context, item, elementType, track));
                    }
                }
                else if (prop.CanWrite)
                {
                    prop.SetValue(entity, ReadValue(context, member.Value, prop.PropertyType, track));
                }
            }
        }
        finally
        {
            context.Materializing--;
        }
    }

    static object? ReadValue(DataServiceContext context, JsonElement json, Type type, bool track)
    {
        var underlying = Nullable.GetUnderlyingType(type);
        if (json.ValueKind == JsonValueKind.Null) return underlying != null || !type.IsValueType ? null : Activator.CreateInstance(type);
        type = underlying ?? type;
        if (type.IsEnum)
        {
            return json.ValueKind == JsonValueKind.Number ? Enum.ToObject(type, json.GetInt64()) : Enum.Parse(type, json.GetString()!);
        }
        if (IsScalar(type)) return json.Deserialize(type, JsonOptions);
        if (ElementTypeOf(type) is { } elementType)
        {
            var list = (IList)Activator.CreateInstance(type.IsInterface ? typeof(List<>).MakeGenericType(elementType) : type)!;
            foreach (var item in json.EnumerateArray()) list.Add(ReadValue(context, item, elementType, track));
            return list;
        }
        return ReadEntity(context, json, type, track);
    }
}
