namespace ObroZa.Shared.Enums;

/// <summary>
/// The channel a device registers through: a laptop counts as Web, any other device as Desktop.
/// </summary>
public enum DataChannels
{
    Web = 1,
    Desktop = 2
}
