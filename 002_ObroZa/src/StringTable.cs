using System.Reflection;

#nullable disable
/// <summary>
/// The Core's hidden strings: a table read from an embedded resource, in the loader form of
/// 004's StringTable. This build does not ship that resource, so a lookup fails with
/// InvalidOperationException; the README names the jobs that reach one.
/// </summary>
internal static class StringTable
{
  private const string ResourceName = "ObroZa.Client.Core.StringTable.resources";

  public static string Get(int key) => Loader.Instance.Lookup(key);

  public static string juv(int key) => Loader.Instance.Lookup(key);

  public static string Decode(int key) => Loader.Instance.Lookup(key);

  private sealed class Loader
  {
    private static readonly Lazy<Loader> instance = new(() => new Loader());
    private readonly Dictionary<int, string> strings = new();

    public static Loader Instance => instance.Value;

    private Loader()
    {
      using Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName)
        ?? throw new InvalidOperationException($"The string table resource '{ResourceName}' is not part of this build, so hidden strings cannot be read.");
      using var binaryReader = new BinaryReader(stream);
      while (binaryReader.BaseStream.Position < binaryReader.BaseStream.Length)
        strings.Add((int) binaryReader.BaseStream.Position, binaryReader.ReadString());
    }

    /// <summary>
    /// An unknown key throws KeyNotFoundException.
    /// </summary>
    public string Lookup(int key) => strings[key];
  }
}

/// <summary>
/// The second hidden-string entry point that the pages call; it reads the same table.
/// </summary>
internal static class LiteralLookup
{
  public static string juv(int key) => StringTable.Get(key);
}
