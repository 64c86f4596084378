using System.Diagnostics.CodeAnalysis;

namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Represents an embedding key for a data source.
/// </summary>
public readonly struct EmbeddingKey : IComparable<EmbeddingKey>, IEquatable<EmbeddingKey>, IParsable<EmbeddingKey>
{
    /// <summary>
    /// The initializer runs only through a constructor, so default and Empty hold null here. Key
    /// and ToString then return null.
    /// </summary>
    readonly string _value = "";

    /// <summary>
    /// Ordinal comparison is case-sensitive and culture-independent, so "Abc" and "abc" are
    /// different keys.
    /// </summary>
    static StringComparer ValueComparer => StringComparer.Ordinal;

    EmbeddingKey(string value)
    {
        _value = value;
    }

    #region Accessors
    /// <summary>
    /// Represents an empty embedding key.
    /// </summary>
    public static EmbeddingKey Empty => default;

    /// <summary>
    /// Gets the key of this embedding.
    /// </summary>
    public string Key => _value;
    #endregion

    #region Type Conversions
    /// <inheritdoc cref="Parse(string, IFormatProvider?)"/>
    public static EmbeddingKey Parse(string s)
    {
        return Parse(s, null);
    }

    /// <summary>
    /// Parses a string into an <see cref="EmbeddingKey"/>.
    /// </summary>
    /// <param name="s">String to parse.</param>
    /// <param name="provider">An object that provides culture-specific formatting information about <paramref name="s"/>.</param>
    /// <returns><see cref="EmbeddingKey"/> equivalent to the string contained in <paramref name="s"/>.</returns>
    public static EmbeddingKey Parse(string s, IFormatProvider? provider)
    {
        // The provider is ignored, and any non-null string is accepted, including "".
        ArgumentNullException.ThrowIfNull(s);

        return new EmbeddingKey(s);
    }

    /// <summary>
    /// Tries to parse a string into an <see cref="EmbeddingKey"/>.
    /// </summary>
    /// <param name="s">String to parse.</param>
    /// <param name="provider">An object that provides culture-specific formatting information about <paramref name="s"/>.</param>
    /// <param name="result">Resulting <see cref="EmbeddingKey"/>.</param>
    /// <returns>
    /// True if the string was converted successfully, otherwise false.
    /// </returns>
    /// <remarks>
    /// If <paramref name="s"/> is null the function returns false and <paramref name="result"/> is <see cref="Empty"/>.
    /// </remarks>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, [MaybeNullWhen(false)] out EmbeddingKey result)
    {
        // Null is the only input that makes parsing fail.
        if (s is null)
        {
            result = default;
            return false;
        }

        result = new EmbeddingKey(s);
        return true;
    }
    #endregion

    #region Value Semantics
    /// <inheritdoc/>
    public int CompareTo(EmbeddingKey other)
    {
        // Ordinal order places Empty (null) before every non-null key, including "".
        return ValueComparer.Compare(_value, other._value);
    }

    /// <inheritdoc/>
    public override bool Equals([NotNullWhen(true)] object? obj)
    {
        // A raw string with the same ordinal value also counts as equal.
        return obj switch
        {
            string    s  => ValueComparer.Equals(_value, s),
            EmbeddingKey u => Equals(u),
            _               => false
        };
    }

    /// <inheritdoc/>
    public bool Equals(EmbeddingKey other)
    {
        return ValueComparer.Equals(_value, other._value);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Empty has a null value, so it hashes to 0. The explicit conversion turns null into "",
        // and that key is unequal to Empty.
        return _value is null ? 0 : ValueComparer.GetHashCode(_value);
    }
    #endregion

    #region Formatting
    /// <summary>
    /// Returns the key value.
    /// </summary>
    /// <returns>String containing the value.</returns>
    public override string ToString()
    {
        return _value;
    }
    #endregion

    #region Operators
    /// <inheritdoc cref="Equals(EmbeddingKey)"/>
    public static bool operator ==(EmbeddingKey left, EmbeddingKey right) => left.Equals(right);

    /// <inheritdoc cref="Equals(EmbeddingKey)"/>
    public static bool operator !=(EmbeddingKey left, EmbeddingKey right) => !(left == right);

    /// <summary>
    /// Returns the encapsulated <see cref="string"/> or <see langword="null"/> if uninitialized.
    /// </summary>
    /// <param name="value">Wrapped content.</param>
    public static implicit operator string?(EmbeddingKey value) => value.ToString();

    /// <summary>
    /// Explicitly wraps a <see cref="string"/>.
    /// </summary>
    /// <param name="value">Content to wrap.</param>
    public static explicit operator EmbeddingKey(string? value) => new EmbeddingKey(value ?? "");
    #endregion
}
