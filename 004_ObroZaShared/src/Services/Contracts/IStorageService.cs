namespace ObroZa.Shared.Services.Contracts;

public interface IStorageService
{
	/// <summary>
	/// persistent defaults to true; IsPersistent reports the flag for a key.
	/// </summary>
	ValueTask SetItem(string key, string value, bool persistent = true);
	ValueTask<string?> GetItem(string key);
	ValueTask<bool> IsPersistent(string key);
	ValueTask RemoveItem(string key);
}
