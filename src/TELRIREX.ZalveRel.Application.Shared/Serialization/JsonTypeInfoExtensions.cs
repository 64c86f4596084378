/*
 * Registers a type's instance fields that are not public as JSON properties on a JsonTypeInfo, so
 * the serializer reads and writes those fields directly through reflection. This lets members with
 * private setters or no setter at all round-trip. AddAutoPropertyField resolves a public property
 * to its auto-property backing field. The AddNonPublicField overloads take a field by name, from
 * the described type or from a given declaring type. Lookups that fail throw while the type info
 * is being built, rather than silently dropping the member.
 */
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Application.Serialization;

/// <summary>
/// Extension methods for <see cref="JsonTypeInfo"/> to simplify serialization of <see cref="ChatSession"/>.
/// </summary>
internal static class JsonTypeInfoExtensions
{
    /// <summary>
    /// Limits lookups to instance fields that are not public; static and public fields are not
    /// matched.
    /// </summary>
    private const BindingFlags InstanceNonPublic = BindingFlags.Instance | BindingFlags.NonPublic;

    public static void AddAutoPropertyField(this JsonTypeInfo @this, string propertyName, JsonSerializerOptions options)
    {
        var field = GetRequiredAutoPropertyBackingField(@this.Type, propertyName);
        var jsonPropertyInfo = @this.CreateJsonPropertyInfo(field.FieldType, GetJsonPropertyName(propertyName, options));
        // Get and Set are assigned only while still null, whereas the AddNonPublicField overloads
        // always overwrite them.
        jsonPropertyInfo.Get ??= field.GetValue;
        jsonPropertyInfo.Set ??= field.SetValue;
        @this.Properties.Add(jsonPropertyInfo);
    }

    public static void AddNonPublicField(this JsonTypeInfo @this, string fieldName, JsonSerializerOptions options)
    {
        var field = GetRequiredNonPublicField(@this.Type, fieldName);
        var jsonPropertyInfo = @this.CreateJsonPropertyInfo(field.FieldType, GetJsonPropertyName(fieldName, options));
        jsonPropertyInfo.Get = field.GetValue;
        jsonPropertyInfo.Set = field.SetValue;
        @this.Properties.Add(jsonPropertyInfo);
    }

    public static void AddNonPublicField(this JsonTypeInfo @this, Type declaringType, string fieldName, JsonSerializerOptions options)
    {
        var field = GetRequiredNonPublicField(declaringType, fieldName);
        var jsonPropertyInfo = @this.CreateJsonPropertyInfo(field.FieldType, GetJsonPropertyName(fieldName, options));
        jsonPropertyInfo.Get = field.GetValue;
        jsonPropertyInfo.Set = field.SetValue;
        @this.Properties.Add(jsonPropertyInfo);
    }

    /// <summary>
    /// For "Name" this looks for "&lt;Name&gt;k__BackingField" on the property's declaring type, so
    /// an inherited auto-property resolves on its base type; a property that isn't public yields
    /// null.
    /// </summary>
    private static FieldInfo? GetAutoPropertyBackingField(Type type, string propertyName)
    {
        var backingFieldName = "<" + propertyName + ">k__BackingField";
        return type.GetProperty(propertyName)?.DeclaringType?.GetField(backingFieldName, InstanceNonPublic);
    }

    private static string GetJsonPropertyName(string name, JsonSerializerOptions options)
    {
        // Leading underscores are dropped, so "_embeddingKeys" becomes "embeddingKeys"; with a
        // camel-case policy "Id" then becomes "id", and without a policy the trimmed name is kept.
        name = name.TrimStart('_');
        if (options.PropertyNamingPolicy is not JsonNamingPolicy policy)
        {
            return name;
        }
        return policy.ConvertName(name);
    }

    private static FieldInfo? GetNonPublicField(Type? type, string name)
    {
        // A null type gives null, so the required variant raises the error instead.
        if (type is null)
        {
            return null;
        }
        return type.GetField(name, InstanceNonPublic);
    }

    private static FieldInfo GetRequiredAutoPropertyBackingField(Type type, string propertyName)
    {
        var field = GetAutoPropertyBackingField(type, propertyName);
        // Throws InvalidOperationException when the member is not an auto-property or does not
        // exist.
        return field is null ? throw new InvalidOperationException($"The property {propertyName} in type {type.FullName} is not an automatic property.") : field;
    }

    private static FieldInfo GetRequiredNonPublicField(Type? type, string name)
    {
        var field = GetNonPublicField(type, name);
        return field is null ? throw new InvalidOperationException($"The field {name} in type {type?.FullName} could not be found.") : field;
    }
}
