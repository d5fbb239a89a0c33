/*
 * Checks the Windows client's content path. BCCrypt encryption round-trips, and the container
 * service reads a product and its tags from a vault. The cache splits the vault's video into
 * chunks, and the virtual stream reads bytes through unmanaged memory. Each vault test builds its
 * own vault file in a new temporary folder with CreateVault, then opens it through the Windows
 * classes.
 */
using System.Runtime.InteropServices;
using System.Text;
using callback.CBFSVault;
using ObroZa.Client.Windows.Services;
using ObroZa.Client.Windows.Video;
using ObroZa.Client.Windows.Utils;
using ObroZa.Shared.Dtos;

namespace ObroZa.Tests.Windows;

public class WindowsContentTests
{
    [Fact]
    public void BCCrypt_decrypts_what_it_encrypted_only_with_the_same_key()
    {
        var crypt = new BCCrypt();

        // The same false flag is passed to encryption and decryption so both sides use the same
        // mode.
        var cipher = crypt.AESEncryption("vault password 123", AppConstants.AES_SECRET, false);

        Assert.NotEqual("vault password 123", cipher);
        Assert.Equal("vault password 123", crypt.AESDecryption(cipher, AppConstants.AES_SECRET, false));
        // A different key either yields other text or throws, and the helper turns a throw into
        // null, so both outcomes pass.
        Assert.NotEqual("vault password 123", Decrypt(cipher, AppConstants.CONTENT_INFO_PASSWORD));
    }

    [Fact]
    public void The_container_service_reads_the_product_and_its_tags_from_a_vault()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory("obroza-vault").FullName, "course.riox");
        CreateVault(path, password: "p@ss-2024");
        var container = new WindowsContainer2024Service();

        container.Open(path, AppConstants.SECRET_KEY, true);
        Assert.True(container.Active);
        // These values come from the file tags set by CreateVault on the product file.
        Assert.Equal("Audit Basics", container.productname);
        Assert.Equal(11, container.productid);
        Assert.Equal(501, container.contentid);
        Assert.True(container.allowedsecondscreen);
        Assert.Equal("Audit Basics", container.GetProduct().ProductTitle);
        using (var reader = new StreamReader(container.OpenFileEx("lesson.mp4", AppConstants.SECRET_KEY)))
            Assert.Equal("video bytes", reader.ReadToEnd());
        // A wrong key yields an empty stream rather than an exception.
        Assert.Equal(0, container.OpenFileEx("lesson.mp4", "not the key").Length);
        container.Close(true);
    }

    [Fact]
    public void The_video_cache_cuts_the_container_file_into_one_mebibyte_chunks()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory("obroza-vault").FullName, "lesson.riox");
        // Two full chunks plus 1000 bytes make three chunks, and the last one is 1000 bytes long.
        // Multiplying by 7 varies the bytes so a wrong offset would show up.
        var video = Enumerable.Range(0, CBCCache.ChunkSize * 2 + 1000).Select(i => (byte)(i * 7)).ToArray();
        CreateVault(path, password: "p@ss-2024", video);

        var cache = new CBCCache(path, new WindowsContainer2024Service());

        Assert.Equal(video.Length, cache.Length);
        Assert.Equal(3, cache.ChunkCount);
        // Chunk 2 starts after two full chunks.
        Assert.Equal(2L * CBCCache.ChunkSize, cache.GetEncryptedChunkPosition(2));
        Assert.Equal(1000, cache.GetSourceChunkLength(2));
        Assert.Equal(video[CBCCache.ChunkSize..(2 * CBCCache.ChunkSize)], cache.GetDecryptedChunk(1));
        Assert.Equal(video[(2 * CBCCache.ChunkSize)..], cache.GetDecryptedChunk(2));
        // An index past the last chunk returns null.
        Assert.Null(cache.GetDecryptedChunk(3));
        cache.Dispose();
    }

    [Fact]
    public void The_video_stream_reads_the_bytes_and_writes_their_count_into_four_bytes()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory("obroza-vault").FullName, "lesson.riox");
        var video = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
        CreateVault(path, password: "p@ss-2024", video);
        var stream = new CBCVirtualFileStream(path, new WindowsContainer2024Service());
        var buffer = new byte[100];
        // The eight bytes are filled with −1 so the test can see how many of them Read overwrites.
        var count = Marshal.AllocHGlobal(8);
        Marshal.WriteInt64(count, -1L);

        stream.Read(buffer, 100, count);

        Assert.Equal(video[..100], buffer);
        // The low four bytes hold the count 100 and the high four are still −1, so Read writes
        // only a 32-bit count.
        Assert.Equal((100, -1), (Marshal.ReadInt32(count), Marshal.ReadInt32(count, 4)));
        Marshal.FreeHGlobal(count);
        stream.Dispose();
    }

    /// <summary>
    /// Returns null when decryption throws, so a wrong key can be asserted without catching.
    /// </summary>
    private static string? Decrypt(string cipher, string key)
    {
        try { return new BCCrypt().AESDecryption(cipher, key, false); }
        catch (Exception) { return null; }
    }

    /// <summary>
    /// Creates an AES-256 vault whose root data is the vault password encrypted under AES_SECRET,
    /// written as UTF-8. The vault holds a product JSON file, a lesson.mp4 with the given bytes or
    /// a short text, and tags on the product file for the container service to read.
    /// </summary>
    private static void CreateVault(string path, string password, byte[]? video = null)
    {
        using var vault = new CBVault { VaultFile = path, VaultPassword = password, VaultEncryption = CBVault.ENCRYPTION.vaultEncryptionAES256 };
        vault.OpenVault(CBFSVaultStream.OPENMODE.modeCreate, CBFSVault.CREATEOPTS.optNone);
        vault.SetRootData(Encoding.UTF8.GetBytes(new BCCrypt().AESEncryption(password, AppConstants.AES_SECRET, false)));
        Write(vault, AppConstants.PRODUCT_FILE_NAME, """{"ProductId":11,"ProductTitle":"Audit Basics"}"""u8.ToArray());
        Write(vault, "lesson.mp4", video ?? Encoding.UTF8.GetBytes("video bytes"));
        // This tag points at lesson.mp4, the file that holds the video bytes.
        vault.SetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_FILE_NAME, "lesson.mp4");
        vault.SetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PRODUCT_NAME, "Audit Basics");
        vault.SetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PRODUCT_ID, 11);
        vault.SetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_ID, 501);
        vault.SetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_KEY, 9001);
        vault.SetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_LENGTH, 600);
        vault.SetFileTagAsString(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_CONTENT_NAME, "Lesson 1");
        vault.SetFileTagAsNumber(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_PRODUCT_CODE, 1100);
        vault.SetFileTagAsBoolean(AppConstants.PRODUCT_FILE_NAME, AppConstants.SPECIAL_SECOND_SCREEN, true);
        // The vault is closed so the services under test can open the file themselves.
        vault.CloseVault();
    }

    private static void Write(CBVault vault, string name, byte[] data)
    {
        // The stream is created as a new file and disposed once the data is written.
        using var stream = vault.OpenFileEx(name, CBFSVaultStream.OPENEXMODE.modeCreate, false, true, false, false, 0, "", 0, 0, 0);
        stream.Write(data);
    }
}
