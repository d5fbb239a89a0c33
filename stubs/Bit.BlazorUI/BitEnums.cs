// Stand-in for Bit.BlazorUI (not served on NuGet): the enum values and icon names the project uses.
namespace Bit.BlazorUI;

public enum BitVisibility { Visible, Hidden, Collapsed }

public enum BitSize { Small, Medium, Large }

public enum BitTypography { H5, H6, Subtitle1, Body1 }

public enum BitAlignment { Start, Center, End }

public enum BitButtonType { Submit, Reset }

public enum BitVariant { Text }

public enum BitDir { Rtl }

public enum BitImageFit { CenterCover }

public enum BitInputType { Text, Password, Email }

public enum BitTooltipPosition { Top }

public enum BitColorKind { Primary, Secondary }

public enum BitDataGridAlign { Start, Left, Center }

public enum BitSnackBarType { Success, Warning, Error }

/// <summary>Icon names; a stand-in icon shows its name.</summary>
public static class BitIconName
{
    public const string Warning = nameof(Warning);
    public const string Completed = nameof(Completed);
    public const string Info = nameof(Info);
    public const string Blocked = nameof(Blocked);
    public const string ChromeBack = nameof(ChromeBack);
}
