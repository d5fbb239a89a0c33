// Stand-in for the CBFS Vault library (not served here): a vault that keeps files, their tags and root data in one container file.
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;
using FileIO;

namespace callback.CBFSVault;

/// <summary>
/// A vault in one container file (layout in VaultFormat.cs). Set the properties, then OpenVault.
/// For an encrypted vault the directory and file data are read once a correct VaultPassword is set
/// (reading Active finishes the opening). Changes (files written, tags, root data, deletions) are
/// held in memory and written into the container file by CloseVault or Dispose.
/// File names are case-insensitive; '/', '\' and PathSeparator all separate their parts.
/// </summary>
public class CBVault : IDisposable
{
    public enum ENCRYPTION { vaultEncryptionNone = 0, vaultEncryptionAES256 = 1 }

    private static readonly CbvaultVaultWriteEventArgsPool ArgsPool = new();

    private string _password = "";
    private bool _open, _corrupt, _dirty;
    private VaultHeader? _header;
    private byte[]? _root, _storedDir;
    private byte[]? _key;
    private Dictionary<string, VaultEntry>? _entries;
    private (string Password, byte[] Key)? _lastKey;

    /// <summary>Accepted and not checked: the stand-in needs no licence.</summary>
    public string RuntimeLicense { get; set; } = "";
    public string VaultFile { get; set; } = "";
    public char PathSeparator { get; set; } = '\\';
    /// <summary>Accepted; the stand-in keeps no file times.</summary>
    public bool UseAccessTime { get; set; }
    /// <summary>When true, OpenVault does not create and nothing can be changed.</summary>
    public bool ReadOnly { get; set; }
    /// <summary>Used when a vault is created; after OpenVault it tells the vault's own encryption.</summary>
    public ENCRYPTION VaultEncryption { get; set; } = ENCRYPTION.vaultEncryptionNone;

    /// <summary>The password a new vault is encrypted with, or that opens an encrypted one. Once the
    /// directory has been read, setting it again has no effect until the vault is reopened.</summary>
    public string VaultPassword { get => _password; set => _password = value ?? ""; }

    /// <summary>Raised before each write to the container file (see CbvaultVaultWriteEventArgs).</summary>
    public event EventHandler<CbvaultVaultWriteEventArgs>? OnVaultWrite;

    /// <summary>True while the vault is open; reading it also reads the directory once the password is known.</summary>
    public bool Active { get { if (_open) TryLoadDirectory(); return _open; } }

    /// <summary>True when the open vault's structure cannot be read (cut short, bad directory, data out of bounds).</summary>
    public bool IsCorrupted { get { if (!_open) return false; TryLoadDirectory(); return _corrupt; } }

    public void OpenVault(CBFSVaultStream.OPENMODE openMode, CBFSVault.CREATEOPTS createOptions)
    {
        if (_open) throw new CBFSVaultException("The vault is already open.");
        if (string.IsNullOrEmpty(VaultFile)) throw new CBFSVaultException("VaultFile is not set.");
        bool exists = File.Exists(VaultFile);
        if (openMode == CBFSVaultStream.OPENMODE.modeCreate)
            Create();
        else if (!exists)
            throw new CBFSVaultException($"The vault file '{VaultFile}' does not exist.");
        else
            Load();
    }

    /// <summary>Writes pending changes into the container file and closes the vault. Does nothing when it is not open.</summary>
    public void CloseVault()
    {
        if (!_open) return;
        try { if (_dirty && !ReadOnly && _entries != null) Save(); }
        finally { Reset(); }
    }

    private void Reset() => (_open, _corrupt, _dirty, _header, _root, _storedDir, _key, _entries) = (false, false, false, null, null, null, null, null);

    public void Dispose() => CloseVault();

    /// <summary>True when the password opens this vault (always true for an unencrypted vault).</summary>
    public bool CheckVaultPassword(string password)
    {
        RequireOpen();
        return _header != null && (_header.Encryption == 0 || KeyFor(password ?? "") != null);
    }

    /// <summary>The vault's root data (plain, readable before the password is set).</summary>
    public CBFSVaultStream OpenRootData()
    {
        RequireOpen();
        return new CBFSVaultStream(_root ?? throw new CBFSVaultException("The vault is corrupted: root data cannot be read."), true, null);
    }

    public void SetRootData(byte[] data)
    {
        RequireWritable();
        _root = data.ToArray();
        _dirty = true;
    }

    /// <summary>Opens a file; the password is accepted for compatibility (files use the vault's encryption).</summary>
    public CBFSVaultStream OpenFile(string fileName, CBFSVaultStream.OPENMODE mode, bool readEnabled, bool writeEnabled, string password) =>
        Open(fileName, (int)mode, readEnabled, writeEnabled);

    /// <summary>Opens a file. The share flags, per-file encryption, password and compression arguments
    /// are accepted and not used: every file takes the vault's encryption.</summary>
    public CBFSVaultStream OpenFileEx(string fileName, CBFSVaultStream.OPENEXMODE mode, bool readEnabled, bool writeEnabled,
        bool shareDenyRead, bool shareDenyWrite, int encryption, string password, int compression, int compressionLevel, int pagesPerCluster) =>
        Open(fileName, (int)mode, readEnabled, writeEnabled);

    public bool FileExists(string fileName) => Directory().ContainsKey(Normalize(fileName));

    public void DeleteFile(string fileName)
    {
        RequireWritable();
        if (!Directory().Remove(Normalize(fileName))) throw new CBFSVaultException($"File '{fileName}' not found in the vault.");
        _dirty = true;
    }

    public string GetFileTagAsString(string fileName, string tagName) => Tag(fileName, tagName, "string");
    public long GetFileTagAsNumber(string fileName, string tagName) => long.Parse(Tag(fileName, tagName, "number"), CultureInfo.InvariantCulture);
    public bool GetFileTagAsBoolean(string fileName, string tagName) => Tag(fileName, tagName, "boolean") == "true";
    public DateTime GetFileTagAsDateTime(string fileName, string tagName) =>
        DateTime.Parse(Tag(fileName, tagName, "datetime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

    /// <summary>Tags are named: tagId must be 0 (a non-zero id finds nothing).</summary>
    public bool FileTagExists(string fileName, int tagId, string tagName) =>
        tagId == 0 && Entry(fileName).Tags.ContainsKey(tagName ?? "");

    public void SetFileTagAsString(string fileName, string tagName, string value) => SetTag(fileName, tagName, "string", value ?? "");
    public void SetFileTagAsNumber(string fileName, string tagName, long value) => SetTag(fileName, tagName, "number", value.ToString(CultureInfo.InvariantCulture));
    public void SetFileTagAsBoolean(string fileName, string tagName, bool value) => SetTag(fileName, tagName, "boolean", value ? "true" : "false");

    private CBFSVaultStream Open(string fileName, int mode, bool readEnabled, bool writeEnabled)
    {
        if (!readEnabled && !writeEnabled) throw new CBFSVaultException("A vault file must be opened for reading, writing or both.");
        if (writeEnabled) RequireWritable();
        var entries = Directory();
        string name = Normalize(fileName);
        entries.TryGetValue(name, out var entry);
        bool create = mode == (int)CBFSVaultStream.OPENMODE.modeCreate;
        if (entry == null && !create) throw new CBFSVaultException($"File '{fileName}' not found in the vault.");
        if (create)
        {
            // The entry exists from now on, so tags can be set while its data is still being written.
            entry = new VaultEntry { Name = name, Pending = [] };
            entries[name] = entry;
            _dirty = true;
        }
        if (!writeEnabled) return ReadStream(entry!);
        byte[] initial = create ? [] : ReadAll(entry!);
        var target = entry!;
        return new CBFSVaultStream(initial, readEnabled, data => { target.Pending = data; _dirty = true; });
    }

    private CBFSVaultStream ReadStream(VaultEntry e) => e.Pending != null
        ? new CBFSVaultStream(e.Pending, true, null)
        : new CBFSVaultStream(VaultFile, _header!.DataStart + e.Offset, e.Length, _key, e.Nonce.Length == 0 ? [] : Convert.FromBase64String(e.Nonce));

    private byte[] ReadAll(VaultEntry e)
    {
        using var s = ReadStream(e);
        var data = new byte[s.Length];
        s.ReadExactly(data);
        return data;
    }

    private string Tag(string fileName, string tagName, string type)
    {
        if (!Entry(fileName).Tags.TryGetValue(tagName ?? "", out var tag))
            throw new CBFSVaultException($"Tag '{tagName}' not found on '{fileName}'.");
        if (tag.Type != type) throw new CBFSVaultException($"Tag '{tagName}' on '{fileName}' is a {tag.Type}, not a {type}.");
        return tag.Value;
    }

    private void SetTag(string fileName, string tagName, string type, string value)
    {
        RequireWritable();
        if (string.IsNullOrEmpty(tagName)) throw new CBFSVaultException("A tag needs a name.");
        Entry(fileName).Tags[tagName] = new VaultTag { Type = type, Value = value };
        _dirty = true;
    }

    private VaultEntry Entry(string fileName) =>
        Directory().TryGetValue(Normalize(fileName), out var e) ? e : throw new CBFSVaultException($"File '{fileName}' not found in the vault.");

    private string Normalize(string fileName)
    {
        var parts = (fileName ?? "").Split(['/', '\\', PathSeparator], StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) throw new CBFSVaultException("A vault file needs a name.");
        return string.Join('/', parts);
    }

    private void RequireOpen() { if (!_open) throw new CBFSVaultException("The vault is not open."); }

    private void RequireWritable()
    {
        RequireOpen();
        if (ReadOnly) throw new CBFSVaultException("The vault is open read-only.");
    }

    private Dictionary<string, VaultEntry> Directory()
    {
        RequireOpen();
        TryLoadDirectory();
        if (_corrupt) throw new CBFSVaultException("The vault is corrupted.");
        return _entries ?? throw new CBFSVaultException("The vault password is missing or wrong.");
    }

    private byte[]? KeyFor(string password)
    {
        var h = _header!;
        if (_lastKey is { } k && k.Password == password) return k.Key;
        if (password.Length == 0) return null;
        var (key, verifier) = VaultCrypto.Derive(password, h.Salt, h.Iterations);
        if (!CryptographicOperations.FixedTimeEquals(verifier, h.Verifier)) return null;
        _lastKey = (password, key);
        return key;
    }

    private void Create()
    {
        if (ReadOnly) throw new CBFSVaultException("A read-only vault cannot be created.");
        var h = new VaultHeader { Encryption = (int)VaultEncryption };
        if (VaultEncryption == ENCRYPTION.vaultEncryptionAES256)
        {
            if (_password.Length == 0) throw new CBFSVaultException("An encrypted vault needs a VaultPassword.");
            h.Iterations = VaultCrypto.Iterations;
            h.Salt = RandomNumberGenerator.GetBytes(16);
            (_key, h.Verifier) = VaultCrypto.Derive(_password, h.Salt, h.Iterations);
            _lastKey = (_password, _key);
        }
        (_header, _root, _entries, _open, _corrupt) = (h, [], new(StringComparer.OrdinalIgnoreCase), true, false);
        try { Save(); }
        catch { Reset(); throw; }
    }

    private void Load()
    {
        using var f = FileOpener._db(VaultFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
        var head = new byte[VaultHeader.Size];
        int got = f.ReadAtLeast(head, head.Length, throwOnEndOfStream: false);
        if (got < VaultHeader.Magic.Length || !head.AsSpan(0, VaultHeader.Magic.Length).SequenceEqual(VaultHeader.Magic))
            throw new CBFSVaultException($"'{VaultFile}' is not a vault file.");
        (_open, _corrupt, _dirty, _key, _entries, _root, _storedDir) = (true, false, false, null, null, null, null);
        _header = VaultHeader.Parse(head[..got]);
        if (_header == null) { _corrupt = true; return; }
        VaultEncryption = (ENCRYPTION)_header.Encryption;
        _root = ReadAt(f, VaultHeader.Size, _header.RootLength);
        _storedDir = ReadAt(f, VaultHeader.Size + (long)_header.RootLength, _header.DirLength);
        _corrupt = f.Length != _header.TotalLength || _root == null || _storedDir == null
            || !SHA256.HashData(_storedDir).AsSpan().SequenceEqual(_header.DirHash);
        TryLoadDirectory();
    }

    private static byte[]? ReadAt(FileStream f, long pos, int length)
    {
        if (pos + length > f.Length) return null;
        var b = new byte[length];
        f.Position = pos;
        f.ReadExactly(b);
        return b;
    }

    /// <summary>Reads the directory once the structure is sound and (when encrypted) the password is right.</summary>
    private void TryLoadDirectory()
    {
        if (_entries != null || _corrupt || _header == null || _storedDir == null) return;
        if (_header.Encryption != 0 && (_key = KeyFor(_password)) == null) return;
        try
        {
            var json = _storedDir.ToArray();
            if (_key != null) using (var aes = VaultCrypto.NewAes(_key)) VaultCrypto.Ctr(aes, _header.DirNonce, 0, json);
            var list = JsonSerializer.Deserialize(json, VaultJson.Default.ListVaultEntry) ?? throw new CBFSVaultException("No directory.");
            var entries = new Dictionary<string, VaultEntry>(StringComparer.OrdinalIgnoreCase);
            long dataLength = _header.TotalLength - _header.DataStart;
            foreach (var e in list)
            {
                if (e.Offset < 0 || e.Length < 0 || e.Offset + e.Length > dataLength || !entries.TryAdd(e.Name, e))
                    throw new CBFSVaultException($"Bad directory entry '{e.Name}'.");
                e.Tags ??= new();
            }
            _entries = entries;
        }
        catch (Exception ex) when (ex is JsonException or CBFSVaultException or FormatException or ArgumentException)
        {
            _corrupt = true;
        }
    }

    /// <summary>Rewrites the whole container into a temporary file through FileIO.FileWriter, then
    /// replaces the vault file with it. Stored file data is copied as it is (still encrypted);
    /// pending data is encrypted with a fresh nonce.</summary>
    private void Save()
    {
        var current = _header!;
        var old = current.DataStart;
        // A new header, so a failed save leaves the open vault reading the old file as before.
        var h = new VaultHeader { Encryption = current.Encryption, Iterations = current.Iterations, Salt = current.Salt, Verifier = current.Verifier };
        Aes? aes = _key != null ? VaultCrypto.NewAes(_key) : null;
        try
        {
            var saved = new List<VaultEntry>();
            var sources = new List<(long From, byte[]? Data)>();
            long offset = 0;
            foreach (var e in _entries!.Values.OrderBy(e => e.Name, StringComparer.Ordinal))
            {
                var copy = new VaultEntry { Name = e.Name, Offset = offset, Length = e.Length, Nonce = e.Nonce, Tags = e.Tags };
                if (e.Pending != null)
                {
                    var data = e.Pending.ToArray();
                    var nonce = aes != null ? RandomNumberGenerator.GetBytes(8) : [];
                    if (aes != null) VaultCrypto.Ctr(aes, nonce, 0, data);
                    (copy.Length, copy.Nonce) = (data.Length, aes != null ? Convert.ToBase64String(nonce) : "");
                    sources.Add((-1, data));
                }
                else sources.Add((old + e.Offset, null));
                saved.Add(copy);
                offset += copy.Length;
            }

            var dir = JsonSerializer.SerializeToUtf8Bytes(saved, VaultJson.Default.ListVaultEntry);
            h.DirNonce = aes != null ? RandomNumberGenerator.GetBytes(8) : new byte[8];
            if (aes != null) VaultCrypto.Ctr(aes, h.DirNonce, 0, dir);
            h.DirHash = SHA256.HashData(dir);
            h.RootLength = _root!.Length;
            h.DirLength = dir.Length;
            h.TotalLength = h.DataStart + offset;

            string temp = VaultFile + ".tmp";
            try
            {
                using (var source = sources.Any(s => s.Data == null) ? FileOpener._db(VaultFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite) : null)
                using (var writer = new FileWriter(new FileOpener(temp)))
                {
                    long at = 0;
                    Emit(writer, h.ToBytes(), ref at);
                    Emit(writer, _root, ref at);
                    Emit(writer, dir, ref at);
                    for (int i = 0; i < sources.Count; i++)
                    {
                        if (sources[i].Data is { } data) { Emit(writer, data, ref at); continue; }
                        source!.Position = sources[i].From;
                        var chunk = new byte[81920];
                        for (long left = saved[i].Length; left > 0;)
                        {
                            int n = source.ReadAtLeast(chunk.AsSpan(0, (int)Math.Min(chunk.Length, left)), 1, throwOnEndOfStream: true);
                            Emit(writer, chunk.AsMemory(0, n), ref at);
                            left -= n;
                        }
                    }
                }
                File.Move(temp, VaultFile, overwrite: true);
            }
            finally { if (File.Exists(temp)) File.Delete(temp); }

            _entries = saved.ToDictionary(e => e.Name, StringComparer.OrdinalIgnoreCase);
            (_header, _storedDir, _dirty) = (h, dir, false);
        }
        finally { aes?.Dispose(); }
    }

    /// <summary>Raises OnVaultWrite with pooled args, then writes the bytes.</summary>
    private void Emit(Stream writer, ReadOnlyMemory<byte> data, ref long at)
    {
        if (OnVaultWrite is { } handler)
        {
            var args = ArgsPool.Take();
            try
            {
                args.Set(at, data);
                handler(this, args);
                if (args.ResultCode != 0) throw new CBFSVaultException($"A vault write at {at} was refused.", args.ResultCode);
            }
            finally { args.Set(0, default); ArgsPool.Return(args); }
        }
        writer.Write(data.Span);
        at += data.Length;
    }
}
