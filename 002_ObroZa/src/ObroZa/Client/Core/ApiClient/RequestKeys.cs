namespace ObroZa.Client.Core.ApiClient;

/// <summary>
/// Keys of the HttpRequestMessage.Options entries that the UserApiClient and AccountsApiClient
/// copies (IHttpClientServiceCollectionExtensions.AppController.HetznerClient.cs) attach to each
/// request. They only label the request for handlers in the HttpClient pipeline; nothing is sent.
/// </summary>
public static class RequestKeys
{
    public const string ControllerType = "ObroZa.Client.Core.ApiClient.ControllerType";

    public const string DtoType = "ObroZa.Client.Core.ApiClient.DtoType";

    public const string ReturnType = "ObroZa.Client.Core.ApiClient.ReturnType";

    public const string ModuleType = "ObroZa.Client.Core.ApiClient.ModuleType";

    public const string ArgumentsTypes = "ObroZa.Client.Core.ApiClient.ArgumentsTypes";
}
