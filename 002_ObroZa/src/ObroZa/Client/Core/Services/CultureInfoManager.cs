using System.Globalization;

namespace ObroZa.Client.Core.Services;

/// <summary>
/// Applies the culture the host saved for the app; with none saved the current culture stays.
/// </summary>
public class CultureInfoManager
{
    public void SetCurrentCulture(string? cultureName)
    {
        if (string.IsNullOrWhiteSpace(cultureName))
            return;

        var culture = CultureInfo.GetCultureInfo(cultureName);

        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
    }
}
