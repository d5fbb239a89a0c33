/*
 * Adds helpers that apply a filter or sort only when a flag is true, plus a ForEach for sequences.
 * The IQueryable overloads take expressions so a query provider can translate them, and the
 * IEnumerable overloads take delegates. They sit in System.Collections.Generic, so importing that
 * namespace brings them into scope.
 */
using System.Linq.Expressions;

namespace System.Collections.Generic
{
    public static class LinqExtensions
    {

        /// <summary>
        /// When predicate is false the query comes back unchanged, so optional filters can be
        /// chained without branching.
        /// </summary>
        public static IQueryable<T> WhereIf<T>(this IQueryable<T> query, bool predicate, Expression<Func<T, bool>> itemPredicate) =>
           predicate ? query.Where(itemPredicate) : query;

        /// <summary>
        /// Returns IQueryable rather than IOrderedQueryable, so ThenBy cannot follow it directly.
        /// </summary>
        public static IQueryable<T> OrderByIf<T>(this IQueryable<T> query, bool predicate, Expression<Func<T, object>> keySelector) =>
            predicate ? query.OrderBy(keySelector) : query;

        public static IQueryable<T> OrderByDescendingIf<T>(this IQueryable<T> query, bool predicate, Expression<Func<T, object>> keySelector) =>
            predicate ? query.OrderByDescending(keySelector) : query;




        /// <summary>
        /// Enumerates source once and runs action on each item in order. An exception from action
        /// stops the loop.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }

        /// <summary>
        /// Deferred: itemPredicate runs only when the result is enumerated.
        /// </summary>
        public static IEnumerable<T> WhereIf<T>(this IEnumerable<T> source, bool predicate, Func<T, bool> itemPredicate) =>
           predicate ? source.Where(itemPredicate) : source;

        public static IEnumerable<T> OrderByIf<T>(this IEnumerable<T> source, bool predicate, Func<T, object> keySelector) =>
            predicate ? source.OrderBy(keySelector) : source;

        public static IEnumerable<T> OrderByDescendingIf<T>(this IEnumerable<T> source, bool predicate, Func<T, object> keySelector) =>
            predicate ? source.OrderByDescending(keySelector) : source;

    }
}
