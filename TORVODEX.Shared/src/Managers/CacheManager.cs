/*
 * Keeps a process-wide key/value cache in a static concurrent dictionary and tracks the keys built
 * by CreateCacheKey so they can be dropped per instance. CreateCacheKey joins instance, object
 * name and id, and records the key in KeyList, a list that itself lives in the cache under
 * "KeyList". RemoveRelatedData later removes every recorded key that begins with a given instance
 * ID. Keys passed straight to Set without going through CreateCacheKey are not recorded, so
 * RemoveRelatedData leaves them alone.
 */
using TORVODEX.Shared.Enums;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace TORVODEX.Shared.Managers
{
    public class CacheManager
    {
        #region Service Stop Variables

        // The values, in this process's memory.
        private static readonly ConcurrentDictionary<string, object> values = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Backing field, filled on the first read of KeyList and reused after that without going
        /// back to the cache.
        /// </summary>
        private static List<string> keyList;
        private static readonly object keyListLock = new object();
        /// <summary>
        /// Loads the tracked key list from the cache entry "KeyList", or creates an empty one and
        /// stores it there, so the field and that cache entry are the same list object. Both
        /// callers here reach it while holding keyListLock.
        /// </summary>
        private static List<string> KeyList
        {
            get
            {
                if (keyList == null)
                {
                    keyList = (List<string>)Get("KeyList");
                    if (keyList == null)
                    {
                        keyList = new List<string>();
                        Set(keyList, "KeyList");
                    }
                }
                return keyList;
            }
        }

        #endregion
        /// <summary>
        /// Returns null both for a missing key and for a stored null; Contains tells the two apart.
        /// </summary>
        public static object Get(string cacheKey)
        {
            #region Service Stop
            object value;
            values.TryGetValue(cacheKey, out value);
            return value;
            #endregion
        }

        public static T Get<T>(string cacheKey)
        {
            object value = Get(cacheKey);
            // A missing key gives default(T), e.g. Get<int>("nope") returns 0; a stored value of
            // another type makes the cast throw InvalidCastException.
            return value == null ? default(T) : (T)value;
        }

        public static void Set(object value, string cacheKey)
        {
            #region Service Stop
            // Indexer assignment adds or overwrites, so setting an existing key replaces its value
            // without error.
            values[cacheKey] = value;
            #endregion
        }

        public static bool Contains(string cacheKey)
        {
            #region Service Stop
            return values.ContainsKey(cacheKey);
            #endregion
        }

        public static void Remove(string cacheKey)
        {
            #region Service Stop
            object value;
            // Removing a missing key does nothing, and a key recorded in KeyList stays there.
            values.TryRemove(cacheKey, out value);
            #endregion
        }
        /// <summary>
        /// Removes every cache entry whose tracked key starts with instanceID, and drops that key
        /// from KeyList. The match is a plain prefix test, so "A1" also removes keys of "A10", such
        /// as "A10_Order_5". Any exception, including the one from a null instanceID, is logged and
        /// swallowed.
        /// </summary>
        public static void RemoveRelatedData(string instanceID)
        {
            try
            {
                lock (keyListLock)
                if (KeyList.Count > 0)
                {
                    // FindAll returns a separate list, so removing from KeyList inside ForEach
                    // does not change the list being walked.
                    KeyList.FindAll(k => k.StartsWith(instanceID)).ForEach(k =>
                    {
                        Remove(k);
                        KeyList.Remove(k);
                    });
                }
            }
            catch (Exception e)
            {
                Logger.Log(LoggerLevel.Error, "Error removing related data from cache", e);
            }
        }
        /// <summary>
        /// Builds "instance_object_id" keys, e.g. ("I1", "Order", "42") gives "I1_Order_42", and
        /// records each new key once in KeyList. A null or empty instanceID or objectName, or a
        /// null objectId, returns an empty string and records nothing; an empty objectId is allowed
        /// and gives "I1_Order_".
        /// </summary>
        public static string CreateCacheKey(string instanceID, string objectName, string objectId)
        {
            string cacheKey = string.Empty;
            if (!String.IsNullOrEmpty(instanceID) && !String.IsNullOrEmpty(objectName) && objectId != null)
            {
                cacheKey = $"{instanceID}_{objectName}_{objectId}";
                lock (keyListLock)
                if (!KeyList.Contains(cacheKey))
                {
                    KeyList.Add(cacheKey);
                }
            }
            return cacheKey;
        }
    }

}
