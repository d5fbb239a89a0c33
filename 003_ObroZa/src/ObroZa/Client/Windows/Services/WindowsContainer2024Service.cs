/*
 * Wraps an encrypted vault container so the client can open it, read files from it and read
 * metadata tags stored on a product file. Open, GetStream and the tag properties share the
 * _m_vault field: Open or GetStream must run first, after which OpenFile, OpenFileEx,
 * CreateFileEx, FileExists, DeleteFile, GetProduct and the properties all act on that vault, and
 * Close or the finalizer closes it. GetContentInfo and GetJsonInfo instead open their own
 * short-lived vault and leave the field alone. Each open path follows the same steps: open the
 * vault file for reading, decrypt the root data into the vault password, check it and set it, then
 * read Active before use.
 */
using callback.CBFSVault;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Utils;
using ObroZa.Shared.Dtos;
using System;
using System.IO;
using System.Text;

namespace ObroZa.Client.Windows.Services
{
    public class WindowsContainer2024Service : IContainerService
    {
        /// <summary>
        /// Shared vault used by the instance members. It is null until Open passes the key check or
        /// GetStream runs, and GetStream sets it back to null if its open fails. Members other than
        /// Close and the finalizer do not test it for null.
        /// </summary>
        private CBVault _m_vault = null;

        /// <summary>
        /// Does nothing; the key argument is ignored.
        /// </summary>
        public void Init(string key)
        {
            
        }

        public void Open(string filePath, string key, bool readOnly = false)
        {
            // A mismatched key returns without opening anything and leaves _m_vault as it was, so
            // later calls still see the previous vault or null.
            if (key != AppConstants.SECRET_KEY) return;
            _m_vault = new CBVault();
            _m_vault.RuntimeLicense = AppConstants.RuntimeLicense24;
            _m_vault.VaultFile = filePath;
            _m_vault.PathSeparator = '\\';
            _m_vault.UseAccessTime = false;
            // The readOnly argument only sets this property; the open mode on the next line is
            // modeRead whichever value is passed.
            _m_vault.ReadOnly =readOnly;
            _m_vault.VaultEncryption = CBVault.ENCRYPTION.vaultEncryptionAES256;
            _m_vault.OpenVault(CBFSVaultStream.OPENMODE.modeRead, CBFSVault.CREATEOPTS.optNone);
            string password = string.Empty;
            // The caller never supplies the vault password. The root data block holds UTF-8 text
            // that is decrypted with AES_SECRET, and the result becomes the password. The array is
            // sized from Length and filled in one Read call, with the length cast to int.
            using (var configData = _m_vault.OpenRootData())
            {
                byte[] b = new byte[configData.Length];
                configData.Read(b, 0, (int)configData.Length);
                var encryptedname = Encoding.UTF8.GetString(b);
                BCCrypt bcCrypt = new BCCrypt();
                password = bcCrypt.AESDecryption(encryptedname, AppConstants.AES_SECRET, false);
            }

            // If the check fails, the vault stays opened without a password and Open still returns
            // normally.
            if (_m_vault.CheckVaultPassword(password)) 
            { 
                _m_vault.VaultPassword = password; 
                bool poll = _m_vault.Active; //1.We need this poll to open the container fully
            }
        }

        public Stream OpenFile(string fileName, string key, string password = "")
        {
            // A wrong key yields an empty MemoryStream rather than null, so callers can read it
            // and get zero bytes.
            if (key != AppConstants.SECRET_KEY) return new MemoryStream();
            // Acts on the vault set by Open, so Open must have passed the key check first.
            return _m_vault.OpenFile(fileName, CBFSVaultStream.OPENMODE.modeRead, true, false, password);
        }

        public Stream OpenFileEx(string fileName, string key)
        {
            // Same key rule as OpenFile: a mismatch gives an empty stream, not null.
            if (key != AppConstants.SECRET_KEY) return new MemoryStream();
            return _m_vault.OpenFileEx(fileName, CBFSVaultStream.OPENEXMODE.modeRead, true, false, false, true, 0, "", 0, 0, 0);
        }

        /// <summary>
        /// Unlike OpenFile and OpenFileEx, there is no key check here; the file is opened in
        /// modeCreate on the current _m_vault.
        /// </summary>
        public Stream CreateFileEx(string fileName)
        {
            return _m_vault.OpenFileEx(fileName, CBFSVaultStream.OPENEXMODE.modeCreate, false, true, true, true, 0, "", 0, 0, 0);
        }

        public bool FileExists(string fileName)
        {
            return _m_vault.FileExists(fileName);
        }

        public RioContentInfoDto GetContentInfo(string filePath, string fileName)
        {
            // Only the content info file name is accepted, and any other name returns null. A
            // failed password check or an inactive vault still returns a non-null DTO holding
            // default values.
            if (fileName != AppConstants.CONTENT_INFO_FILE_NAME) return null;
            var dto = new RioContentInfoDto();
            // Uses a local vault that the using block disposes, so this method never touches
            // _m_vault.
            using (var m_vault = new CBVault())
            {
                m_vault.RuntimeLicense = AppConstants.RuntimeLicense24;
                m_vault.VaultFile = filePath;
                m_vault.UseAccessTime = false;
                m_vault.VaultEncryption = CBVault.ENCRYPTION.vaultEncryptionAES256;
                m_vault.OpenVault(CBFSVaultStream.OPENMODE.modeRead, CBFSVault.CREATEOPTS.optNone);
                string password = string.Empty;
                using (var configData = m_vault.OpenRootData())
                {
                    byte[] b = new byte[configData.Length];
                    configData.Read(b, 0, (int)configData.Length);
                    var encryptedname = Encoding.UTF8.GetString(b);
                    BCCrypt bcCrypt = new BCCrypt();
                    // Decrypts with CONTENT_INFO_PASSWORD rather than the AES_SECRET used by the
                    // other open paths.
                    password = bcCrypt.AESDecryption(encryptedname, AppConstants.CONTENT_INFO_PASSWORD, false);
                    configData.Close();
                }

                if (m_vault.CheckVaultPassword(password)) 
                { 
                    m_vault.VaultPassword = password; 
                    if (m_vault.Active) //Because we need this poll to open the container fully
                    {
                        // A corrupted vault sets only IsCorrupted; every other field keeps its
                        // default.
                        if (m_vault.IsCorrupted)
                        {
                            dto.IsCorrupted = true;
                        }
                        else
                        {
                            dto.ContentExtension = m_vault.GetFileTagAsString(AppConstants.CONTENT_INFO_FILE_NAME, AppConstants.SPECIAL_CONTENT_EXTENSION);
                            // Convert.ToInt32 on the long tag value throws OverflowException
                            // outside the int range. For example, a stored 3000000000 fails, while
                            // 2147483647 converts unchanged. DurationInSeconds below takes the
                            // long as is.
                            dto.ContentKey = Convert.ToInt32(m_vault.GetFileTagAsNumber(AppConstants.CONTENT_INFO_FILE_NAME, AppConstants.SPECIAL_CONTENT_KEY));
                            dto.ContentId = Convert.ToInt32(m_vault.GetFileTagAsNumber(AppConstants.CONTENT_INFO_FILE_NAME, AppConstants.SPECIAL_CONTENT_ID));
                            dto.ProductId = Convert.ToInt32(m_vault.GetFileTagAsNumber(AppConstants.CONTENT_INFO_FILE_NAME, AppConstants.SPECIAL_PRODUCT_ID));
                            dto.ProductCode = Convert.ToInt32(m_vault.GetFileTagAsNumber(AppConstants.CONTENT_INFO_FILE_NAME, AppConstants.SPECIAL_PRODUCT_CODE));
                            dto.DurationInSeconds = m_vault.GetFileTagAsNumber(AppConstants.CONTENT_INFO_FILE_NAME, AppConstants.SPECIAL_CONTENT_LENGTH);
                            dto.ProductName = m_vault.GetFileTagAsString(AppConstants.CONTENT_INFO_FILE_NAME, AppConstants.SPECIAL_PRODUCT_NAME);
                        }
                        // CloseVault runs only on the active path; in every case the using block
                        // disposes the vault at its end.
                        m_vault.CloseVault();
                    }
                }
            }
            return dto;
        }

        public s3jsonDto GetJsonInfo(string Filepath)
        {
            // Starts as an empty s3jsonDto, which is what comes back when the password check fails
            // or the vault is not active.
            var dto = new s3jsonDto();
            using (var m_vault = new CBVault())
            {
                m_vault.RuntimeLicense = AppConstants.RuntimeLicense24;
                string password = string.Empty;
                m_vault.VaultFile = Filepath;
                m_vault.PathSeparator = '\\';
                m_vault.UseAccessTime = false;
                m_vault.VaultEncryption = CBVault.ENCRYPTION.vaultEncryptionAES256;
                m_vault.OpenVault(CBFSVaultStream.OPENMODE.modeRead, CBFSVault.CREATEOPTS.optNone);
                using (var configData = m_vault.OpenRootData())
                {
                    byte[] b = new byte[configData.Length];
                    configData.Read(b, 0, (int)configData.Length);
                    var encryptedname = Encoding.UTF8.GetString(b);
                    BCCrypt bcCrypt = new BCCrypt();
                    password = bcCrypt.AESDecryption(encryptedname, AppConstants.AES_SECRET, false);
                    configData.Close();
                }

                if (m_vault.CheckVaultPassword(password)) 
                { 
                    m_vault.VaultPassword = password; 
                    if (m_vault.Active) //Because we need this poll to open the container fully
                    {
                        // Reads s3.json inside CONTENT_INFO_FOLDER, passing the vault password to
                        // OpenFileEx as well. A default Newtonsoft JsonSerializer deserializes the
                        // whole stream, and closing the StreamReader also closes the vault stream.
                        var streamWithText = new System.IO.StreamReader(m_vault.OpenFileEx(AppConstants.CONTENT_INFO_FOLDER + "/s3.json", CBFSVaultStream.OPENEXMODE.modeRead, true, false, true, true, 0, password, 0, 0, 0));
                        dto = (s3jsonDto)new JsonSerializer().
                            Deserialize(streamWithText, typeof(s3jsonDto));
                        streamWithText.Close();
                        m_vault.CloseVault();
                    }
                }
            }
            return dto;
        }

        public Stream GetStream(string filePath, string fileName)
        {
            // Only this exact product.json path is accepted; anything else returns null without
            // touching _m_vault.
            if (fileName != AppConstants.CONTENT_INFO_FOLDER+"/product.json") return null;
            // Replaces the shared vault, so after a successful call the tag properties,
            // FileExists, OpenFile and Close act on this container. The vault must stay open,
            // because the returned stream reads from it.
            _m_vault = new CBVault();
            _m_vault.VaultFile = filePath;
            _m_vault.RuntimeLicense = AppConstants.RuntimeLicense24;
            _m_vault.UseAccessTime = false;
            _m_vault.VaultEncryption = CBVault.ENCRYPTION.vaultEncryptionAES256;
            Stream m_stream = null;
            try
            {
                _m_vault.OpenVault(CBFSVaultStream.OPENMODE.modeRead, CBFSVault.CREATEOPTS.optNone);

                string password = string.Empty;
                string defaultFile = String.Empty;
                string defaultTitle = String.Empty;
                using (var configData = _m_vault.OpenRootData())
                {
                    byte[] b = new byte[configData.Length];
                    configData.Read(b, 0, (int)configData.Length);
                    var encryptedname = Encoding.UTF8.GetString(b);
                    BCCrypt bcCrypt = new BCCrypt();
                    password = bcCrypt.AESDecryption(encryptedname, AppConstants.AES_SECRET, false);
                    configData.Close();
                }

                if (_m_vault.CheckVaultPassword(password))
                {
                    _m_vault.VaultPassword = password;
                    if (_m_vault.Active) //Because we need this poll to open the container fully
                    {
                        // Product.json carries tags that name the file to return; the FullPath
                        // value is the path opened below.
                        defaultFile = _m_vault.GetFileTagAsString(AppConstants.CONTENT_INFO_FOLDER + "/Product.json", "FullPath");
                        defaultTitle = _m_vault.GetFileTagAsString(AppConstants.CONTENT_INFO_FOLDER + "/Product.json", "FileName");
                    }
                    var streamWithText = new System.IO.StreamReader(_m_vault.OpenFileEx(AppConstants.CONTENT_INFO_FOLDER + "/Product.json", CBFSVaultStream.OPENEXMODE.modeRead, true, false, true, true, 0, password, 0, 0, 0));
                    // Deserializing Product.json here means a malformed file throws, lands in the
                    // catch, and makes the method return null.
                    var loadTest = (EvtaBexDto)new JsonSerializer().Deserialize(streamWithText, typeof(EvtaBexDto));
                    // The stream handed back is the file named by the FullPath tag. If the
                    // password check fails, m_stream stays null and null is returned, with the
                    // vault left opened in the field.
                    m_stream = _m_vault.OpenFileEx(defaultFile, CBFSVaultStream.OPENEXMODE.modeRead, true, false, true, true, 0, password, 0, 0, 0);

                }
            }
            catch (Exception ex)
            {
                // Any failure closes and disposes the vault and clears the field, so the method
                // returns null and later members see no vault.
                _m_vault.CloseVault();
                _m_vault.Dispose();
                _m_vault = null;
            }
            return m_stream;
        }

        public void Close(bool force = false)
        {
            // Only closes the vault. It is neither disposed nor cleared, so Active and the tag
            // properties can still be called on the same object.
            if (_m_vault is not null)
            {
                if (_m_vault.Active)
                {
                    _m_vault.CloseVault();
                }
            }
        }

        public void DeleteFile(string fileName)
        {
            // No key check and no null test; this acts on the vault set by Open or GetStream.
            _m_vault.DeleteFile(fileName);
        }

        public EvtaBexDto GetProduct()
        {
            var dto = new EvtaBexDto();
            // Goes through OpenFileEx with SECRET_KEY so its key check passes. It reads from the
            // vault set by Open, which must already be open with its password set.
            using (var stream = OpenFileEx(AppConstants.CONTENT_INFO_FOLDER + "/product.json", AppConstants.SECRET_KEY))
            {
                var streamWithText = new StreamReader(stream);
                dto = (EvtaBexDto)new JsonSerializer().
                    Deserialize(streamWithText, typeof(EvtaBexDto));
                stream.Close();
            }
            return dto;
        }

        public int GetLibVer()
        {
            // Returns the fixed value 2022, whatever container the instance holds.
            return 2022;
        }

        /// <summary>
        /// Ignores the value, so GetLibVer keeps returning its constant.
        /// </summary>
        public void SetLibVer(int libVer)
        {
            
        }

        public bool Active
        {
            // Reads Active straight from the shared vault, so this throws NullReferenceException
            // if no vault has been set.
            get { return _m_vault.Active; }
        }

        /// <summary>
        /// Each property from here on reads a tag of PRODUCT_FILE_NAME from the shared vault on
        /// every access, with no caching, so values follow whichever vault Open or GetStream set
        /// last.
        /// </summary>
        public long contentid
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_ID); }
        }

        public string contentname
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_NAME); }
        }

        public string contenttitle
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_TITLE); }
        }

        public long sortorder
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_SORT_ORDER); }
        }

        public long contentkey
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_KEY); }
        }

        public long contenttype
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_TYPE); }
        }

        public string filename
        {
          get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_FILE_NAME); }
        }

        public long contentsize
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_SIZE); }
        }

        public string extension
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_EXTENSION); }
        }

        public string imageurl
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_IMAGE_URL); }
        }

        /// <summary>
        /// Reads the same SPECIAL_CONTENT_LENGTH tag as contentlength, so both properties return
        /// the same number.
        /// </summary>
        public long durationinseconds
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_LENGTH); }
        }

        public string mimetype
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_MIME_TYPE); }
        }

        public string displayname
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_DISPLAY_NAME); }
        }

        public long publisherid
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PUBLISHER_ID); }
        }

        public string publishername
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PUBLISHER_NAME); }
        }

        public string publisheremail
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PUBLISHER_EMAIL); }
        }

        public bool allowedsecondscreen
        {
            get { return _m_vault.GetFileTagAsBoolean(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_SECOND_SCREEN); }
        }

        public System.DateTimeOffset encryptiondate
        {
            // The tag's DateTime becomes a DateTimeOffset by the implicit conversion. Kind Utc
            // gives offset zero, while Local or Unspecified take the machine's local offset. For
            // example, an Unspecified 10:00 on a UTC+2 machine becomes 10:00 +02:00.
            get { return (DateTimeOffset)_m_vault.GetFileTagAsDateTime(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_ENCRYPTION_DATE); }
        }

        public long contentlength
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_LENGTH); }
        }

        public long productid
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PRODUCT_ID); }
        }

        public long productcode
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PRODUCT_CODE); }
        }

        public string productname
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PRODUCT_NAME); }
        }

        public string contactname
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTACT_NAME); }
        }

        public string contactmobile
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTACT_MOBILE); }
        }

        public string contactemail
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTACT_EMAIL); }
        }

        public long eopens
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_E_OPENS); }
        }

        public long ewatchtime
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_E_WATCH_TIME); }
        }

        public long evalidity
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_E_VALIDITY); }
        }

        public long opens
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_OPENS); }
        }

        /// <summary>
        /// Read as a string tag, unlike opens and validity, which are read as numbers.
        /// </summary>
        public string watchtime
        {
            get { return _m_vault.GetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_WATCH_TIME); }
        }

        public long validity
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_VALIDITY); }
        }

        public long validityindays
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_VALIDITY_IN_DAYS); }
        }

        public long tenantid
        {
            get { return _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_TENANT_ID); }
        }

        public long revision
        {
            // The only property that checks its tag exists before reading; a missing revision tag
            // gives 0.
            get { return (_m_vault.FileTagExists(AppConstants.PRODUCT_FILE_NAME, 0, AppConstants.SPECIAL_REVISION))? _m_vault.GetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_REVISION):0; }
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the object, on the finalizer thread. It only
        /// closes an active vault and does not dispose it.
        /// </summary>
        ~WindowsContainer2024Service()
        {
            if (_m_vault is not null)
            {
                if (_m_vault.Active)
                {
                    _m_vault.CloseVault();
                }
            }
        }
    }
}
