/*
 * Handles an exception with optional extra parameters, which may be null.
 */
namespace ObroZa.Client.Core.Services.Contracts;

public interface IExceptionHandler
{
    void Handle(Exception exception, IDictionary<string, object>? parameters = null);
}
