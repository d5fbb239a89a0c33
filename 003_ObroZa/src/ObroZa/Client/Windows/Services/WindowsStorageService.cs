/*
 * Key-value storage in two tiers: persistent values go to the WPF application's Properties
 * dictionary, and non-persistent ones go to a private in-memory dictionary. Reads check memory
 * first, so a key held in both stores returns its memory value.
 */
using System.IO.IsolatedStorage;
using System.Windows;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Windows.Services;

public class WindowsStorageService : IStorageService
{
    private readonly Dictionary<string, string> Memory = [];
    public ValueTask<string?> GetItem(string key)
    {
        if(Memory.TryGetValue(key, out var value))
        {
            return ValueTask.FromResult<string?>(value);
        }

        // A key found in neither store yields null, because the Properties indexer returns null
        // for a missing key.
        return ValueTask.FromResult(Application.Current.Properties[key]?.ToString());
    }
    public ValueTask<bool> IsPersistent(string key)
    {
        // Only the Properties store counts, so a memory-only key reports false.
        return ValueTask.FromResult(Application.Current.Properties.Contains(key));
    }
    public ValueTask RemoveItem(string key)
    {
        Application.Current.Properties.Remove(key);
        Memory.Remove(key);
        return ValueTask.CompletedTask;
    }
    public ValueTask SetItem(string key, string value, bool persistent = true)
    {
        if (persistent)
        {
            Application.Current.Properties[key] = value;
        }
        else
        {
            // TryAdd fails on an existing key, and the indexer then overwrites its value.
            if(Memory.TryAdd(key, value) is false)
            {
                Memory[key] = value;
            }
        }
        return ValueTask.CompletedTask;
    }
}
