using System.Collections.Concurrent;
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Core.Services;

/// <summary>
/// In-process publish/subscribe: Publish hands the payload to every handler subscribed to that
/// message, and the Action that Subscribe returns removes the handler.
/// </summary>
public class PubSubService : IPubSubService
{
    private readonly ConcurrentDictionary<string, List<Func<dynamic, Task>>> handlers = new();

    public void Publish(string message, object payload)
    {
        if (handlers.TryGetValue(message, out var messageHandlers) is false)
            return;

        Func<dynamic, Task>[] current;
        lock (messageHandlers)
            current = [.. messageHandlers];

        foreach (var handler in current)
        {
            _ = handler(payload);
        }
    }

    public Action Subscribe(string message, Func<dynamic, Task> handler)
    {
        var messageHandlers = handlers.GetOrAdd(message, _ => []);
        lock (messageHandlers)
            messageHandlers.Add(handler);

        return () =>
        {
            lock (messageHandlers)
                messageHandlers.Remove(handler);
        };
    }
}
