/*
 * Turns strings into Base64 ciphertext and back with a padded BouncyCastle block cipher. Encrypt
 * and Decrypt both call Process, which builds a new padded cipher each time and keys it from the
 * key string's encoded bytes; the block cipher runs with no chaining mode or IV.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using System;
using System.Text;

namespace ObroZa.Client.Windows.Utils
{
    public class BCEngine
    {
        private readonly Encoding encoding;
        private readonly IBlockCipher blockCipher;
        private PaddedBufferedBlockCipher bufferedBlockCipher;
        private IBlockCipherPadding padding;

        public BCEngine(IBlockCipher blockCipher, Encoding encoding)
        {
            this.blockCipher = blockCipher;
            this.encoding = encoding;
        }

        /// <summary>
        /// Null is ignored; with no padding ever set, Process uses the padded cipher's default
        /// padding.
        /// </summary>
        public void SetPadding(IBlockCipherPadding padding)
        {
            if (padding != null)
                this.padding = padding;
        }

        /// <summary>
        /// With AES and PKCS7, a 5-byte plaintext pads to 16 bytes, which is 24 Base64 characters.
        /// </summary>
        public string Encrypt(string plain, string key)
        {
            return Convert.ToBase64String(Process(true, encoding.GetBytes(plain), key));
        }

        public string Decrypt(string cipher, string key)
        {
            byte[] outBytes = Process(false, Convert.FromBase64String(cipher), key);
            return encoding.GetString(outBytes, 0, outBytes.Length);
        }

        #region Private Methods

        private byte[] Process(bool encrypt, byte[] inBytes, string key)
        {
            try
            {
                bufferedBlockCipher = padding == null ? new PaddedBufferedBlockCipher(blockCipher) : new PaddedBufferedBlockCipher(blockCipher, padding);
                // For AES the key must encode to 16, 24 or 32 bytes, or Init throws.
                byte[] keyBytes = encoding.GetBytes(key);
                bufferedBlockCipher.Init(encrypt, new KeyParameter(keyBytes));
                return bufferedBlockCipher.DoFinal(inBytes);
            }
            catch (CryptoException ce)
            {
                throw new CryptoException(ce.Message);
            }
        }

        #endregion
    }
}
