// Stand-in for Serenity's JSON helpers (not served on NuGet), written over System.Text.Json.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Serenity;

public static class JSON
{
    private static readonly JsonSerializerOptions WithNulls = new();
    private static readonly JsonSerializerOptions WithoutNulls = new() { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };

    public static string ToJson(object? value, bool writeNulls = false)
        => JsonSerializer.Serialize(value, value?.GetType() ?? typeof(object), writeNulls ? WithNulls : WithoutNulls);
}

public static class JsonExtensions
{
    public static string ToJson(this object? value) => JSON.ToJson(value);
}
