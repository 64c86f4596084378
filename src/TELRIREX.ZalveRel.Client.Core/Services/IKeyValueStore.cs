namespace TELRIREX.ZalveRel.Client.Services;

/// <summary>
/// Asynchronous store of typed values addressed by a string key.
/// </summary>
public interface IKeyValueStore
{
    ValueTask<T?> GetValue<T>(string key, CancellationToken cancellationToken);

    ValueTask RemoveValue(string key, CancellationToken cancellationToken);

    ValueTask SetValue<T>(string key, T value, CancellationToken cancellationToken = default);
}
