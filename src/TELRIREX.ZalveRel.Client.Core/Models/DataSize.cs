using System.Globalization;

namespace TELRIREX.ZalveRel.Client.Models;

/// <summary>
/// A size in bytes, written the way people read it (e.g. "1.5 MB").
/// </summary>
public readonly record struct DataSize(long Bytes)
{
    private static readonly string[] Units = ["bytes", "KB", "MB", "GB", "TB"];

    public static explicit operator DataSize(long bytes) => new(bytes);

    /// <summary>
    /// Divides by 1024 until the value is below 1024 or TB is reached. For example, 500 gives "500
    /// bytes", 1536 gives "1.5 KB", and 1048576 gives "1 MB". The sign is kept.
    /// </summary>
    public override string ToString()
    {
        double value = Bytes;
        var unit = 0;
        while (Math.Abs(value) >= 1024 && unit < Units.Length - 1)
        {
            value /= 1024;
            unit++;
        }

        // One decimal at most, with an invariant dot as separator.
        return string.Format(CultureInfo.InvariantCulture, "{0:0.#} {1}", value, Units[unit]);
    }
}
