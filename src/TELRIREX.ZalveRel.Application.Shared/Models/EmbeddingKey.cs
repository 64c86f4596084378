using System.Diagnostics.CodeAnalysis;

namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// 用于区分向量的标记。
/// </summary>
public readonly struct EmbeddingKey : IComparable<EmbeddingKey>, IEquatable<EmbeddingKey>, IParsable<EmbeddingKey>
{
    /// <summary>
    /// 值。
    /// </summary>
    private readonly string _value = "";

    /// <summary>
    /// 使用指定的值初始化实例。
    /// </summary>
    /// <param name="value">值。</param>
    private EmbeddingKey(string value)
    {
        // Every non-default instance comes from here. default(EmbeddingKey), which is Empty, skips
        // the "" initializer and holds null, which ToString and GetHashCode map to "" and 0.
        _value = value;
    }

    /// <summary>
    /// 获取 Value 的比较器。
    /// </summary>
    private static StringComparer ValueComparer => StringComparer.Ordinal;

    /// <summary>
    /// 获取空键值。
    /// </summary>
    public static EmbeddingKey Empty => default;

    #region 静态 creator

    /// <summary>
    /// 解析字符串。
    /// </summary>
    /// <param name="s">要解析的字符串格式。</param>
    public static EmbeddingKey Parse(string s)
    {
        return Parse(s, null);
    }

    /// <summary>
    /// 解析字符串。
    /// </summary>
    /// <param name="s">要解析的字符串格式。</param>
    /// <param name="provider">提供程序使格式更加丰富。</param>
    public static EmbeddingKey Parse(string s, IFormatProvider? provider)
    {
        // Any non-null string becomes a key unchanged, including "". The provider is ignored.
        ArgumentNullException.ThrowIfNull(s);

        return new EmbeddingKey(s);
    }

    /// <summary>
    /// 尝试解析字符串。
    /// </summary>
    /// <param name="s">要解析的字符串格式。</param>
    /// <param name="provider">提供程序使格式更加丰富。</param>
    /// <param name="result">解析好的值。</param>
    /// <returns>是否成功。</returns>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, [MaybeNullWhen(false)] out EmbeddingKey result)
    {
        // Null is the only input that fails.
        if (s is null)
        {
            result = default;
            return false;
        }

        result = new EmbeddingKey(s);
        return true;
    }

    #endregion
    #region 实现 IComparable<EmbeddingKey>

    /// <summary>
    /// 比较两个实例。
    /// </summary>
    /// <param name="other">待比较的另一个实例。</param>
    /// <returns>比较的结果。</returns>
    public int CompareTo(EmbeddingKey other)
    {
        // Ordinal comparison, in which a null value sorts before every string. Empty therefore
        // sorts first.
        return ValueComparer.Compare(_value, other._value);
    }

    #endregion
    #region 实现 IEquatable<EmbeddingKey>

    /// <summary>
    /// 以值的方式执行比较相等。
    /// </summary>
    /// <param name="obj">另一个实例。</param>
    /// <returns>是否相等。</returns>
    public override bool Equals([NotNullWhen(true)] object? obj)
    {
        // A plain string is also accepted and is compared ordinally with the held value.
        return obj is string str ? ValueComparer.Equals(_value, str) : obj is EmbeddingKey other && Equals(other);
    }

    /// <summary>
    /// 比较两个实例是否相等。
    /// </summary>
    /// <param name="other">待比较的另一个实例。</param>
    /// <returns>是否相等。</returns>
    public bool Equals(EmbeddingKey other)
    {
        // Case-sensitive ordinal equality, so "a" and "A" are different keys. Empty (null value)
        // is not equal to a key parsed from "", even though both print as "".
        return ValueComparer.Equals(_value, other._value);
    }

    /// <summary>
    /// 获取哈希。
    /// </summary>
    /// <returns>哈希码。</returns>
    public override int GetHashCode()
    {
        // Null hashes to 0 so that Empty hashes consistently with Equals.
        return _value is null ? 0 : ValueComparer.GetHashCode(_value);
    }

    #endregion
    #region 实现 override EmbeddingKey

    /// <summary>
    /// 转换为字符串。
    /// </summary>
    /// <returns>转换后的字符串。</returns>
    public override string ToString()
    {
        return _value ?? "";
    }

    /// <summary>
    /// 比较两个实例是否相等。
    /// </summary>
    /// <param name="left">待比较的左值。</param>
    /// <param name="right">待比较的右值。</param>
    /// <returns>是否相等。</returns>
    public static bool operator ==(EmbeddingKey left, EmbeddingKey right)
    {
        return left.Equals(right);
    }

    /// <summary>
    /// 比较两个实例是否相等。
    /// </summary>
    /// <param name="left">待比较的左值。</param>
    /// <param name="right">待比较的右值。</param>
    /// <returns>是否相等。</returns>
    public static bool operator !=(EmbeddingKey left, EmbeddingKey right)
    {
        return !(left == right);
    }

    /// <summary>
    /// 将实例的值转换为字符串类型。
    /// </summary>
    /// <param name="value">要转换的值。</param>
    public static implicit operator string(EmbeddingKey value)
    {
        return value.ToString();
    }

    /// <summary>
    /// 将字符串转换为本实例的类型。
    /// </summary>
    /// <param name="value">要转换的值。</param>
    public static explicit operator EmbeddingKey(string value)
    {
        // A null string becomes a key holding "", which is not Empty.
        return new EmbeddingKey(value ?? "");
    }

    #endregion
}
