using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.Application.Serialization
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::TELRIREX.ZalveRel.Application.Models.ChatErrorInfo))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.IImmutableList<global::TELRIREX.ZalveRel.Application.Models.EmbeddingContentRef>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.IImmutableList<string>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.IImmutableList<global::TELRIREX.ZalveRel.Application.Models.EmbeddingCollectionInfo>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.IImmutableSet<global::TELRIREX.ZalveRel.Application.Models.EmbeddingKey>))]
    internal partial class ZalveRelSourceGenerationContext : JsonSerializerContext
    {
    }
}
