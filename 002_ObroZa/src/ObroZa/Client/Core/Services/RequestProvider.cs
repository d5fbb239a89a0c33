/*
 * Each public method picks the HTTP method, address and optional body, then passes them to
 * SendAsync. SendAsync either returns a successful response or reads the failing body and throws.
 * The successful response goes to ReadAsync, which reads and disposes it and turns the body into
 * the result. Calls share only the injected HttpClient and JSON options, so nothing is kept
 * between requests.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.Exceptions;

namespace ObroZa.Client.Core.Services;

/// <summary>
/// JSON requests over the Core's HttpClient. A non-empty token goes as the bearer header of that
/// request; a failed call throws ServiceAuthenticationException for 401/403 and
/// HttpRequestExceptionEx with the status code otherwise.
/// </summary>
public class RequestProvider(HttpClient httpClient, JsonSerializerOptions jsonOptions) : IRequestProvider
{
    public async Task<TResult> GetAsync<TResult>(string uri, string token = "")
        => await ReadAsync<TResult>(await SendAsync(HttpMethod.Get, uri, null, token));

    public async Task<TResult> PostAsync<TResult>(string uri, TResult data, string token = "", string header = "")
        => await ReadAsync<TResult>(await SendAsync(HttpMethod.Post, uri, JsonContent.Create(data, options: jsonOptions), token));

    public async Task<TResult> PostAsync<TResult, TRequest>(string uri, TRequest data, string token = "", string header = "")
        => await ReadAsync<TResult>(await SendAsync(HttpMethod.Post, uri, JsonContent.Create(data, options: jsonOptions), token));

    public async Task<TResult> PutAsync<TResult>(string uri, TResult data, string token = "", string header = "")
        => await ReadAsync<TResult>(await SendAsync(HttpMethod.Put, uri, JsonContent.Create(data, options: jsonOptions), token));

    /// <summary>
    /// The response body is never read. The response is disposed as soon as it arrives, but a
    /// failing status still throws from SendAsync.
    /// </summary>
    public async Task DeleteAsync(string uri, string token = "")
        => (await SendAsync(HttpMethod.Delete, uri, null, token)).Dispose();

    /// <summary>
    /// The string is sent as the JSON body exactly as given, without being serialized again.
    /// </summary>
    public async Task<TResult> PostAsyncV2<TResult>(string uri, string data, string token = "")
        => await ReadAsync<TResult>(await SendAsync(HttpMethod.Post, uri, new StringContent(data, Encoding.UTF8, "application/json"), token));

    /// <summary>
    /// An empty response body gives default, which is null here.
    /// </summary>
    public async Task<TResult?> PostAsyncV3<TRequest, TResult>(string uri, TRequest data, string token = "")
        => await ReadAsync<TResult?>(await SendAsync(HttpMethod.Post, uri, JsonContent.Create(data, options: jsonOptions), token));

    public async Task<TResult> GetAsyncV2<TResult>(string uri)
        => await ReadAsync<TResult>(await SendAsync(HttpMethod.Get, uri, null, ""));

    public async Task<string> UploadFileAsync(string url, string filePath, string token)
    {
        // The file stays open until the upload has been sent and read back, because StreamContent
        // reads from it while the request goes out.
        await using var file = File.OpenRead(filePath);
        // The form part is named "file" and carries only the file's own name, so "C:\docs\a.pdf"
        // goes as "a.pdf".
        using var content = new MultipartFormDataContent
        {
            { new StreamContent(file), "file", Path.GetFileName(filePath) }
        };
        return await ReadAsync<string>(await SendAsync(HttpMethod.Post, url, content, token));
    }

    private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string uri, HttpContent? content, string token)
    {
        // Disposing the request also disposes its content once the exchange is over.
        using var request = new HttpRequestMessage(method, uri) { Content = content };
        if (string.IsNullOrEmpty(token) is false)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        var response = await httpClient.SendAsync(request);
        // A successful response is returned undisposed, and the caller (ReadAsync or DeleteAsync)
        // must dispose it.
        if (response.IsSuccessStatusCode)
            return response;

        // The failing response's body is read for the exception message, and the response is
        // disposed before the throw leaves.
        using (response)
        {
            var body = await response.Content.ReadAsStringAsync();
            if (response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden)
                throw new ServiceAuthenticationException(body);

            throw new HttpRequestExceptionEx(response.StatusCode, body);
        }
    }

    /// <summary>
    /// A string result is the body as it is, unless the body is a JSON string; anything else is
    /// read as JSON.
    /// </summary>
    private async Task<TResult> ReadAsync<TResult>(HttpResponseMessage response)
    {
        using (response)
        {
            var body = await response.Content.ReadAsStringAsync();
            // A plain body such as hello is returned unchanged, while a quoted body "hello" is
            // deserialized to hello. An empty body also takes this branch and gives "" rather than
            // null.
            if (typeof(TResult) == typeof(string) && body.StartsWith('"') is false)
                return (TResult)(object)body;

            // An empty body gives default, which is null for reference types and 0 for numbers.
            return string.IsNullOrEmpty(body) ? default! : JsonSerializer.Deserialize<TResult>(body, jsonOptions)!;
        }
    }
}
