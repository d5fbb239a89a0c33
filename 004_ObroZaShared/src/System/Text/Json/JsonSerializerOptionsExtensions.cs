/*
 * Fetches strongly typed JSON metadata for T from serializer options. When nothing is registered
 * for T, it throws with a readable type name.
 */
namespace System.Text.Json;

using System.Text.Json.Serialization.Metadata;

public static class JsonSerializerOptionsExtensions
{
    public static JsonTypeInfo<T> GetTypeInfo<T>(this JsonSerializerOptions options)
    {
        if (options.TryGetTypeInfo(typeof(T), out var typeInfo)) return (JsonTypeInfo<T>)typeInfo;

        throw new InvalidOperationException($"No context was registered for type {FormatType(typeof(T))}. Ensure that the JsonSerializerContext has been passed to ConfigureHttpJsonOptions.");
    }

    /// <summary>
    /// Formats generic names recursively. For example, List`1 with an Int32 argument becomes
    /// List&lt;Int32&gt;, and nested arguments are formatted the same way.
    /// </summary>
    private static string FormatType(Type type) =>
        type.IsGenericType
            ? type.Name.Split('`')[0] + "<" + string.Join(", ", type.GetGenericArguments().Select(FormatType)) + ">"
            : type.Name;
}
