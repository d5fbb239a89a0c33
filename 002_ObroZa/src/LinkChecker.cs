/*
 * Asks a URL for headers only with an HTTP HEAD request and reports whether it answered with a
 * success status.
 */
using System;
using System.Threading.Tasks;

class LinkChecker
{
    public static async Task<bool> IsUrlAvailableAsync(string url)
    {
        if (string.IsNullOrWhiteSpace(url)) return false;

        try
        {
            using var client = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Head, url);
            var response = await client.SendAsync(request);
            return response.IsSuccessStatusCode;
        }
        catch
        {
            // Any exception, including a malformed URL or a network failure, counts as
            // unavailable.
            return false;
        }
    }
}
