/*
 * Offers two static helpers: one turns a count of seconds into a short clock string, the other
 * takes the text after a URL's last slash and builds a path to it under the downloads folder.
 */
using System;

namespace ObroZa.Shared.Dtos.Helpers;

public class Utility
{
    public static string FormatTime(int? seconds)
    {
        var time = TimeSpan.FromSeconds(seconds ?? 0);

        // From one hour up the seconds are dropped, so 3725 seconds gives "1:02"; a null count is
        // read as zero and gives "0:00".
        if (time.TotalHours >= 1)
        {
            int hours = (int)time.TotalHours;
            int minutes = time.Minutes;
            return $"{hours}:{minutes:D2}";
        }
        else if (time.TotalMinutes >= 1)
        {
            int minutes = time.Minutes;
            // Between one minute and one hour it is minutes:seconds, so 125 seconds gives "2:05".
            return $"{minutes}:{time.Seconds:D2}";
        }
        else
        {
            int remainingSeconds = time.Seconds;
            return $"0:{remainingSeconds:D2}";
        }
    }

    public static string[] GetFilePathAndName(string Url)
    {
        string[] StringList = Url.Split("/", StringSplitOptions.None);

        // A URL that ends in a slash yields an empty name here.
        string URLName = StringList[StringList.Length - 1];

        var filePath = System.IO.Path.Combine(new string[] { AppConstants.DownloadsFolder + System.IO.Path.DirectorySeparatorChar + URLName });
        return new string[] { filePath, URLName };
    }
}
