/*
 * Carries either a success value or an error without throwing exceptions. Factory methods and
 * implicit conversions set IsSuccess, and Match calls one of two callbacks based on that flag.
 * Unit stands in as a payload when success carries no data, and all of its instances compare
 * equal.
 */
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// A type that abstracts exception-based (as well as error status message parsing-based for failed REST API calls) error handling using
/// just types.
/// </summary>
public readonly struct Result<T, TError>
{
    [JsonInclude]
    public readonly T? Value;

    [JsonInclude]
    public readonly TError? Error;

    [JsonInclude]
    public readonly bool IsSuccess;

    [JsonConstructor]
    internal Result(T value, TError error, bool isSuccess) =>
        (Value, Error, IsSuccess) = (value, error, isSuccess);

    /// <summary>
    /// The unused field is set to default, so Value holds nothing on a failure and Error holds
    /// nothing on a success.
    /// </summary>
    public static Result<T, TError> Success(T v) => new(v, default!, true);

    public static Result<T, TError> Failure(TError e) => new(default!, e, false);

    public static implicit operator Result<T, TError>(T v) => Success(v);

    public static implicit operator Result<T, TError>(TError e) => Failure(e);

    public void Match(Action<T> onSuccess, Action<TError> onFailure)
    {
        if (IsSuccess)
        {
            onSuccess(Value!);
        }
        else
        {
            onFailure(Error!);
        }
    }

    /// <summary>
    /// Like the void overload, this reads only the field that matches IsSuccess, but it returns the
    /// chosen callback's result.
    /// </summary>
    public TResult Match<TResult>(Func<T, TResult> onSuccess, Func<TError, TResult> onFailure) => !IsSuccess ? onFailure(Error!) : onSuccess(Value!);
}

public readonly struct Unit : IEquatable<Unit>
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool Equals(Unit other) => true;

    public override bool Equals(object? obj) => obj is Unit;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override int GetHashCode() => 0;

    public static bool operator ==(Unit left, Unit right) => true;
    public static bool operator !=(Unit left, Unit right) => false;
}
