// Stand-in for the backend API (and the shop backend's sign-in): the seed's types and the state kept in memory while it runs.
using System.Text.Json;
using System.Text.Json.Nodes;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Dtos.Notifications;

namespace ObroZa.ApiServer;

public sealed class User
{
    public int UserId { get; set; }
    public string Username { get; set; } = "";
    public string? Password { get; set; }
    public string? DisplayName { get; set; }
    public string? Email { get; set; }
    public string? MobilePhoneNumber { get; set; }
    public int TenantId { get; set; }
    public bool EmailVerified { get; set; }
    public bool MobilePhoneVerified { get; set; }
    public string? Permission { get; set; }
    public string[] Roles { get; set; } = [];
    public Guid? CustomerGuid { get; set; }
    public bool IsDeleted { get; set; }
    /// <summary>Changes when the password changes, so tokens issued before then stop working.</summary>
    public string Stamp { get; set; } = Guid.NewGuid().ToString("N");
    public string? EmailOtp { get; set; }
    public string? MobileOtp { get; set; }
}

/// <summary>
/// A serial key, or (inside a coupon) what the key made for a coupon activation grants. EStatus: 1 active, 2 open,
/// 4 disabled, 5 expired. AllowedDevices: EAllowedDevices codes joined by '/'. LockingType: 1 first device only,
/// 2 limited switches, 4 within-device slots, other: devices bound and freed at will.
/// </summary>
public sealed class SerialKey
{
    public int SerialKeyId { get; set; }
    public string Serial { get; set; } = "";
    public int ProductId { get; set; }
    public int TenantId { get; set; }
    public int EStatus { get; set; } = 1;
    public DateTimeOffset? ValidTo { get; set; }
    public int ValidityInDays { get; set; } = 365;
    public int AllowedDeviceCount { get; set; } = 1;
    public string AllowedDevices { get; set; } = "1";
    public int LockingType { get; set; } = 3;
    public int Opens { get; set; }
    public float WatchTime { get; set; }
    public int EWatchTimeType { get; set; }
    public int TotalAllowedDuration { get; set; }
    public bool AnalyticsRequired { get; set; } = true;
    public int UpdateFrequencyInDays { get; set; } = 7;
    public bool AllowSecondScreen { get; set; }
    public int StudentUnblockCount { get; set; }
    public int SwitchingDevice { get; set; }
    public bool WaterMarkRequired { get; set; }
    public int? UsedByUserId { get; set; }
    public SerialKey Copy() => (SerialKey)MemberwiseClone();
}

public sealed class Coupon
{
    public string Code { get; set; } = "";
    public DateTimeOffset ValidTo { get; set; }
    public int MaxUses { get; set; } = 1;
    public int Used { get; set; }
    public SerialKey Grants { get; set; } = new();
}

public sealed class Product
{
    public int ProductId { get; set; }
    public int ProductCode { get; set; }
    public string Name { get; set; } = "";
    public string Title { get; set; } = "";
    public string? ShortDescription { get; set; }
    public string? LongDescription { get; set; }
    public string? ImageUrl { get; set; }
    public int TenantId { get; set; }
    public string TenantName { get; set; } = "";
    public string? ContactName { get; set; }
    public string? ContactEmail { get; set; }
    public string? ContactMobile { get; set; }
    public string? SupportInfo { get; set; }
    public bool StudentUnblockPermission { get; set; }
    public int S3Version { get; set; } = 1;
    /// <summary>RioModuleDto and RioContentDto objects as served; "{base}" becomes this server's address.</summary>
    public JsonArray Modules { get; set; } = [];
    public JsonArray Contents { get; set; } = [];
    public List<MCQExamDto> Exams { get; set; } = [];
    public JsonObject? Content(int? id) => Contents.OfType<JsonObject>().FirstOrDefault(c => Api.Int(c["Id"]) == id);
}

public sealed class Seed
{
    public List<User> Users { get; set; } = [];
    public List<Product> Products { get; set; } = [];
    public List<SerialKey> SerialKeys { get; set; } = [];
    public List<Coupon> CouponCodes { get; set; } = [];
    public List<RioNotification> Notifications { get; set; } = [];
    public List<MinSupportVersion> AppVersions { get; set; } = [];
}

public sealed record Device(string Key, string? Info, string? Type, int Channel);

public sealed class Activation
{
    public int Id { get; init; }
    public required User User { get; init; }
    public required Product Product { get; init; }
    public required SerialKey Key { get; init; }
    public DateTimeOffset ValidFrom { get; init; }
    public DateTimeOffset ValidTo { get; init; }
    /// <summary>Up to five device slots; the key's AllowedDeviceCount says how many may be used.</summary>
    public Device?[] Slots { get; } = new Device?[5];
    public HashSet<string> EverBound { get; } = [];
    public string? LastKey { get; set; }
    public int SwitchCount { get; set; }
    public int UnblockConsumed { get; set; }
    public int? ActivationLogId { get; set; }

    public bool Expired => ValidTo < DateTimeOffset.UtcNow;
    public int Capacity => Math.Clamp(Key.AllowedDeviceCount, 1, Slots.Length);
    /// <summary>The device shown as the course's device: the last one bound, else any bound one.</summary>
    public Device? Shown => Slots.FirstOrDefault(d => d is not null && d.Key == LastKey) ?? Slots.FirstOrDefault(d => d is not null);
}

public sealed record ActivationLog(int Id, int UserId, Activation Activation, SerialKeyActivationDto Request);

public sealed class Store
{
    public SemaphoreSlim Gate { get; } = new(1, 1);
    public required Seed Seed { get; init; }
    public List<Activation> Activations { get; } = [];
    public List<ActivationLog> ActivationLogs { get; } = [];
    public List<(AnalyticsLog21 Row, DateTimeOffset At)> AnalyticsLogs { get; } = [];
    public List<(AnalyticsDetails21 Row, DateTimeOffset At)> AnalyticsDetails { get; } = [];
    public List<ExamAttemptsDto> Attempts { get; } = [];
    public Dictionary<string, (int Code, DateTimeOffset Expires)> ResetCodes { get; } = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, (byte[] Data, string Type)> Uploads { get; } = [];
    public Dictionary<(int Activation, int Content), int> AnalyticsIds { get; } = [];
    private int _nextId = 1000;

    public int NextId() => Interlocked.Increment(ref _nextId);

    public static Store Load(string path) =>
        new() { Seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), Api.Json) ?? throw new InvalidDataException($"{path} is empty.") };

    public User? FindUser(string? nameOrEmail) => string.IsNullOrWhiteSpace(nameOrEmail) ? null
        : Seed.Users.FirstOrDefault(u => string.Equals(u.Username, nameOrEmail.Trim(), StringComparison.OrdinalIgnoreCase)
                                      || string.Equals(u.Email, nameOrEmail.Trim(), StringComparison.OrdinalIgnoreCase));

    public Product? FindProduct(int? id) => Seed.Products.FirstOrDefault(p => p.ProductId == id);

    public Activation? FindActivation(User me, int? id) => Activations.FirstOrDefault(a => a.User == me && a.Id == id);

    public Activation Activate(User me, SerialKey key)
    {
        var now = DateTimeOffset.UtcNow;
        var until = now.AddDays(key.ValidityInDays);
        var a = new Activation
        {
            Id = NextId(), User = me, Product = FindProduct(key.ProductId)!, Key = key, ValidFrom = now,
            ValidTo = key.ValidTo is { } end && end < until ? end : until,
        };
        key.UsedByUserId = me.UserId;
        Activations.Add(a);
        return a;
    }

    /// <summary>Binds a device to the activation; null when it is bound, else why it is not.</summary>
    public static string? Bind(Activation a, string? key, string? info, string? type, int channel, int? slot = null)
    {
        if (string.IsNullOrWhiteSpace(key)) return "The device key is missing.";
        if (a.Key.EStatus == 4) return "Serial key not supported: the key is disabled.";
        if (a.Expired) return $"The course {a.Product.Title} has expired.";
        var at = Array.FindIndex(a.Slots, d => d?.Key == key);
        if (at < 0)
        {
            var newDevice = a.EverBound.Count > 0 && !a.EverBound.Contains(key);
            if (a.Key.LockingType == 1 && newDevice) return "This serial key works only on the device it was first registered on.";
            if (a.Key.LockingType == 2 && newDevice && a.SwitchCount >= a.Key.SwitchingDevice)
                return $"The serial key has used all {a.Key.SwitchingDevice} device switches it allows.";
            at = slot is int n && n < a.Capacity && a.Slots[n] is null ? n : Array.FindIndex(a.Slots, 0, a.Capacity, d => d is null);
            if (at < 0) return $"All {a.Capacity} device(s) allowed for serial key {a.Key.Serial} are in use; unregister one first.";
            if (newDevice) a.SwitchCount++;
        }
        (a.Slots[at], a.LastKey) = (new Device(key, info, type, channel), key);
        a.EverBound.Add(key);
        return null;
    }

    public static bool Unbind(Activation a, string? key)
    {
        var at = Array.FindIndex(a.Slots, d => d is not null && d.Key == key);
        if (at < 0) return false;
        (a.Slots[at], a.LastKey) = (null, a.LastKey == key ? null : a.LastKey);
        return true;
    }
}
