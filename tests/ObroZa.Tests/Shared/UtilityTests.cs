/*
 * Verifies that Utility.FormatTime shows minutes and seconds under an hour, and hours and minutes
 * from an hour up.
 */
using ObroZa.Shared.Dtos.Helpers;

namespace ObroZa.Tests.Shared;

public class UtilityTests
{
    /// <summary>
    /// 3725 seconds is 1 h 2 min 5 s, so "1:02" drops the seconds.
    /// </summary>
    [Theory]
    [InlineData(2, "0:02")]
    [InlineData(125, "2:05")]
    [InlineData(3725, "1:02")]
    public void An_exam_duration_under_an_hour_shows_minutes_and_seconds_and_over_an_hour_hours_and_minutes(int seconds, string text)
    {
        Assert.Equal(text, Utility.FormatTime(seconds));
    }
}
