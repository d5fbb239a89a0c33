namespace ObroZa.Shared.Dtos;

/// <summary>
/// What a serial key lets its holder open, as EvtaBexDto.SerialKeyAccessStatus carries it (an int).
/// Blocked is 2, the value that limits the key to the contents listed in SerialKeyItems
/// (ObroZa.Shared.Enums.SerialKeyAccessStatusType.Both).
/// </summary>
public enum ERioAccessStatus
{
    Blocked = 2
}
