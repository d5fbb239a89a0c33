namespace ObroZa.Shared.Services.Contracts;

public interface IStorageService
{
	/// <summary>
	/// rememberMe (keep the value across runs) defaults to true; IsPersistent reports the flag for a key.
	/// </summary>
	ValueTask SetItem(string key, string value, bool rememberMe = true);
	ValueTask<string?> GetItem(string key);
	ValueTask<bool> IsPersistent(string key);
	ValueTask RemoveItem(string key);

	/// <summary>
	/// The key under which AuthenticationManager stores the access token.
	/// </summary>
	const string AccessTokenKey = "authToken";

	async ValueTask<bool> ContainsKey(string key) => await GetItem(key) is not null;
}
