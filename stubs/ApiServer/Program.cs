// Stand-in for the backend API (and the shop backend's sign-in): host on 127.0.0.1, JSON settings, bearer check, helpers.
using System.Buffers.Text;
using System.Globalization;
using System.Net;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Microsoft.Extensions.FileProviders;
using ObroZa.ApiServer;
using Serenity.Services;

var builder = WebApplication.CreateBuilder(args);

// Only the port is taken from --urls / the "urls" setting; the address is always 127.0.0.1.
var port = Api.PortOf(builder.Configuration["urls"]) ?? 5080;
builder.WebHost.UseUrls($"http://{IPAddress.Loopback}:{port}");
builder.Services.ConfigureHttpJsonOptions(o => Api.Configure(o.SerializerOptions));

var app = builder.Build();
var store = Store.Load(app.Configuration["Seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
var tokens = new Tokens(app.Configuration["TokenSecret"], TimeSpan.FromHours(app.Configuration.GetValue("TokenHours", 12.0)));

// Content files handed out by the seed's contents (GET and HEAD).
var files = Path.Combine(AppContext.BaseDirectory, "files");
if (Directory.Exists(files))
    app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(files), RequestPath = "/files/content", ServeUnknownFileTypes = true });

// Requests are handled one at a time, so the handlers read and change the in-memory state without locks of their own.
var root = app.MapGroup("").AddEndpointFilter(async (ctx, next) =>
{
    await store.Gate.WaitAsync();
    try { return await next(ctx); }
    finally { store.Gate.Release(); }
});
var open = root.MapGroup("");
var auth = root.MapGroup("").AddEndpointFilter(async (ctx, next) =>
{
    if (tokens.Authenticate(ctx.HttpContext, store) is not { } user) return Results.Json(new { }, statusCode: StatusCodes.Status401Unauthorized);
    ctx.HttpContext.Items[typeof(User)] = user;
    return await next(ctx);
});

AccountRoutes.Map(open, auth, store, tokens, app.Logger);
LicenseRoutes.Map(open, auth, store);
LearningRoutes.Map(open, auth, store);

app.Run();

namespace ObroZa.ApiServer
{
    public static class Api
    {
        public static readonly JsonSerializerOptions Json = Configure(new JsonSerializerOptions());
        private static readonly JsonNodeOptions NodeOptions = new() { PropertyNameCaseInsensitive = true };

        /// <summary>PascalCase names as the C# members are spelled (the client sets no naming policy); any case on reading.</summary>
        public static JsonSerializerOptions Configure(JsonSerializerOptions o)
        {
            (o.PropertyNamingPolicy, o.DictionaryKeyPolicy, o.PropertyNameCaseInsensitive) = (null, null, true);
            o.NumberHandling = JsonNumberHandling.AllowReadingFromString;
            return o;
        }

        public static int? PortOf(string? urls)
        {
            var first = urls?.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).FirstOrDefault();
            if (first is null) return null;
            first = first.Replace("://*", "://127.0.0.1").Replace("://+", "://127.0.0.1");
            return Uri.TryCreate(first, UriKind.Absolute, out var uri) ? uri.Port : null;
        }

        public static User Me(this HttpContext http) => (User)http.Items[typeof(User)]!;

        /// <summary>This server's address as the caller reached it, for the URLs it hands out.</summary>
        public static string Base(this HttpContext http) => $"{http.Request.Scheme}://{http.Request.Host}";

        public static string? Url(string? template, string baseUrl) => template?.Replace("{base}", baseUrl);

        public static JsonNode? WithBase(JsonNode node, string baseUrl) => JsonNode.Parse(node.ToJsonString().Replace("{base}", baseUrl));

        public static async Task<JsonObject> Body(HttpRequest request)
        {
            try { return await JsonNode.ParseAsync(request.Body, NodeOptions) as JsonObject ?? []; }
            catch (JsonException) { return []; }
        }

        /// <summary>A number from a JSON value, a JSON string holding one, or a plain value; else null.</summary>
        public static int? Int(object? value) => double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture)?.Trim('"'),
            NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? (int)d : null;

        /// <summary>An equality-filter value looked up by name in any case.</summary>
        public static object? Filter(ListRequest? request, string key) =>
            request?.EqualityFilter?.FirstOrDefault(kv => string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase)).Value;

        public static IEnumerable<T> Page<T>(IEnumerable<T> items, ListRequest? r) =>
            r is { Take: > 0 } ? items.Skip(r.Skip).Take(r.Take) : items.Skip(r?.Skip ?? 0);

        /// <summary>A failure as a Serenity ServiceResponse; the client shows or matches the message text.</summary>
        public static IResult Fail(int status, string message, string code = "Error") =>
            Results.Json(new ServiceResponse { Error = new ServiceError { Code = code, Message = message } }, statusCode: status);

        public static string Digits(int count) => string.Concat(Enumerable.Range(0, count).Select(i => RandomNumberGenerator.GetInt32(i == 0 ? 1 : 0, 10)));
    }

    /// <summary>HMAC-SHA256 JWTs whose payload carries the claims the client reads.</summary>
    public sealed class Tokens(string? secret, TimeSpan lifetime)
    {
        private readonly byte[] _key = string.IsNullOrEmpty(secret) ? RandomNumberGenerator.GetBytes(32) : Encoding.UTF8.GetBytes(secret);

        public string Issue(User u)
        {
            var now = DateTimeOffset.UtcNow;
            var payload = new Dictionary<string, object?>
            {
                ["sub"] = u.UserId.ToString(), [ClaimTypes.NameIdentifier] = u.UserId.ToString(), [ClaimTypes.Name] = u.Username, ["Username"] = u.Username,
                ["DisplayName"] = u.DisplayName, [ClaimTypes.Email] = u.Email, ["TenantId"] = u.TenantId.ToString(),
                [ClaimTypes.Role] = u.Roles.FirstOrDefault() ?? "Student", ["stamp"] = u.Stamp, ["iss"] = "ObroZa.ApiServer",
                ["iat"] = now.ToUnixTimeSeconds(), ["nbf"] = now.ToUnixTimeSeconds(), ["exp"] = now.Add(lifetime).ToUnixTimeSeconds(),
            };
            var head = Base64Url.EncodeToString(JsonSerializer.SerializeToUtf8Bytes(new { alg = "HS256", typ = "JWT" }));
            var body = Base64Url.EncodeToString(JsonSerializer.SerializeToUtf8Bytes(payload));
            return $"{head}.{body}.{Base64Url.EncodeToString(HMACSHA256.HashData(_key, Encoding.ASCII.GetBytes($"{head}.{body}")))}";
        }

        /// <summary>The signed-in user of a request (Authorization: Bearer, or ?access_token=), or null.</summary>
        public User? Authenticate(HttpContext http, Store store)
        {
            var header = http.Request.Headers.Authorization.ToString();
            var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : http.Request.Query["access_token"].ToString();
            var parts = token.Split('.');
            if (parts.Length != 3) return null;
            try
            {
                var expected = HMACSHA256.HashData(_key, Encoding.ASCII.GetBytes($"{parts[0]}.{parts[1]}"));
                if (!CryptographicOperations.FixedTimeEquals(expected, Base64Url.DecodeFromChars(parts[2]))) return null;
                var claims = JsonNode.Parse(Base64Url.DecodeFromChars(parts[1]))!.AsObject();
                if (Api.Int(claims["exp"]) is not { } exp || DateTimeOffset.FromUnixTimeSeconds(exp) < DateTimeOffset.UtcNow) return null;
                var id = Api.Int(claims[ClaimTypes.NameIdentifier]);
                var stamp = claims["stamp"]?.GetValue<string>();
                return store.Seed.Users.FirstOrDefault(u => u.UserId == id && u.Stamp == stamp && !u.IsDeleted);
            }
            catch (Exception e) when (e is FormatException or JsonException or InvalidOperationException) { return null; }
        }
    }
}
