/*
 * Sits innermost in the handler chain, wrapping the HttpClientHandler. Each request is passed on
 * unchanged, and successful responses come straight back. For any other status the body is read as
 * a string, any HTTP or JSON error from that read is ignored, and the same response is still
 * returned.
 */
using Microsoft.Extensions.Localization;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Resources;
using System.Net.Http.Json;
using System.Text.Json;

namespace ObroZa.Client.Core.Services.HttpMessageHandlers;

public class ExceptionDelegatingHandler(IStringLocalizer<AppStrings> localizer,
    JsonSerializerOptions jsonSerializerOptions, HttpClientHandler httpClientHandler)
    : DelegatingHandler(httpClientHandler)
{
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        HttpResponseMessage response;

        response = await base.SendAsync(request, cancellationToken);  // let other handlers do something with the new response

        // Non-success statuses such as 404 or 500 fall through to the body read below.
        if (response.IsSuccessStatusCode) return response;
        try
        {
            _ = await response.Content.ReadAsStringAsync(cancellationToken);
        }
        catch (HttpRequestException)
        {
        }
        catch (JsonException)
        {
        }

        return response;
    }
}
