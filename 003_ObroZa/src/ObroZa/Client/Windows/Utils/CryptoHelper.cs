namespace ObroZa.Client.Windows.Utils
{
    /// <summary>
    /// Encrypts the values put in a meeting page's address, so the address never carries them in
    /// plain text: AES (BCCrypt) under a key the meeting page shares, as Base64.
    /// </summary>
    public static class CryptoHelper
    {
        /// <summary>
        /// The AES-256 key shared with the meeting page (32 UTF-8 bytes).
        /// </summary>
        private const string MeetingKey = "YOUR_MEETING_PAGE_AES_KEY_32BYTE";

        public static string Encrypt(string plain)
        {
            return new BCCrypt().AESEncryption(plain, MeetingKey, false);
        }
    }
}
