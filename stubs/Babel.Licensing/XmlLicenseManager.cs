// Stand-in for Babel.Licensing (not served here): XmlLicenseManager, which refuses every licence, and BabelLicenseException.
namespace Babel.Licensing;

/// <summary>The error a refused licence raises.</summary>
public class BabelLicenseException : Exception
{
    public BabelLicenseException(string message) : base(message)
    {
    }
}

/// <summary>
/// Validates XML licences. This stand-in holds no trusted key, so it can accept nothing:
/// <see cref="Validate"/> always throws <see cref="BabelLicenseException"/>.
/// </summary>
public class XmlLicenseManager
{
    /// <summary>Always refuses <paramref name="licenseKey"/> by throwing <see cref="BabelLicenseException"/>; never returns.</summary>
    public XmlLicense Validate(string licenseKey, Type? type, object? instance) =>
        throw new BabelLicenseException(
            "The licence cannot be validated: this Babel.Licensing stand-in has no trusted key and refuses every licence.");
}
