/*
 * A window that only loads its XAML, plus a static lookup that maps four specific integer codes to
 * other integers.
 */
using System.Windows;

namespace ObroZa.Client.Windows.Pages;

/// <summary>
/// PlayWithZalriTiaWindow.xaml 的交互逻辑
/// </summary>
public partial class PlayWithZalriTiaWindow : Window
{
    public PlayWithZalriTiaWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// For example, 65 maps to 16, while any unlisted code such as 63 returns -1.
    /// </summary>
    internal static int MapCode(int code)
    {
        switch (code)
        {
            case 61:
                return 15;
            case 62:
                return 4;
            case 65:
                return 16;
            case 67:
                return 12;
            default:
                return -1;
        }
    }
}
