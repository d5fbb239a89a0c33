/*
 * Supplies the current time, converts DateTimeOffset values to and from UTC strings, and gives a
 * default date.
 */
namespace ObroZa.Shared.Services.Contracts;

public interface IDateTimeProvider
{
	public DateTimeOffset GetCurrentDateTime();
	public string GetCurrentDateTimeAsString();
	public string ToUtcString(DateTimeOffset dateTime);
	public DateTimeOffset ParseUtcString(string  dateString);

	DateTimeOffset ToUtcDateTimeOffset(DateTime dateTime);

	DateTimeOffset GetDefaultDate();
}
