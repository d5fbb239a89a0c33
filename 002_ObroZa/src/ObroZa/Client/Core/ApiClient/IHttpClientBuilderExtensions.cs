namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// The request-option key that the ContentTagsClient copy
/// (IHttpClientServiceCollectionExtensions.ContentTagsAndCouponCodesClients.cs) names as
/// IHttpClientBuilderExtensions.ODataClientBuilderExtensions.ControllerTypeHttpRequestOption,
/// beside its other "Bit.Client.Web.ODataClientBuilderExtensions.*" keys. It only labels the
/// request for handlers in the HttpClient pipeline; nothing is sent.
/// </summary>
internal static class IHttpClientBuilderExtensions
{
    internal static class ODataClientBuilderExtensions
    {
        public const string ControllerTypeHttpRequestOption = "Bit.Client.Web.ODataClientBuilderExtensions.ControllerType";
    }
}
