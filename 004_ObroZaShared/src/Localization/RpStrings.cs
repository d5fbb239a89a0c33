namespace ObroZa.Shared.Localization;

/// <summary>
/// Fixed words shown in the Windows program's message boxes.
/// </summary>
public static class RpStrings
{
    public const string Ok = "OK";
}
