// Stand-in for Babel.Licensing (not served here): ISignatureProvider and RSASignature, signing with a key pair made at run time.
using System.Security.Cryptography;

namespace Babel.Licensing;

/// <summary>Signs licence data.</summary>
public interface ISignatureProvider
{
    /// <summary>Returns a signature over <paramref name="data"/>.</summary>
    byte[] SignData(byte[] data);
}

/// <summary>
/// RSA signatures (SHA-256, PKCS#1 v1.5). There is no built-in key: <see cref="CreateKeyPair"/>
/// makes a fresh one, and signing without it throws.
/// </summary>
public sealed class RSASignature : ISignatureProvider, IDisposable
{
    private RSA? _rsa;

    /// <summary>When true, signed licences carry the public key.</summary>
    public bool GenerateKeyInfo { get; set; }

    /// <summary>Creates a new 2048-bit key pair, replacing any previous one.</summary>
    public void CreateKeyPair()
    {
        _rsa?.Dispose();
        _rsa = RSA.Create(2048);
    }

    public byte[] SignData(byte[] data)
    {
        ArgumentNullException.ThrowIfNull(data);
        if (_rsa is null)
            throw new InvalidOperationException("No key pair: call CreateKeyPair first.");
        return _rsa.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    }

    /// <summary>The public key as XML, for a licence's key info.</summary>
    internal string? PublicKeyXml => _rsa?.ToXmlString(false);

    public void Dispose()
    {
        _rsa?.Dispose();
        _rsa = null;
    }
}
