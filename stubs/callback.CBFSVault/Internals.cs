// Stand-in for the CBFS Vault library (not served here): the small internal types 001_FileIO's FileWriter and args pool need.
namespace FileIO
{
    /// <summary>A stream that forwards every call to the stream its subclass opens into <see cref="_PG"/>.</summary>
    internal abstract class StreamBase : Stream
    {
        protected internal Stream _PG = null!;

        public override bool CanRead => _PG.CanRead;
        public override bool CanSeek => _PG.CanSeek;
        public override bool CanWrite => _PG.CanWrite;
        public override long Length => _PG.Length;
        public override long Position { get => _PG.Position; set => _PG.Position = value; }
        public override void Flush() => _PG.Flush();
        public override int Read(byte[] buffer, int offset, int count) => _PG.Read(buffer, offset, count);
        public override long Seek(long offset, SeekOrigin origin) => _PG.Seek(offset, origin);
        public override void SetLength(long value) => _PG.SetLength(value);
        public override void Write(byte[] buffer, int offset, int count) => _PG.Write(buffer, offset, count);
        public override void Write(ReadOnlySpan<byte> buffer) => _PG.Write(buffer);

        protected override void Dispose(bool disposing)
        {
            if (disposing) _PG?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Names one file on disk and opens the file streams the vault reads and writes through.</summary>
    internal sealed class FileOpener
    {
        private readonly string _path;

        internal FileOpener(string path) => _path = Path.GetFullPath(path);

        /// <summary>The path a FileWriter creates (or truncates).</summary>
        internal string _Ff() => _path;

        /// <summary>The path a FileWriter opened with an append flag writes to.</summary>
        internal string _fh() => _path;

        internal static FileStream _db(string path, FileMode mode, FileAccess access, FileShare share) =>
            new FileStream(path, mode, access, share, 81920);
    }
}

namespace callback.CBFSVault
{
    /// <summary>
    /// One write to the container file, raised through <see cref="CBVault.OnVaultWrite"/> before the
    /// bytes are written. The object is pooled: it is valid only during the handler. A handler that
    /// sets a non-zero ResultCode makes the save fail with that code and leaves the vault file as it was.
    /// </summary>
    public sealed class CbvaultVaultWriteEventArgs : EventArgs
    {
        internal CbvaultVaultWriteEventArgs() { }

        /// <summary>Position in the container file where the bytes go.</summary>
        public long Offset { get; private set; }
        public ReadOnlyMemory<byte> Data { get; private set; }
        public int ResultCode { get; set; }

        internal void Set(long offset, ReadOnlyMemory<byte> data)
        {
            Offset = offset;
            Data = data;
            ResultCode = 0;
        }
    }
}
