/*
 * Makes and checks license strings with the Babel licensing library: the constructor creates an
 * RSA key pair, Create signs a new XML license with it and returns readable text, and Validate
 * passes a license string to an XML license manager.
 */
using Babel.Licensing;
using ObroZa.Client.Windows.Licensing;
using System;

namespace App2
{
    internal class LicenseService : ILicenseManager
    {
        private RSASignature _signature;

        public ISignatureProvider SignatureProvider => _signature;

        public LicenseService()
        {
            _signature = new RSASignature();
            // Each instance creates its own key pair, so two instances sign licenses with
            // different keys.
            _signature.CreateKeyPair();
            _signature.GenerateKeyInfo = true;
        }

        public string Create()
        {
            return Licenseable.ToReadableString(Licenseable.SignWith(Licenseable.NotForVirtualEnvironment(new XmlLicense()), SignatureProvider), "");
        }

        public void Validate(string license)
        {
            new XmlLicenseManager().Validate(license, (Type)null, (object)null);            
        }
    }
}
