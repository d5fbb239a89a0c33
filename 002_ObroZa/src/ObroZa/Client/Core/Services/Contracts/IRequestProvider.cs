/*
 * Declares request helpers that take a URI and usually an optional token, and return typed results
 * or, for uploads, an answer string.
 */
namespace ObroZa.Client.Core.Services.Contracts;

public interface IRequestProvider
{
    Task<TResult> GetAsync<TResult>(string uri, string token = "");

    Task<TResult> PostAsync<TResult>(string uri, TResult data, string token = "", string header = "");

    /// <summary>
    /// Here the result type argument comes first, whereas PostAsyncV3 puts the request type first
    /// and may return a null result.
    /// </summary>
    Task<TResult> PostAsync<TResult,TRequest>(string uri, TRequest data, string token = "", string header = "");

    Task<TResult> PutAsync<TResult>(string uri, TResult data, string token = "", string header = "");

    Task DeleteAsync(string uri, string token = "");
    Task<TResult> PostAsyncV2<TResult>(string uri, string data, string token = "");
    Task<TResult?> PostAsyncV3<TRequest,TResult>(string uri, TRequest data, string token = "");
    Task<TResult> GetAsyncV2<TResult>(string uri);
    Task<string> UploadFileAsync(string url, string filePath, string token);
}
