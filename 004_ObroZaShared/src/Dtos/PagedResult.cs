/*
 * Pairs one page of items with the overall total count; System.Text.Json builds it through the
 * marked constructor.
 */
#nullable disable
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos;

public class PagedResult<T>
{
    public long TotalCount { get; set; }
    public T[] Items { get; set; } = Array.Empty<T>();

    [JsonConstructor]
    public PagedResult(T[] items, long totalCount)
    {
        // Overwrites the empty-array initializer, so a null items argument leaves Items null.
        Items = items;
        TotalCount = totalCount;
    }
}
