// Stand-in for Bit.BlazorUI (not served on NuGet): the colour names its components take.
namespace Bit.BlazorUI;

public enum BitColor
{
    Primary,
    Secondary,
    Tertiary,
    Info,
    Success,
    Warning,
    Error,
    SharedError
}
