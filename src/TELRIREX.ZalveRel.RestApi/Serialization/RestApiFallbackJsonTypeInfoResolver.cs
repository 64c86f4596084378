using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace TELRIREX.ZalveRel.RestApi.Serialization;

/// <summary>
/// Type resolve for public API assemblies that has fallback to reflection.
/// </summary>
public class RestApiFallbackJsonTypeInfoResolver : DefaultJsonTypeInfoResolver
{
    /// <inheritdoc/>
    public override JsonTypeInfo GetTypeInfo(Type type, JsonSerializerOptions options)
        => base.GetTypeInfo(type, options);

    /// <summary>
    /// Takes a message and its arguments; being static, one assignment applies to every resolver
    /// instance.
    /// </summary>
    public static Action<string, object[]>? FallbackInvokedLogWarningDelegate;
}
