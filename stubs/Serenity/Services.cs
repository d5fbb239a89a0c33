// Stand-in for Serenity.Services (not served on NuGet): the request and response envelopes the project sends and reads.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Serenity.Services;

public class ServiceRequest
{
}

public class ServiceResponse
{
    public ServiceError? Error { get; set; }
}

public class ServiceError
{
    public string? Code { get; set; }
    public string? Message { get; set; }
}

public class SortBy
{
    public SortBy()
    {
    }

    public SortBy(string field, bool descending = false)
    {
        Field = field;
        Descending = descending;
    }

    public string? Field { get; set; }
    public bool Descending { get; set; }
}

public class ListRequest : ServiceRequest
{
    public int Skip { get; set; }
    public int Take { get; set; }
    public ColumnSelection ColumnSelection { get; set; }
    public HashSet<string>? IncludeColumns { get; set; }
    public HashSet<string>? ExcludeColumns { get; set; }
    public Dictionary<string, object>? EqualityFilter { get; set; }
    public SortBy[]? Sort { get; set; }
}

public class ListResponse<T> : ServiceResponse
{
    public List<T> Entities { get; set; } = [];
    public int TotalCount { get; set; }
    public int Skip { get; set; }
    public int Take { get; set; }
}

public class RetrieveResponse<T> : ServiceResponse
{
    public T? Entity { get; set; }
}

public class SaveRequest<T> : ServiceRequest
{
    public T? Entity { get; set; }
    public object? EntityId { get; set; }
}

public class SaveResponse : ServiceResponse
{
    /// <summary>Read as a plain number or string, which its callers convert.</summary>
    [JsonConverter(typeof(PlainValueConverter))]
    public object? EntityId { get; set; }
}

/// <summary>Reads a JSON number or string as the plain .NET value; anything else as a JsonElement.</summary>
public sealed class PlainValueConverter : JsonConverter<object>
{
    public override object? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => reader.TokenType switch
    {
        JsonTokenType.Number => reader.TryGetInt64(out var whole) ? whole : reader.GetDouble(),
        JsonTokenType.String => reader.GetString(),
        _ => JsonElement.ParseValue(ref reader),
    };

    public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
        => JsonSerializer.Serialize(writer, value, value.GetType(), options);
}
