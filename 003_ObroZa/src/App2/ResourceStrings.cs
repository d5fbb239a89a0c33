using System.Reflection;

namespace App2;

/// <summary>
/// The Windows program's hidden strings: a table read from an embedded resource, in the loader
/// form of the Core's StringTable. This build does not ship that resource, so a lookup fails with
/// InvalidOperationException.
/// </summary>
internal static class ResourceStrings
{
    private const string ResourceName = "ObroZa.Client.Windows.ResourceStrings.resources";

    public static string GetString(int id) => Loader.Instance.Lookup(id);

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
                strings.Add((int)binaryReader.BaseStream.Position, binaryReader.ReadString());
        }

        /// <summary>
        /// An unknown id throws KeyNotFoundException.
        /// </summary>
        public string Lookup(int id) => strings[id];
    }
}
