// Stand-in for the CBFS Vault library (not served here): the stream over one vault file or the root data.
using System.Security.Cryptography;
using FileIO;

namespace callback.CBFSVault;

/// <summary>
/// A seekable stream over a file in the vault. A read-only stream reads the container file through
/// its own handle and decrypts as it goes, so it stays usable after the vault is closed. A stream
/// opened for writing works on a copy in memory and hands it to the vault on Dispose/Close; the vault
/// writes it into the container file when it is closed.
/// </summary>
public class CBFSVaultStream : Stream
{
    /// <summary>modeRead opens an existing vault or file; modeCreate creates it anew (truncating one
    /// that exists).</summary>
    public enum OPENMODE { modeRead = 0, modeCreate = 1 }

    /// <summary>The same modes, taken by OpenFileEx.</summary>
    public enum OPENEXMODE { modeRead = 0, modeCreate = 1 }

    private readonly FileStream? _file;
    private readonly long _start, _length;
    private readonly Aes? _aes;
    private readonly byte[] _nonce = [];
    private readonly MemoryStream? _buffer;
    private readonly bool _canRead;
    private Action<byte[]>? _commit;
    private long _pos;
    private bool _closed;

    /// <summary>Reads length stored bytes at start of the container file (decrypted when key is given).</summary>
    internal CBFSVaultStream(string vaultFile, long start, long length, byte[]? key, byte[] nonce)
    {
        _file = FileOpener._db(vaultFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
        (_start, _length, _canRead, _nonce) = (start, length, true, nonce);
        if (key != null) _aes = VaultCrypto.NewAes(key);
    }

    /// <summary>A stream over data in memory; writable when commit is given, which receives the data on Dispose.</summary>
    internal CBFSVaultStream(byte[] data, bool canRead, Action<byte[]>? commit)
    {
        _buffer = commit == null ? new MemoryStream(data, false) : new MemoryStream();
        if (commit != null) { _buffer.Write(data); _buffer.Position = 0; }
        (_canRead, _commit) = (canRead, commit);
    }

    public override bool CanRead => !_closed && _canRead;
    public override bool CanSeek => !_closed;
    public override bool CanWrite => !_closed && _commit != null;
    public override long Length { get { Open(); return _buffer?.Length ?? _length; } }

    public override long Position
    {
        get { Open(); return _buffer?.Position ?? _pos; }
        set => Seek(value, SeekOrigin.Begin);
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        ValidateBufferArguments(buffer, offset, count);
        if (!CanRead) throw new NotSupportedException("The vault file is not open for reading.");
        if (_buffer != null) return _buffer.Read(buffer, offset, count);
        int n = (int)Math.Min(count, Math.Max(0, _length - _pos));
        if (n == 0) return 0;
        _file!.Position = _start + _pos;
        int got = _file.ReadAtLeast(buffer.AsSpan(offset, n), n, throwOnEndOfStream: false);
        if (got < n) throw new CBFSVaultException("The vault is corrupted: file data is cut short.");
        if (_aes != null) VaultCrypto.Ctr(_aes, _nonce, _pos, buffer.AsSpan(offset, n));
        _pos += n;
        return n;
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        Open();
        if (_buffer != null) return _buffer.Seek(offset, origin);
        long to = origin switch { SeekOrigin.Begin => offset, SeekOrigin.Current => _pos + offset, _ => _length + offset };
        if (to < 0) throw new IOException("Seek before the start of the vault file.");
        return _pos = to;
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        if (!CanWrite) throw new NotSupportedException("The vault file is not open for writing.");
        _buffer!.Write(buffer, offset, count);
    }

    public override void SetLength(long value)
    {
        if (!CanWrite) throw new NotSupportedException("The vault file is not open for writing.");
        _buffer!.SetLength(value);
    }

    public override void Flush() { }

    protected override void Dispose(bool disposing)
    {
        if (disposing && !_closed)
        {
            _closed = true;
            var commit = _commit;
            _commit = null;
            commit?.Invoke(_buffer!.ToArray());
            _file?.Dispose();
            _aes?.Dispose();
            _buffer?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void Open() { if (_closed) throw new ObjectDisposedException(nameof(CBFSVaultStream)); }
}
