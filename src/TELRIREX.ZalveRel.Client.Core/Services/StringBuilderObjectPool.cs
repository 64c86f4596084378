/*
 * Wraps one pool of StringBuilder instances that start at 1024 characters; its policy clears each
 * returned builder and discards any whose capacity has grown beyond 8192.
 */
using System.Text;
using Microsoft.Extensions.ObjectPool;

namespace TELRIREX.ZalveRel.Client.Services;

internal class StringBuilderObjectPool : IStringBuilderObjectPool
{
    private const int DefaultInitialCapacity = 1024;
    private const int DefaultMaxRetainedCapacity = 8192;

    private readonly DefaultObjectPoolProvider _objectPoolProvider;
    private readonly ObjectPool<StringBuilder> _objectPoolStringBuilder;

    public StringBuilderObjectPool()
    {
        _objectPoolProvider = new DefaultObjectPoolProvider();
        _objectPoolStringBuilder = _objectPoolProvider.CreateStringBuilderPool(DefaultInitialCapacity, DefaultMaxRetainedCapacity);
    }

    /// <summary>
    /// Exposes the same provider so callers can create further pools from it.
    /// </summary>
    public ObjectPoolProvider Provider => _objectPoolProvider;

    public StringBuilder RentStringBuilder()
    {
        return _objectPoolStringBuilder.Get();
    }

    public void Return(StringBuilder obj)
    {
        _objectPoolStringBuilder.Return(obj);
    }
}
