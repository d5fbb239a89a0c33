using System.Reflection;

namespace ObroZa.Shared.Enums.Extensions;

public static class EnumExtensions
{
    /// <summary>
    /// The EnumValueData of each member of TEnum that carries one, in declaration order.
    /// </summary>
    public static IEnumerable<EnumValueDataAttribute> ConvertEnumToList<TEnum>() where TEnum : struct, Enum
        => typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(field => field.GetCustomAttribute<EnumValueDataAttribute>())
            .OfType<EnumValueDataAttribute>();

    /// <summary>
    /// The EnumValueData of this member, or null when it has none.
    /// </summary>
    public static EnumValueDataAttribute? GetEnumAttribute(this Enum value)
        => value.GetType().GetField(value.ToString())?.GetCustomAttribute<EnumValueDataAttribute>();
}
