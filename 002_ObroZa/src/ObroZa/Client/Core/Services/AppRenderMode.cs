namespace ObroZa.Client.Core.Services;

/// <summary>
/// How the host runs the Core: inside a BlazorWebView (hybrid) or in a browser, with or without
/// prerendering. The host sets these at start.
/// </summary>
public static class AppRenderMode
{
    public static bool IsBlazorHybrid { get; set; }

    public static bool PrerenderEnabled { get; set; }

    public static bool MultilingualEnabled { get; set; }
}
