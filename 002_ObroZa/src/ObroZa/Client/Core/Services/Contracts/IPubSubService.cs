/*
 * Publishes a named message with a payload; subscribers register an async handler that receives
 * the payload as dynamic.
 */
namespace ObroZa.Client.Core.Services.Contracts;

public interface IPubSubService
{
    void Publish(string message, object payload);
    Action Subscribe(string message, Func<dynamic, Task> handler);
}
