// Stand-in for Bit.BlazorUI (not served on NuGet): shared helpers for class names, styles and icons.
using System.Globalization;
using Microsoft.AspNetCore.Components;

namespace Bit.BlazorUI;

internal static class BitCss
{
    /// <summary>Joins the non-empty class names.</summary>
    public static string Join(params string?[] names) => string.Join(' ', names.Where(n => !string.IsNullOrWhiteSpace(n)));

    /// <summary>"bit-button--small" for BitSize.Small, null for no value.</summary>
    public static string? Mod<T>(string root, T? value) where T : struct, Enum =>
        value is null ? null : $"{root}--{value.Value.ToString().ToLowerInvariant()}";

    /// <summary>The caller's style, with Hidden and Collapsed turned into CSS.</summary>
    public static string? Style(string? style, BitVisibility visibility = BitVisibility.Visible)
    {
        var extra = visibility switch
        {
            BitVisibility.Hidden => "visibility:hidden",
            BitVisibility.Collapsed => "display:none",
            _ => null
        };
        var result = string.Join(';', new[] { style?.Trim().TrimEnd(';'), extra }.Where(s => !string.IsNullOrEmpty(s)));
        return result.Length == 0 ? null : result;
    }

    public static string Num(double value) => value.ToString("0.##", CultureInfo.InvariantCulture);

    /// <summary>An icon is an &lt;i&gt; named by its icon name; it shows the name when nothing else is shown.</summary>
    public static RenderFragment? Icon(string? iconName, bool showName)
    {
        if (string.IsNullOrEmpty(iconName)) return null;
        return b =>
        {
            b.OpenElement(1, "i");
            b.AddAttribute(2, "class", $"bit-icon bit-icon--{iconName}");
            b.AddAttribute(3, "title", iconName);
            if (showName) b.AddContent(4, iconName);
            b.CloseElement();
        };
    }
}
