/*
 * Adds a sequence to any IList. A real List<T> gets its own AddRange, and other lists get one Add
 * per item. Null arguments throw.
 */
namespace ObroZa.Client.Core.Extensions;

public static class IListExtensions
{
    public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
    {
        if (list is null) throw new ArgumentNullException(nameof(list));
        if (items is null) throw new ArgumentNullException(nameof(items));

        if (list is List<T> realList)
        {
            realList.AddRange(items);
            return;
        }

        foreach (var item in items)
        {
            list.Add(item);
        }
    }
}
