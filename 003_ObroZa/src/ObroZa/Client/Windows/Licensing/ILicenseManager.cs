using Babel.Licensing;

namespace ObroZa.Client.Windows.Licensing;

/// <summary>
/// Creates and checks the program's signed licences.
/// </summary>
public interface ILicenseManager
{
    ISignatureProvider SignatureProvider { get; }

    string Create();

    /// <summary>
    /// Throws when the licence is not valid.
    /// </summary>
    void Validate(string license);
}
