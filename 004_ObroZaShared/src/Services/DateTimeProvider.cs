/*
 * Supplies the current time and converts between DateTimeOffset, DateTime and round-trip "O"
 * strings, normalising every result to UTC.
 */
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Shared.Services;

public class DateTimeProvider : IDateTimeProvider
{
    public DateTimeOffset GetCurrentDateTime()
    {
        return DateTimeOffset.UtcNow;
    }

    public string GetCurrentDateTimeAsString()
    {
        return DateTimeOffset.UtcNow.ToString("O");
    }

    public string ToUtcString(DateTimeOffset dateTime)
    {
        return dateTime.ToUniversalTime().ToString("O");
    }

    /// <summary>
    /// Parsing follows the current culture. An unparseable or null string returns the current UTC
    /// time instead of failing, so a caller cannot tell a bad input from now.
    /// </summary>
    public DateTimeOffset ParseUtcString(string dateString)
    {
        if (DateTimeOffset.TryParse(dateString, out var dateTime))
        {
            return dateTime.ToUniversalTime();
        }
        return DateTimeOffset.UtcNow;
    }
    public DateTimeOffset ToUtcDateTimeOffset(DateTime dateTime)
    {
        // The ticks are read as UTC. A Local-kind value is converted from local time.
        return dateTime.Kind == DateTimeKind.Local
            ? new DateTimeOffset(dateTime).ToUniversalTime()
            : new DateTimeOffset(dateTime, TimeSpan.Zero).ToUniversalTime();
    }

    /// <summary>
    /// Returns the same fixed midnight-UTC instant on every call.
    /// </summary>
    public DateTimeOffset GetDefaultDate()
    {
        return new DateTimeOffset(1947, 8, 15, 0, 0, 0, TimeSpan.Zero);
    }
}
