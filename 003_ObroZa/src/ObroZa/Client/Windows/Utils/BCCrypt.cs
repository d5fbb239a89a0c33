/*
 * Encrypts and decrypts strings with AES through BCEngine, using UTF-8 and PKCS7 padding, and
 * makes random hex keys. Each call builds a fresh engine, so no cipher state carries between
 * calls.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Utilities.Encoders;

namespace ObroZa.Client.Windows.Utils
{
	public class BCCrypt
	{
		private Encoding encoding;
		private IBlockCipherPadding padding;

		public BCCrypt()
		{
			encoding = Encoding.UTF8;
			padding = new Pkcs7Padding();
		}
        public string AESEncryption(string plain, string key, bool fips)
        {
            BCEngine enc = new BCEngine(new AesEngine(), encoding);
            enc.SetPadding(padding);
            return enc.Encrypt(plain, key);
        }

        public string AESDecryption(string cipher, string key, bool fips)
        {
            BCEngine enc = new BCEngine(new AesEngine(), encoding);
            enc.SetPadding(padding);
            return enc.Decrypt(cipher, key);
        }
		/// <summary>
		/// Returns 16 random bytes as 32 hex characters. Used as a key, those characters encode to
		/// 32 UTF-8 bytes, which gives AES a 256-bit key.
		/// </summary>
		public string NewPassword()
		{
			var secureRandom = new SecureRandom();
			var pass = new byte[16];
			secureRandom.NextBytes(pass);
			return Hex.ToHexString(pass);
		}
	}
}
