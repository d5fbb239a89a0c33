namespace ObroZa.Shared.Enums;

/// <summary>
/// What a serial key lets its holder open, as EvtaBexDto.SerialKeyAccessStatus carries it (an int).
/// Both is 2, the value CoursePage reads as "only the contents listed in SerialKeyItems".
/// </summary>
public enum SerialKeyAccessStatusType
{
    /// <summary>
    /// PDF and audio contents only.
    /// </summary>
    PdfAccess = 1,

    /// <summary>
    /// The contents listed in SerialKeyItems.
    /// </summary>
    Both = 2
}
