/*
 * Extension helpers for sequences, lists and delimited strings. String splitting feeds the typed
 * conversions: SplitToList<T> splits and trims text, then converts each piece with ToList<T>.
 * ToStringList and JoinList likewise combine in ToCsvString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORVODEX.Shared.Extensions
{
    public static class ListExtension
    {
        /// <summary>
        /// Matches only a closed List&lt;&gt;, such as List&lt;int&gt;; IList&lt;T&gt;, arrays and
        /// subclasses of List&lt;T&gt; return false.
        /// </summary>
        public static bool IsGenericList(this Type objectType)
        {
            return objectType.IsGenericType && objectType.GetGenericTypeDefinition() == typeof(List<>);
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var element in source)
            {
                action(element);
            }
        }

        /// <summary>
        /// Lazy: keys are recorded as elements are pulled, and the first element seen for each key
        /// wins.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector)
        {
            var keys = new HashSet<TKey>();
            foreach (var element in source)
            {
                if (keys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }

        /// <summary>
        /// Empty or whitespace-only pieces are dropped and the rest are trimmed. For example, "a,,b
        /// , c" split on "," gives [a, b, c].
        /// </summary>
        public static List<string> SplitToList(this string text, string separator)
        {
            List<string> list = new List<string>();

            string selected;
            int startIndex = 0;
            int index;
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(separator))
            {
                return list;
            }

            index = text.IndexOf(separator);
            while (index > -1)
            {
                // An empty piece, where the separator directly follows the previous one, is
                // skipped before trimming.
                if (index != startIndex)
                {
                    selected = text.Substring(startIndex, index - startIndex).Trim();
                    if (selected.Length > 0)
                    {
                        list.Add(selected);
                    }
                }
                // Moving past the whole separator lets multi-character separators work and
                // prevents matching the same position again.
                startIndex = index + separator.Length;
                index = text.IndexOf(separator, startIndex);
            }

            // The text after the last separator, or the whole text when no separator occurs, is
            // handled here.
            if (startIndex < text.Length)
            {
                selected = text.Substring(startIndex, text.Length - startIndex).Trim();
                if (selected.Length > 0)
                {
                    list.Add(selected);
                }
            }

            return list;
        }

        public static List<T> SplitToList<T>(this string text, string separator)
        {
            // This binds to the List<string> overload of ToList<T> below, which skips null items
            // before converting.
            return text.SplitToList(separator).ToList<T>();
        }

        public static List<List<T>> SplitList<T>(this List<T> source, int splitSize)
        {
            // Items are grouped by index divided by splitSize, so five items with size 2 give
            // [[0,1],[2,3],[4]]. A splitSize of 0 throws DivideByZeroException for a non-empty
            // list.
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / splitSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }

        public static string JoinList(this string[] list, string separator = ",")
        {
            // Returns null, not an empty string, for a null or empty input.
            string result = null;
            if (list != null && list.Length > 0)
            {
                result = string.Join(separator, list);
            }
            return result;
        }

        public static string JoinList(this List<string> list, string separator = ",")
        {
            string result = null;
            if (list != null && list.Count > 0)
            {
                result = string.Join(separator, list);
            }
            return result;
        }

        public static List<string> ToStringList(this object[] items)
        {
            List<string> contents = new List<string>();
            if (items != null && items.Length > 0)
            {
                foreach (object item in items)
                {
                    if (item != null)
                    {
                        if (item.GetType() == typeof(string))
                        {
                            contents.Add((string)item);
                        }
                        else
                        {
                            contents.Add(item.ToString());
                        }
                    }
                }
            }
            return contents;
        }

        public static List<T> ToList<T>(this List<string> items)
        {
            List<T> contents = new List<T>();
            if (items != null && items.Count > 0)
            {
                foreach (string item in items)
                {
                    if (item != null)
                    {
                        contents.Add(item.ToNullSafe<T>());
                    }
                }
            }
            return contents;
        }

        /// <summary>
        /// T must have a parameterless constructor and a public Add method. Elements are converted
        /// to T's first generic argument.
        /// </summary>
        public static T ToList<T>(this string input, char[] separators = null)
        {
            T result = Activator.CreateInstance<T>();
            Type innerType = typeof(T).GetGenericArguments().FirstOrDefault();
            MethodInfo addMethod = typeof(T).GetMethod("Add");
            if (!string.IsNullOrEmpty(input))
            {
                if (separators == null)
                {
                    separators = new char[] { ',', ';' };
                }

                // String.Split keeps empty pieces, so "1,,2" passes an empty string to
                // Convert.ChangeType.
                foreach (string value in input.Split(separators))
                {
                    addMethod.Invoke(result, new object[] { System.Convert.ChangeType(value, innerType) });
                }
            }
            return result;
        }

        /// <summary>
        /// A null or empty array, or one holding only nulls, yields null because of JoinList.
        /// </summary>
        public static string ToCsvString(this object[] items)
        {
            return items.ToStringList().JoinList();
        }
        public static bool ContainsAny<T>(this List<T> sourceList, List<T> checkList)
        {
            if (sourceList == null || sourceList.Count == 0 ||
                checkList == null || checkList.Count == 0)
            {
                return false;
            }
            // Uses List.Contains for each checked item, so the cost is proportional to both counts
            // multiplied, and default equality applies.
            return checkList.Any(x => sourceList.Contains(x));
        }
    }
}
