/*
 * Holds a process-wide environment name, which starts as Development until Set replaces it, and
 * answers whether it matches a given name.
 */
namespace ObroZa.Shared.Services;

public static class AppEnvironment
{
    private const string Development = nameof(Development);
    private const string Staging = nameof(Staging);
    private const string Production = nameof(Production);

    public static string Current { get; private set; } = Development;

    public static bool IsDev() => Is("Development");
    public static bool IsProd() => Is(Production);
    public static bool IsStaging() => Is(Staging);
    /// <summary>
    /// Uses exact, case-sensitive string equality, so "production" does not match Production.
    /// </summary>
    public static bool Is(string name) => Current == name;

    public static void Set(string name)
    {
        Current = name;
    }

}
