using TORVODEX.Shared.BOs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.Shared.Extensions
{
    public static class CollectionExtension
    {
        /// <summary>
        /// The single item matching predicate, or null (default) when none or more than one
        /// match; never throws for the count.
        /// </summary>
        public static T SingleOrNull<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            T result = default(T);
            int count = 0;

            if (source == null)
            {
                return result;
            }

            foreach (T item in source)
            {
                if (predicate(item))
                {
                    result = item;
                    if (++count > 1)
                    {
                        return default(T);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the items into a new business object list of type TList, in order.
        /// </summary>
        public static TList ToObjectList<T, TList>(this IEnumerable<T> source) where TList : BaseObjectList<T>, new()
        {
            TList list = new TList();

            list.AddRange(source.ToList());

            return list;
        }

        /// <summary>
        /// Copies the items into a new list of type TList, in order.
        /// </summary>
        public static TList ToList<T, TList>(this IEnumerable<T> source) where TList : List<T>, new()
        {
            TList list = new TList();

            list.AddRange(source);

            return list;
        }
    }
}
