// Stand-in for the CBFS Vault library (not served here): the container file's layout and its AES-256 encryption.
using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Serialization;

namespace callback.CBFSVault;

/*
 Container file layout (integers little-endian):
   0    8  magic "OZVAULT1"
   8    4  format version (1)
   12   4  encryption: 0 none, 1 AES-256
   16   4  PBKDF2 iteration count
   20  16  salt
   36  32  password verifier (bytes 32..63 of PBKDF2-SHA256(password, salt, iterations, 64))
   68   8  total file length (a shorter or longer file is corrupted)
   76   8  directory nonce
   84  32  SHA-256 of the directory bytes as stored
   116  4  root data length R
   120  4  directory length D
   124  R  root data, plain: it is read before the password is known (the app keeps its own
           encrypted password there)
   ...  D  directory: UTF-8 JSON list of entries {name, offset, length, nonce, tags}
           (AES-256-CTR with the directory nonce when encrypted)
   ...     data area: each file's bytes at dataStart + entry.offset (AES-256-CTR with the entry's nonce)
 The AES key is bytes 0..31 of the PBKDF2 output. CTR counter block = 8-byte nonce || 8-byte
 big-endian block index, so any position can be decrypted on its own (seekable streams).
*/
internal sealed class VaultHeader
{
    public const int Size = 124;
    public const int Version = 1;
    public static readonly byte[] Magic = "OZVAULT1"u8.ToArray();

    public int Encryption;
    public int Iterations;
    public byte[] Salt = new byte[16];
    public byte[] Verifier = new byte[32];
    public long TotalLength;
    public byte[] DirNonce = new byte[8];
    public byte[] DirHash = new byte[32];
    public int RootLength;
    public int DirLength;

    public long DataStart => Size + (long)RootLength + DirLength;

    public byte[] ToBytes()
    {
        var ms = new MemoryStream(Size);
        using (var w = new BinaryWriter(ms))
        {
            w.Write(Magic); w.Write(Version); w.Write(Encryption); w.Write(Iterations); w.Write(Salt); w.Write(Verifier);
            w.Write(TotalLength); w.Write(DirNonce); w.Write(DirHash); w.Write(RootLength); w.Write(DirLength);
        }
        return ms.ToArray();
    }

    /// <summary>Null when the bytes are too short, of another version or out of range; the caller checks the magic.</summary>
    public static VaultHeader? Parse(byte[] b)
    {
        if (b.Length < Size) return null;
        using var r = new BinaryReader(new MemoryStream(b));
        r.ReadBytes(Magic.Length);
        if (r.ReadInt32() != Version) return null;
        var h = new VaultHeader
        {
            Encryption = r.ReadInt32(), Iterations = r.ReadInt32(), Salt = r.ReadBytes(16), Verifier = r.ReadBytes(32),
            TotalLength = r.ReadInt64(), DirNonce = r.ReadBytes(8), DirHash = r.ReadBytes(32), RootLength = r.ReadInt32(), DirLength = r.ReadInt32(),
        };
        return (h.Encryption == 0 || (h.Encryption == 1 && h.Iterations > 0)) && h.RootLength >= 0 && h.DirLength >= 0 ? h : null;
    }
}

/// <summary>One file in the directory; Offset is relative to the start of the data area.</summary>
internal sealed class VaultEntry
{
    public string Name { get; set; } = "";
    public long Offset { get; set; }
    public long Length { get; set; }
    public string Nonce { get; set; } = "";
    public Dictionary<string, VaultTag> Tags { get; set; } = new();

    /// <summary>Plain data written since the last save; null once it is in the container file.</summary>
    [JsonIgnore] public byte[]? Pending { get; set; }
}

/// <summary>A tag value kept as invariant text: "string", "number" (long), "boolean" or "datetime" (round-trip "o").</summary>
internal sealed class VaultTag
{
    public string Type { get; set; } = "";
    public string Value { get; set; } = "";
}

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(List<VaultEntry>))]
internal partial class VaultJson : JsonSerializerContext { }

internal static class VaultCrypto
{
    public const int Iterations = 100_000;

    /// <summary>AES-256 key and password verifier for a password.</summary>
    public static (byte[] Key, byte[] Verifier) Derive(string password, byte[] salt, int iterations)
    {
        var b = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, iterations, HashAlgorithmName.SHA256, 64);
        return (b[..32], b[32..]);
    }

    public static Aes NewAes(byte[] key)
    {
        var aes = Aes.Create();
        aes.Key = key;
        return aes;
    }

    /// <summary>XORs data in place with the AES-256-CTR keystream of nonce, starting at byte position pos.</summary>
    public static void Ctr(Aes aes, byte[] nonce, long pos, Span<byte> data)
    {
        const int Chunk = 1 << 16;
        for (int done = 0; done < data.Length; done += Chunk)
        {
            var part = data.Slice(done, Math.Min(Chunk, data.Length - done));
            long at = pos + done, first = at / 16;
            int skip = (int)(at % 16), blocks = (skip + part.Length + 15) / 16;
            var counters = new byte[blocks * 16];
            for (int i = 0; i < blocks; i++)
            {
                nonce.CopyTo(counters, i * 16);
                BinaryPrimitives.WriteUInt64BigEndian(counters.AsSpan(i * 16 + 8), (ulong)(first + i));
            }
            var keystream = aes.EncryptEcb(counters, PaddingMode.None);
            for (int i = 0; i < part.Length; i++) part[i] ^= keystream[skip + i];
        }
    }
}
