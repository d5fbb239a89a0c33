/*
 * Reads a table of strings from an embedded resource once, on first use, and returns them by
 * integer key. Get goes through the Loader singleton. Loader finds the resource name by calling
 * DecodeResourceName with key 0 and passes the stream through siw.pyx before reading it.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

#nullable disable
internal sealed class StringTable
{
  public static string Get(int key) => StringTable.Loader.Instance.Lookup(key);

  public static string DecodeResourceName(int key)
  {
    char[] charArray = "ØÿñîÊ".ToCharArray();
    int index = charArray.Length;
    while (--index >= 0)
      charArray[index] = (char) (charArray[index] ^ 154 ^ key);
    return new string(charArray);
  }

  private sealed class Loader
  {
    private static readonly StringTable.NameDecoder nameDecoder;
    public static readonly StringTable.Loader Instance;
    private Dictionary<int, string> strings;

    static Loader()
    {
      StringTable.Loader.nameDecoder = new StringTable.NameDecoder(StringTable.DecodeResourceName);
      StringTable.Loader.Instance = new StringTable.Loader();
    }

    private Loader()
    {
      using (BinaryReader binaryReader = new BinaryReader(siw.pyx(Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.Loader.nameDecoder(0)))))
      {
        long length = binaryReader.BaseStream.Length;
        this.strings = new Dictionary<int, string>();
        while (binaryReader.BaseStream.Position < length)
          this.strings.Add(((int) binaryReader.BaseStream.Position + 88) ^ 5864, binaryReader.ReadString());
      }
    }

    /// <summary>
    /// A key that is not a string's start offset throws KeyNotFoundException.
    /// </summary>
    public string Lookup(int key) => this.strings[key];
  }

  private delegate string NameDecoder(int key);
}
