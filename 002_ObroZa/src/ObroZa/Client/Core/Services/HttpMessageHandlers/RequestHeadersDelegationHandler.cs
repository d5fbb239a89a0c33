/*
 * Outer handler that wraps AuthDelegatingHandler. It asks the browser to stream each response and
 * to send no credentials such as cookies. When multilingual mode is on, it also adds the current
 * culture as an Accept-Language value before passing the request inward.
 */
using Microsoft.AspNetCore.Components.WebAssembly.Http;

namespace ObroZa.Client.Core.Services.HttpMessageHandlers;

public class RequestHeadersDelegationHandler(AuthDelegatingHandler handler) : DelegatingHandler(handler)
{
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        HttpResponseMessage response;

        request.SetBrowserResponseStreamingEnabled(true);
        request.SetBrowserRequestCredentials(BrowserRequestCredentials.Omit);

        if (AppRenderMode.MultilingualEnabled)
            request.Headers.AcceptLanguage.Add(new StringWithQualityHeaderValue(CultureInfo.CurrentCulture.Name));

        response = await base.SendAsync(request, cancellationToken);  // let other handlers do something with the new response

        return response;
    }
}
