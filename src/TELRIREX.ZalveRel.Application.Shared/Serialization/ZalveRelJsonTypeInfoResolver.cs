/*
 * Resolves JSON type metadata in three tiers: a fixed map of hand-built contracts keyed by runtime
 * type handle, then the source-generated context when running in a browser, then reflection
 * through the base resolver.
 */
using System.Collections.Frozen;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Serialization;

public class ZalveRelJsonTypeInfoResolver : DefaultJsonTypeInfoResolver
{
    private readonly FrozenDictionary<RuntimeTypeHandle, Func<Type, JsonSerializerOptions, JsonTypeInfo>> _typeFunctionMap;
    private readonly bool _useSourceGeneration;

    public ZalveRelJsonTypeInfoResolver() : base()
    {
        _typeFunctionMap = CreateTypeFunctionMap().ToFrozenDictionary();
        // Source-generated metadata is consulted only on the browser platform; on other platforms,
        // unmapped types go straight to reflection.
        _useSourceGeneration = RuntimeInformation.IsOSPlatform(OSPlatform.Create("Browser"));
    }

    public override JsonTypeInfo GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        if(_typeFunctionMap.TryGetValue(type.TypeHandle, out var func))
            return func(type, options);

        if (_useSourceGeneration)
        {
            var typeInfo = ((IJsonTypeInfoResolver)ZalveRelSourceGenerationContext.Default).GetTypeInfo(type, options);
            // The generated context returns null for types it does not know, so those types fall
            // through to reflection.
            if (typeInfo != null)
                return typeInfo;
        }

        return base.GetTypeInfo(type, options);
    }

    private static Dictionary<RuntimeTypeHandle, Func<Type, JsonSerializerOptions, JsonTypeInfo>> CreateTypeFunctionMap()
    {
        return new Dictionary<RuntimeTypeHandle, Func<Type, JsonSerializerOptions, JsonTypeInfo>>()
        {
            {typeof(ChatSession).TypeHandle, ChatSession_GetTypeInfo},
        };
    }

    private static JsonTypeInfo ChatSession_GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        var jsonTypeInfo = JsonTypeInfo.CreateJsonTypeInfo(type, options);
        // Supplies a parameterless factory so deserialization can construct ChatSession; its
        // properties are then added by its own AddJsonPropertyInfo.
        jsonTypeInfo.CreateObject = () => new ChatSession();
        ChatSession.AddJsonPropertyInfo(jsonTypeInfo, options);
        return jsonTypeInfo;
    }
}
