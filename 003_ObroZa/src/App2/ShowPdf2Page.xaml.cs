using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows;
using ObroZa.Shared.Dtos;

namespace App2;

/// <summary>
/// ShowPdf2Page.xaml 的交互逻辑
/// </summary>
public partial class PdfViewerWindow : Window
{
    [DllImport("user32.dll")]
    private static extern bool SetWindowDisplayAffinity(nint hWnd, DisplayAffinity affinity);

    /// <summary>
    /// DwmIsCompositionEnabled determines whether the Desktop Window Manager (DWM) composition is enabled.
    /// </summary>
    [DllImport("dwmapi.dll", PreserveSig = true)]
    static extern int DwmIsCompositionEnabled(out bool pfEnabled);

    /// <summary>
    /// DwmEnableComposition affects whether DWM composition is enabled or disabled.
    /// </summary>
    [DllImport("dwmapi.dll")]
    static extern uint DwmEnableComposition(uint uCompositionAction);


    /// <summary>
    /// 设置窗体显示关联（防止截屏）
    /// </summary>
    /// <param name="displayAffinity"></param>
    public void SetDisplayAffinity(DisplayAffinity displayAffinity)
    {
        // The handle is zero until the window has been shown, so this call only takes effect once
        // the window exists, which is why it is made from Activated rather than the constructor.
        SetWindowDisplayAffinity(new System.Windows.Interop.WindowInteropHelper(this).Handle, displayAffinity);
    }

    /// <summary>
    /// 桌面窗口管理器 (DWM) 使窗口有主题，enable 表示是否启用此效果
    /// </summary>
    /// <param name="enable"></param>
    /// <returns></returns>
    public static bool SetCompositionEnabled(bool enable)
    {
        // The catch only covers exceptions such as a missing export; a failing HRESULT from
        // DwmEnableComposition is ignored and still returns true.
        try
        {
            if (enable)
                DwmEnableComposition(DWM_EC_ENABLECOMPOSITION); //打开主题效果
            else
                DwmEnableComposition(DWM_EC_DISABLECOMPOSITION); //关闭主题效果

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Values are passed straight to SetWindowDisplayAffinity, so they must keep the Win32 numbers:
    /// 0 allows capture, 1 blacks the window out in captures.
    /// </summary>
    public enum DisplayAffinity : uint
    {
        None = 0x00000000,

        Monitor = 0x00000001,
    }
     
    public PdfViewerWindow()
    {
        InitializeComponent();
        // Only a path ending in lowercase ".pdf" is loaded; null, any other extension or ".PDF"
        // falls through to the failure message.
        if (AppConstants.LocalFilePath != null)
        {
            if (AppConstants.LocalFilePath.EndsWith(".pdf"))
            {
                Stream steam=null;
                WebClient wc=new WebClient();
                // The whole file is read into memory before the viewer gets it, and the download
                // blocks the UI thread while the constructor runs.
                steam=new MemoryStream(wc.DownloadData(AppConstants.LocalFilePath));
                sfPdfViewer.LoadAsync(steam);
                return;
            }
        }

        MessageBox.Show("打开文件失败");
    }

    /// <summary>
    /// 激活当前窗体时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnActivated(object sender, EventArgs e)
    {
        // Capture blocking is reapplied on every activation; the composition result read below is
        // not used.
        SetCompositionEnabled(true);

        bool isDWMEnabled = false;
        DwmIsCompositionEnabled(out isDWMEnabled);

        SetDisplayAffinity(DisplayAffinity.Monitor);
    }

    private const uint DWM_EC_DISABLECOMPOSITION = 0;

    private const uint DWM_EC_ENABLECOMPOSITION = 1;
}
