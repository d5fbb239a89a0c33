// Stand-in for Babel.Licensing (not served here): XmlLicense and the Licenseable helpers LicenseService uses.
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Babel.Licensing;

/// <summary>A licence written as XML. The stand-in records only the restrictions set through <see cref="Licenseable"/>.</summary>
public class XmlLicense
{
    internal bool NotForVirtualEnvironment { get; set; }

    internal string? Signature { get; set; }

    internal string? KeyInfo { get; set; }

    /// <summary>The licence body that a signature covers.</summary>
    internal XElement Body() =>
        new("License",
            new XElement("Restrictions",
                NotForVirtualEnvironment ? new XElement("NotForVirtualEnvironment") : null));

    internal XElement ToXml()
    {
        var xml = Body();
        if (Signature is not null)
            xml.Add(new XElement("Signature", Signature));
        if (KeyInfo is not null)
            xml.Add(new XElement("KeyInfo", XElement.Parse(KeyInfo)));
        return xml;
    }
}

/// <summary>Fluent helpers that mark, sign and print a licence.</summary>
public static class Licenseable
{
    /// <summary>Marks the licence as not valid inside a virtual machine.</summary>
    public static XmlLicense NotForVirtualEnvironment(this XmlLicense license)
    {
        ArgumentNullException.ThrowIfNull(license);
        license.NotForVirtualEnvironment = true;
        return license;
    }

    /// <summary>Signs the licence body with <paramref name="provider"/>.</summary>
    public static XmlLicense SignWith(this XmlLicense license, ISignatureProvider provider)
    {
        ArgumentNullException.ThrowIfNull(license);
        ArgumentNullException.ThrowIfNull(provider);
        var body = Encoding.UTF8.GetBytes(license.Body().ToString(SaveOptions.DisableFormatting));
        license.Signature = Convert.ToBase64String(provider.SignData(body));
        license.KeyInfo = provider is RSASignature { GenerateKeyInfo: true } rsa ? rsa.PublicKeyXml : null;
        return license;
    }

    /// <summary>
    /// The licence as XML text. A non-empty <paramref name="indentChars"/> indents nested
    /// elements with it; an empty one writes everything on one line.
    /// </summary>
    public static string ToReadableString(this XmlLicense license, string indentChars)
    {
        ArgumentNullException.ThrowIfNull(license);
        var settings = new XmlWriterSettings
        {
            OmitXmlDeclaration = true,
            Indent = !string.IsNullOrEmpty(indentChars),
            IndentChars = string.IsNullOrEmpty(indentChars) ? "  " : indentChars,
        };
        var text = new StringBuilder();
        using (var writer = XmlWriter.Create(text, settings))
            license.ToXml().WriteTo(writer);
        return text.ToString();
    }
}
