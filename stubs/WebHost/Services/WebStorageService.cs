// Stand-in for 003's WindowsStorageService: values in memory and, when remembered, in a JSON file
// in the host's data folder.
using System.Collections.Concurrent;
using System.Text.Json;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.WebHost.Services;

/// <summary>
/// Keeps every value in memory, but only those set with rememberMe go to storage.json, which is
/// rewritten whole on each set or remove; values loaded from it at start count as remembered.
/// </summary>
public class WebStorageService : IStorageService
{
    private readonly string filePath;
    private readonly ConcurrentDictionary<string, string> values = new();
    private readonly ConcurrentDictionary<string, bool> persistent = new();
    private readonly Lock writeLock = new();

    public WebStorageService(string dataDirectory)
    {
        filePath = Path.Combine(dataDirectory, "storage.json");
        if (File.Exists(filePath))
        {
            foreach (var (key, value) in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(filePath)) ?? [])
            {
                values[key] = value;
                persistent[key] = true;
            }
        }
    }

    public ValueTask SetItem(string key, string value, bool rememberMe = true)
    {
        values[key] = value;
        persistent[key] = rememberMe;
        Save();
        return ValueTask.CompletedTask;
    }

    public ValueTask<string?> GetItem(string key) => ValueTask.FromResult(values.TryGetValue(key, out var value) ? value : null);

    public ValueTask<bool> IsPersistent(string key) => ValueTask.FromResult(persistent.TryGetValue(key, out var remembered) && remembered);

    public ValueTask RemoveItem(string key)
    {
        values.TryRemove(key, out _);
        persistent.TryRemove(key, out _);
        Save();
        return ValueTask.CompletedTask;
    }

    private void Save()
    {
        lock (writeLock)
        {
            var remembered = values.Where(pair => persistent.TryGetValue(pair.Key, out var keep) && keep)
                                   .ToDictionary(pair => pair.Key, pair => pair.Value);
            File.WriteAllText(filePath, JsonSerializer.Serialize(remembered));
        }
    }
}
