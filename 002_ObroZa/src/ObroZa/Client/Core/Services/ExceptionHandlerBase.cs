using System.Diagnostics;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Exceptions;

namespace ObroZa.Client.Core.Services;

/// <summary>
/// Reports an exception to the user: a KnownException with its own message, anything else as a
/// runtime error, through the message box the shell shows.
/// </summary>
public abstract partial class ExceptionHandlerBase : IExceptionHandler
{
    [AutoInject] protected readonly MessageBoxService MessageBoxService = default!;

    public void Handle(Exception exception, IDictionary<string, object>? parameters = null)
        => Handle(exception, parameters?.ToDictionary(pair => pair.Key, pair => (object?)pair.Value) ?? []);

    protected virtual void Handle(Exception exception, Dictionary<string, object?> parameters)
    {
        var message = exception is KnownException ? exception.Message : AppStrings.RuntimeError;

        Debug.WriteLine(exception);

        _ = MessageBoxService.Show(message, AppStrings.Error);
    }
}
