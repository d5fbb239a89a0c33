using System.Net;

namespace ObroZa.Client.Core.Services;

/// <summary>
/// A failed API call, with the status code the server answered.
/// </summary>
public class HttpRequestExceptionEx : HttpRequestException
{
    public HttpStatusCode HttpCode { get; }

    public HttpRequestExceptionEx(HttpStatusCode code, string message) : base(message, null, code)
    {
        HttpCode = code;
    }
}
