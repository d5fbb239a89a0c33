using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Services;

/// <summary>
/// Reads the access token that AuthenticationManager stores at sign-in.
/// </summary>
public class AuthTokenProvider(IStorageService storageService) : IAuthTokenProvider
{
    public bool IsInitialized => true;

    public async Task<string?> GetAccessTokenAsync() => await storageService.GetItem(IStorageService.AccessTokenKey);
}
