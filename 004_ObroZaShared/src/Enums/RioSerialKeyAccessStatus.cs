namespace ObroZa.Shared.Enums;

/// <summary>
/// What a serial key lets its holder open, as EvtaBexDto.SerialKeyAccessStatus carries it.
/// </summary>
public static class RioSerialKeyAccessStatus
{
    public const int Restricted = 1;
}
