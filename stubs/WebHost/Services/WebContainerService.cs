// Stand-in for 003's WindowsContainer2024Service: no vault library here, so a "container" is an
// ordinary local file (or folder) and its tags come from a side-car JSON file next to it.
using System.Runtime.CompilerServices;
using System.Text.Json;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.WebHost.Services;

/// <summary>
/// Open("/x/lesson.rio") makes /x the container folder and lesson.rio its content file; Open on a
/// folder makes that folder the container. The info is read from "&lt;container&gt;.info.json"
/// if present: one flat JSON object whose names are the tag properties below (any case, e.g.
/// "contentid", "filename", "productname"), the RioContentInfoDto names (e.g. "ContentExtension")
/// and the s3jsonDto names, plus an optional "product" object holding an EvtaBexDto.
/// Keys and passwords are accepted and ignored: nothing is encrypted.
/// </summary>
public class WebContainerService : IContainerService
{
    public const string InfoSuffix = ".info.json";
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    private string? folder;
    private string? contentFile;
    private bool readOnly;
    private Dictionary<string, JsonElement> info = [];
    private int libVer = 2022;

    public void Init(string key) { }
    public int GetLibVer() => libVer;
    public void SetLibVer(int libVer) => this.libVer = libVer;

    public bool Active => folder is not null;

    public void Open(string containerFile, string key, bool readOnly = false)
    {
        var path = Path.TrimEndingDirectorySeparator(Path.GetFullPath(containerFile));
        if (Directory.Exists(path)) (folder, contentFile) = (path, null);
        else if (File.Exists(path)) (folder, contentFile) = (Path.GetDirectoryName(path)!, Path.GetFileName(path));
        else throw new FileNotFoundException("No such container file or folder.", path);
        this.readOnly = readOnly;
        var read = ReadInfo(path) is { } text ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(text, Json) : null;
        info = new(read ?? [], StringComparer.OrdinalIgnoreCase);
    }

    public void Close(bool force = false) => (folder, contentFile, info) = (null, null, []);

    public bool FileExists(string fileName) => File.Exists(PathOf(fileName));
    public Stream OpenFile(string fileName, string key, string password = "") => File.OpenRead(PathOf(fileName));
    public Stream OpenFileEx(string fileName, string key) => File.OpenRead(PathOf(fileName));

    public Stream CreateFileEx(string fileName)
    {
        var path = Writable(fileName);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        return File.Create(path);
    }

    public void DeleteFile(string fileName) => File.Delete(Writable(fileName));

    public EvtaBexDto GetProduct()
        => info.TryGetValue("product", out var product) && product.ValueKind == JsonValueKind.Object
            ? product.Deserialize<EvtaBexDto>(Json) ?? new EvtaBexDto()
            : new EvtaBexDto();

    /// <summary>Reads the info of the container at filePath without opening it; null when there is no such container.</summary>
    public RioContentInfoDto GetContentInfo(string filePath, string fileName)
    {
        if (!File.Exists(filePath) && !Directory.Exists(filePath)) return null!;
        var dto = ReadInfo(filePath) is { } text ? JsonSerializer.Deserialize<RioContentInfoDto>(text, Json)! : new RioContentInfoDto();
        dto.ContentExtension ??= Path.GetExtension(filePath).TrimStart('.');
        return dto;
    }

    public s3jsonDto GetJsonInfo(string filePath)
        => ReadInfo(filePath) is { } text ? JsonSerializer.Deserialize<s3jsonDto>(text, Json)! : new s3jsonDto();

    /// <summary>Opens the container at filePath and returns its content file; it stays open until Close.</summary>
    public Stream GetStream(string filePath, string fileName)
    {
        Open(filePath, "", readOnly: true);
        return OpenFile(filename, "");
    }

    // The tags of the open container, as read from its info file.
    public long contentid => Number();
    public string contentname => Text();
    public string contenttitle => Text();
    public long sortorder => Number();
    public long contentkey => Number();
    public long contenttype => Number();
    /// <summary>The content file: the info's "filename", else the opened file itself, else a folder's index.html or first file.</summary>
    public string filename => Text() is { Length: > 0 } name ? name : contentFile ?? FirstFileInFolder();
    public long contentsize => Number();
    public string extension => Text() is { Length: > 0 } ext ? ext : Path.GetExtension(filename);
    public string imageurl => Text();
    public long durationinseconds => Number();
    public string mimetype => Text();
    public string displayname => Text();
    public long publisherid => Number();
    public string publishername => Text();
    public string publisheremail => Text();
    public bool allowedsecondscreen => Value() is { ValueKind: JsonValueKind.True };
    public DateTimeOffset encryptiondate => Value() is { ValueKind: JsonValueKind.String } v && v.TryGetDateTimeOffset(out var date) ? date : default;
    public long contentlength => Number();
    public long productid => Number();
    public long productcode => Number();
    public string productname => Text();
    public string contactname => Text();
    public string contactmobile => Text();
    public string contactemail => Text();
    public long eopens => Number();
    public long ewatchtime => Number();
    public long evalidity => Number();
    public long opens => Number();
    public string watchtime => Text();
    public long validity => Number();
    public long validityindays => Number();
    public long tenantid => Number();
    public long revision => Number();

    private static string? ReadInfo(string containerPath)
    {
        var infoPath = Path.TrimEndingDirectorySeparator(Path.GetFullPath(containerPath)) + InfoSuffix;
        return File.Exists(infoPath) ? File.ReadAllText(infoPath) : null;
    }

    private JsonElement? Value([CallerMemberName] string name = "") => info.TryGetValue(name, out var value) ? value : null;

    private long Number([CallerMemberName] string name = "") => Value(name) switch
    {
        { ValueKind: JsonValueKind.Number } v => v.GetInt64(),
        { ValueKind: JsonValueKind.String } v when long.TryParse(v.GetString(), out var n) => n,
        _ => 0,
    };

    private string Text([CallerMemberName] string name = "") => Value(name) switch
    {
        { ValueKind: JsonValueKind.String } v => v.GetString()!,
        { ValueKind: JsonValueKind.Null } or null => "",
        { } v => v.GetRawText(),
    };

    private string FirstFileInFolder()
    {
        var root = folder ?? throw new InvalidOperationException("No container is open.");
        if (File.Exists(Path.Combine(root, "index.html"))) return "index.html";
        return Directory.EnumerateFiles(root).Select(Path.GetFileName).Where(n => !n!.EndsWith(InfoSuffix)).Order().FirstOrDefault() ?? "";
    }

    private string PathOf(string fileName)
    {
        var root = folder ?? throw new InvalidOperationException("No container is open.");
        var path = Path.GetFullPath(Path.Combine(root, fileName.Replace('\\', '/').TrimStart('/')));
        return path.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal)
            ? path
            : throw new ArgumentException($"'{fileName}' is outside the container.", nameof(fileName));
    }

    private string Writable(string fileName)
        => readOnly ? throw new UnauthorizedAccessException("The container was opened read-only.") : PathOf(fileName);
}
