/*
 * Device kinds numbered 0 through 7, each tagged with an attribute whose Index, Name and KeyValue
 * repeat its number, its name and its number as text.
 */
using ObroZa.Shared.Enums.Extensions;

namespace ObroZa.Shared.Enums;

public enum EAllowedDevices
{
    [EnumValueData(Index = 0, Name = "NoDevice", KeyValue = "0")]
    NoDevice = 0,

    /// <summary>
    /// All takes 1 implicitly after NoDevice's explicit 0, and the later members count up by one
    /// from it.
    /// </summary>
    [EnumValueData(Index = 1, Name = "All", KeyValue = "1")]
    All,

    [EnumValueData(Index = 2, Name = "Windows", KeyValue = "2")]
    Windows,

    [EnumValueData(Index = 3, Name = "Android", KeyValue = "3")]
    Android,

    [EnumValueData(Index = 4, Name = "WindowsLaptop", KeyValue = "4")]
    WindowsLaptop,

    [EnumValueData(Index = 5, Name = "iOS", KeyValue = "5")]
    iOS,

    [EnumValueData(Index = 6, Name = "Mac", KeyValue = "6")]
    Mac,

    [EnumValueData(Index = 7, Name = "Browser", KeyValue = "7")]
    Browser
}
