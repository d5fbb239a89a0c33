/*
 * Supplies an access token asynchronously, and the token may be null.
 */
namespace ObroZa.Shared.Services.Contracts;

public interface IAuthTokenProvider
{
	bool IsInitialized { get; }
	Task<string?> GetAccessTokenAsync();
}
