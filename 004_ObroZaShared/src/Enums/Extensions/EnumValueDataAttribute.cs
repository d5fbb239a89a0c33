namespace ObroZa.Shared.Enums.Extensions;

/// <summary>
/// The display data of an enum member: its name, and the codes that a member of ECountryCodes or
/// EAllowedDevices stands for.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class EnumValueDataAttribute : Attribute
{
    public int Index { get; set; }
    public string? Name { get; set; }
    public string? KeyValue { get; set; }
    public string? TwoLetterIsoCode { get; set; }
    public int CallingCode { get; set; }
}
