namespace ObroZa.Shared.Dtos;

/// <summary>
/// How a serial key is locked to devices (EvtaBexDto.SerialKeyEDeviceLockingType). A key locked
/// within devices keeps per-device slots (WithinDevice).
/// </summary>
public enum ESerialKeyLockingType
{
    WithinIPTVDevice = 4
}
