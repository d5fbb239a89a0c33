/*
 * Reports a fixed build flavor: release always true, debug always false.
 */
namespace ObroZa.Shared.Services;

public static class BuildConfiguration
{
    public static bool IsDebug() => false;

    public static bool IsRelease() => true;
}
