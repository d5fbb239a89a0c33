/*
 * Gets a value from a factory; one overload takes an explicit key, and the other gets the call
 * site's line, member and file from the compiler.
 */
namespace ObroZa.Client.Core.Services.Contracts;

using System.Runtime.CompilerServices;

public interface IPrerenderStateService
{
    Task<T?> GetValue<T>(
        Func<Task<T?>> factory,
        [CallerLineNumber] int lineNumber = 0,
        [CallerMemberName] string memberName = "",
        [CallerFilePath] string filePath = "");

    Task<T?> GetValue<T>(string key, Func<Task<T?>> factory);
}
