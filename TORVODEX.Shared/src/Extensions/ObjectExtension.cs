/*
 * Reflection, conversion and serialization helpers, exposed as extension methods on object and
 * string. Property reads follow dotted paths recursively. The null-safe converters turn loosely
 * typed values, including DBNull and strings, into typed results and fall back to a default
 * instead of throwing. ToNullSafe<T> ties the converters together: it picks one by the exact
 * target type and passes its result through ConvertTo, which just casts when the types already
 * match. JSON calls go through JsonSerialization, with ISO dates, UTC and ignored nulls as
 * defaults. Copies are made either by shallow reflection cloning or by a binary-serialized deep
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TORVODEX.Shared.Serialization;

namespace TORVODEX.Shared.Extensions
{
    public static class ObjectExtension
    {
        #region Copy Properties

        /// <summary>
        /// Returns Value of object propety even in memeber (E.g. Parent.Child.Price)
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="sourceObj">sourceObj</param>
        /// <param name="propertiesToCopy">propertiesToCopy</param>        
        public static T GetPropertyValue<T>(this object sourceObj, params string[] propertiesToCopy)        
        {
            // A call to GetPropertyValue without a type argument binds to the non-generic
            // overload, because T cannot be inferred. A null result gives default(T), for example
            // 0 for int.
            T returnValue = default(T);
            object obj = sourceObj.GetPropertyValue(propertiesToCopy);
            if (obj != null)
            {
                // This is a plain cast, not a conversion. A boxed int read as long, or any other
                // mismatched type, throws InvalidCastException; ConvertTo is the method that
                // converts.
                returnValue = (T)obj;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns Value of object propety even in memeber (E.g. Parent.Child.Price)
        /// </summary>
        /// <param name="sourceObj">sourceObj</param>
        /// <param name="propertiesToCopy">propertiesToCopy</param>
        public static object GetPropertyValue(this object sourceObj, params string[] propertiesToCopy)
        {
            object returnValue = null;

            // A null source, or a null or empty path list, returns null.
            if (sourceObj != null && propertiesToCopy != null && propertiesToCopy.Length != 0)
            {
                // Each path is resolved in turn and overwrites the result, so with several paths
                // the value comes from the last one whose first segment names a property. A path
                // whose first segment matches nothing leaves the previous result in place.
                for (int i = 0; i < propertiesToCopy.Length; i++)
                {
                    // Example: "Parent.Child.Price" splits into Parent, Child and Price. Only the
                    // first segment is looked up here; the rest is handled by the recursive call.
                    List<string> allMembers = new List<string>(propertiesToCopy[i].Split(new char[] { '.' }));
                    string parentName = allMembers[0].Trim();
                    // GetProperty matches public properties by exact, case-sensitive name, after
                    // Trim removes spaces around the segment. An ambiguous name throws
                    // AmbiguousMatchException, and this method does not catch it.
                    PropertyInfo propertyInfo = sourceObj.GetType().GetProperty(parentName);
                    if (propertyInfo != null)
                    {
                        returnValue = propertyInfo.GetValue(sourceObj, null);
                        // A null intermediate value stops the walk and returns null. For example,
                        // if Parent.Child is null, then Parent.Child.Price yields null.
                        if (returnValue != null && allMembers.Count > 1)
                        {
                            allMembers.RemoveAt(0);
                            // The remaining segments are rejoined, giving "Child.Price" in the
                            // example, and resolved against the value just read.
                            string newMembers = string.Join(".", allMembers.ToArray());
                            returnValue = GetPropertyValue(returnValue, newMembers);
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Get ALl Property Values
        /// </summary>
        /// <param name="sourceObj">sourceObj</param>        
        public static string GetObjectPropertyValues(this object sourceObj)
        {
            StringBuilder sb = null;
            object value = null;

            if (sourceObj == null)
            {
                return string.Empty;
            }

            try
            {
                // DeclaredOnly limits the dump to properties declared on the runtime type itself,
                // so inherited public properties are left out.
                PropertyInfo[] propertyInfo = sourceObj.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);
                sb = new StringBuilder();
                foreach (PropertyInfo info in propertyInfo)
                {
                    try
                    {
                        // Failures on a single property, such as an indexer that needs arguments
                        // or a getter that throws, are swallowed so one bad property does not stop
                        // the dump.
                        value = info.GetValue(sourceObj, null);
                        // Null values are skipped, so only properties that hold a value produce a
                        // "Name: value" line, using the value's ToString.
                        if (value != null)
                        {
                            sb.AppendLine(string.Format(@"{0}: {1}", info.Name, value));
                        }
                    }
                    catch (Exception)
                    {
                        //Do not throw any exception
                    }
                }
            }
            catch (Exception)
            {
                // If reflection itself fails, the object's own ToString is returned in place of
                // the property list.
                return sourceObj.ToString();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Set Property Value.        
        /// </summary>
        /// <param name="sourceObj">sourceObj</param>
        /// <param name="propertyName">propertyName</param>
        /// <param name="value">value</param>
        public static void SetPropertyValue<T>(this object sourceObj, string propertyName, object value)
        {
            PropertyInfo propertyInfo = null;

            // A null target or an empty name makes the call a silent no-op.
            if (sourceObj == null || string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            try
            {
                // Lookup is case-sensitive, and a missing property is ignored. Any error from the
                // lookup or the assignment, such as a value of the wrong type or a read-only
                // property, is swallowed, so callers get no sign of failure.
                propertyInfo = sourceObj.GetType().GetProperty(propertyName);
                if (propertyInfo != null)
                {
                    propertyInfo.SetValue(sourceObj, value);
                }
            }
            catch (Exception)
            {
            }
        }       

        /// <summary>
        /// Convert From Object
        /// </summary>
        /// <typeparam name="T">T</typeparam>        
        /// <param name="value">value</param>        
        public static T ConvertTo<T>(this object value)
        {
            // Null becomes default(T), for example 0 for int and null for string.
            if (value == null)
            {
                return default(T);
            }
            else if (typeof(T) == value.GetType())
            {
                return (T)value;
            }
            // In every other case the TypeDescriptor converter for T does the work; for example,
            // "42" becomes 42 for int. Values the converter cannot handle make it throw, and
            // nothing here catches that.
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(value);
        }

        /// <summary>
        /// ToJson
        /// </summary>
        /// <param name="sourceObj">sourceObj</param>
        /// <param name="dateFormatHandling">dateFormatHandling</param>
        /// <param name="dateTimeZoneHandling">dateTimeZoneHandling</param>
        /// <param name="nullValueHandling">nullValueHandling</param>
        /// <returns></returns>
        public static string ToJson(this object sourceObj, DateFormatHandling dateFormatHandling = DateFormatHandling.IsoDateFormat, DateTimeZoneHandling dateTimeZoneHandling = DateTimeZoneHandling.Utc, NullValueHandling nullValueHandling = NullValueHandling.Ignore)
        {
            string returnValue = string.Empty;
            // Null input gives an empty string. All formatting is delegated to JsonSerialization,
            // using the given date, time zone and null handling.
            if (sourceObj != null)
            {
                returnValue = JsonSerialization.Serialize(sourceObj, dateFormatHandling, dateTimeZoneHandling, nullValueHandling);
            }
            return returnValue;
        }

        /// <summary>
        /// FromJson
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="jsonObj">jsonObj</param>
        /// <param name="dateFormatHandling">dateFormatHandling</param>
        /// <param name="dateParseHandling">dateParseHandling</param>
        /// <param name="dateTimeZoneHandling">dateTimeZoneHandling</param>
        /// <param name="nullValueHandling">nullValueHandling</param>
        /// <returns></returns>
        public static T FromJson<T>(this string jsonObj, DateFormatHandling dateFormatHandling = DateFormatHandling.IsoDateFormat, DateParseHandling dateParseHandling = DateParseHandling.DateTime, DateTimeZoneHandling dateTimeZoneHandling = DateTimeZoneHandling.Utc, NullValueHandling nullValueHandling = NullValueHandling.Ignore)
        {
            T returnValue = default(T);
            // Null or empty text gives default(T) without calling the deserializer.
            if (!string.IsNullOrEmpty(jsonObj))
            {
                returnValue = JsonSerialization.Deserialize<T>(jsonObj, dateFormatHandling, dateParseHandling, dateTimeZoneHandling, nullValueHandling);
            }
            return returnValue;
        }

        /// <summary>
        /// FromJson
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="jsonObj">jsonObj</param>
        /// <param name="dateFormatHandling">dateFormatHandling</param>
        /// <param name="dateParseHandling">dateParseHandling</param>
        /// <param name="dateTimeZoneHandling">dateTimeZoneHandling</param>
        /// <param name="nullValueHandling">nullValueHandling</param>
        /// <returns></returns>
        public static T FromJson<T>(this object jsonObj, DateFormatHandling dateFormatHandling = DateFormatHandling.IsoDateFormat, DateParseHandling dateParseHandling = DateParseHandling.DateTime, DateTimeZoneHandling dateTimeZoneHandling = DateTimeZoneHandling.Utc, NullValueHandling nullValueHandling = NullValueHandling.Ignore)
        {
            // This overload parses the object's ToString, so a JToken, or any object whose
            // ToString yields JSON text, can be deserialized. The receiver must not be null
            // because ToString is called on it.
            return jsonObj.ToString().FromJson<T>(dateFormatHandling, dateParseHandling, dateTimeZoneHandling, nullValueHandling);
        }

        /// <summary>
        /// FromJson
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="jsonObj">jsonObj</param>
        /// <param name="dateFormatHandling">dateFormatHandling</param>
        /// <param name="dateParseHandling">dateParseHandling</param>
        /// <param name="dateTimeZoneHandling">dateTimeZoneHandling</param>
        /// <param name="nullValueHandling">nullValueHandling</param>
        /// <returns></returns>
        public static T FromJsonString<T>(this string jsonObj, DateFormatHandling dateFormatHandling = DateFormatHandling.IsoDateFormat, DateParseHandling dateParseHandling = DateParseHandling.DateTime, DateTimeZoneHandling dateTimeZoneHandling = DateTimeZoneHandling.Utc, NullValueHandling nullValueHandling = NullValueHandling.Ignore)
        {
            T returnValue = default(T);
            if (!string.IsNullOrEmpty(jsonObj))
            {
                // The text is decoded twice. It is first read as a JSON string literal, then that
                // string's contents are parsed as T. Example: the input "{\"Id\":1}", outer quotes
                // included, becomes {"Id":1}, which then becomes a T with Id 1.
                returnValue = FromJson<string>(jsonObj, dateFormatHandling, dateParseHandling, dateTimeZoneHandling, nullValueHandling).FromJson<T>(dateFormatHandling, dateParseHandling, dateTimeZoneHandling, nullValueHandling);
            }
            return returnValue;
        }

        /// <summary>
        /// To Guid
        /// </summary>
        /// <param name="value">value</param>        
        public static Guid ToGuid(this string value)
        {
            Guid guidValue = Guid.Empty;
            // Null or empty text gives Guid.Empty. Any other text goes to Guid.Parse, which throws
            // FormatException on bad input, unlike ToNullSafeGuid.
            if (!string.IsNullOrEmpty(value))
            {
                guidValue = Guid.Parse(value);
            }            
            return guidValue;
        }

        /// <summary>
        /// ToUpper if string not null
        /// </summary>
        /// <param name="value">value</param>        
        public static string ToUpperIfNotNULL(this string value)
        {
            string returnValue = null;
            // An empty string also returns null rather than an empty string. ToUpper uses the
            // current culture.
            if (!string.IsNullOrEmpty(value))
            {
                returnValue = value.ToUpper();
            }
            return returnValue;
        }

        /// <summary>
        /// ToLower if string not null
        /// </summary>
        /// <param name="value">value</param>        
        public static string ToLowerIfNotNULL(this string value)
        {
            string returnValue = null;
            // The same rule as ToUpperIfNotNULL applies: null and empty both give null, and casing
            // follows the current culture.
            if (!string.IsNullOrEmpty(value))
            {
                returnValue = value.ToLower();
            }
            return returnValue;
        }

        /// <summary>
        /// Shallow Copy
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="sourceObj">sourceObj</param>        
        public static T ShallowCopy<T>(this T sourceObj) where T : new()
        {
            T returnValue = default(T);
            // The cast to object allows a null check on an unconstrained T. A value-type argument
            // is never null here.
            if ((object)sourceObj != null)
            {
                // MemberwiseClone is protected on object, so it is invoked through reflection.
                // Fields are copied as they are, so reference-type fields in the copy point at the
                // same objects as the source.
                returnValue = (T)sourceObj.GetType().GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sourceObj, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="sourceObj">sourceObj</param>        
        public static T Clone<T>(this T sourceObj) where T : new()
        {
            T returnValue = default(T);
            if ((object)sourceObj != null)
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // BinaryFormatter needs the type, and everything it references, to be marked
                    // serializable; otherwise Serialize throws SerializationException. The whole
                    // object graph is copied, so the result shares no references with the source.
                    formatter.Serialize(memoryStream, sourceObj);
                    // The rewind is required because Serialize leaves the position at the end,
                    // where Deserialize would find nothing to read.
                    memoryStream.Position = 0;
                    returnValue = (T)formatter.Deserialize(memoryStream);
                }
            }

            return returnValue;
        }
        #endregion

        #region Null Safe Data
        /// <summary>
        /// Null Safe Object
        /// </summary>
        /// <param name="value">value</param>        
        public static T ToNullSafe<T>(this object value)
        {
            // DBNull.Value and null both give default(T) before any dispatch.
            if (value == DBNull.Value || value == null)
            {
                return default(T);
            }

            // Dispatch compares exact types. In most branches the helper already returns T, so
            // ConvertTo only has to cast, and the helper's fallback applies; for example,
            // ToNullSafe<int>("abc") gives 0.
            if (typeof(T) == typeof(System.String))
            {
                return ConvertTo<T>(ToNullSafeString(value));
            }
            else if (typeof(T) == typeof(System.Byte))
            {
                return ConvertTo<T>(ToNullSafeByte(value));
            }
            else if (typeof(T) == typeof(System.Byte[]))
            {
                return ConvertTo<T>(ToNullSafeByteArray(value));
            }
            else if (typeof(T) == typeof(System.Int16))
            {
                return ConvertTo<T>(ToNullSafeShort(value));
            }
            else if (typeof(T) == typeof(System.Int32))
            {
                return ConvertTo<T>(ToNullSafeInt(value));
            }
            else if (typeof(T) == typeof(System.Int64))
            {
                return ConvertTo<T>(ToNullSafeLong(value));
            }
            else if (typeof(T) == typeof(System.Double))
            {
                return ConvertTo<T>(ToNullSafeDouble(value));
            }
            else if (typeof(T) == typeof(System.Single))
            {
                return ConvertTo<T>(ToNullSafeFloat(value));
            }
            else if (typeof(T) == typeof(System.Decimal))
            {
                return ConvertTo<T>(ToNullSafeDecimal(value));
            }
            else if (typeof(T) == typeof(System.Boolean))
            {
                return ConvertTo<T>(ToNullSafeBool(value));
            }
            else if (typeof(T) == typeof(System.Nullable<bool>))
            {
                // The boxed bool? arrives as either a plain bool or null. ConvertTo then returns
                // default for null, or sends the bool through the converter for bool?.
                return ConvertTo<T>(ToNullSafeNullableBool(value));
            }
            else if (typeof(T) == typeof(System.Nullable<DateTime>))
            {
                // Only the nullable forms of DateTime and TimeSpan have branches here. A
                // non-nullable DateTime or TimeSpan target does not match these branches.
                return ConvertTo<T>(ToNullSafeDate(value));
            }
            else if (typeof(T) == typeof(System.Nullable<TimeSpan>))
            {
                return ConvertTo<T>(ToNullSafeTimeSpan(value));
            }
            else if (typeof(T) == typeof(System.Guid))
            {
                return ConvertTo<T>(ToNullSafeGuid(value));
            }
            else if (typeof(T).IsEnum)
            {
                // Enum parsing is delegated to EnumExtension.ToEnum.
                return ConvertTo<T>(EnumExtension.ToEnum<T>(value));
            }
            else if (ListExtension.IsGenericList(typeof(T)))
            {
                // List targets are read as text, via ToNullSafeString, and split on commas by
                // SplitToList.
                return ConvertTo<T>(ListExtension.SplitToList(ToNullSafeString(value), ","));
            }
            // Any other type goes straight to ConvertTo with the raw value, so a failure there
            // throws instead of falling back.
            return ConvertTo<T>(value);
        }

        /// <summary>
        /// Null Safe String
        /// </summary>
        /// <param name="value">value</param>        
        public static string ToNullSafeString(this object value, string returnIfNull = "")
        {
            string returnValue = null;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                try
                {
                    // Convert.ToString formats with the current culture and the result is trimmed,
                    // so "  abc " becomes "abc". A failing conversion yields returnIfNull.
                    returnValue = System.Convert.ToString(value).Trim();
                }
                catch
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe String to Base64String
        /// </summary>
        /// <param name="value">value</param>        
        public static string ToNullSafeBase64String(this object value, string returnIfNull = "")
        {
            string returnValue = null;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                try
                {
                    // Only a byte[] is accepted; any other type fails the cast and returns
                    // returnIfNull. Example: the bytes 1, 2 and 3 give "AQID".
                    returnValue = System.Convert.ToBase64String((Byte[])value).Trim();
                }
                catch
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe Byte[]
        /// </summary>
        /// <param name="value">value</param>        
        public static byte[] ToNullSafeByteArray(this object value)
        {
            byte[] returnValue = null;
            if (value == DBNull.Value || value == null)
            {
                returnValue = null;
            }
            else
            {
                try
                {
                    if (value.GetType() == typeof(string))
                    {
                        // Strings are taken as Base64 text, so a string that is not valid Base64
                        // reaches the catch and gives null.
                        returnValue = System.Convert.FromBase64String(value.ToString());
                    }
                    else
                    {
                        // Any other type that is not a byte[] fails this cast and also gives null.
                        returnValue = (Byte[])value;
                    }

                    // An empty array, including the result of decoding an empty string, is changed
                    // to null so callers see a single value for no data.
                    if (returnValue.Length == 0)
                    {
                        returnValue = null;
                    }
                }
                catch
                {
                    returnValue = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe Byte
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="returnIfNull">returnIfNull</param>
        public static byte ToNullSafeByte(this object value, byte returnIfNull = 0)
        {
            byte returnValue = 0;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                try
                {
                    // Text is parsed as a decimal with NumberStyles.Number under the current
                    // culture, which allows signs, a decimal point, thousands separators and
                    // surrounding spaces. The result is then rounded to even at midpoints, so
                    // "2.5" gives 2 and "3.5" gives 4. An out-of-range value such as "300" throws
                    // OverflowException in the cast and returns returnIfNull.
                    returnValue = (Byte)Math.Round(decimal.Parse(value.ToString(), System.Globalization.NumberStyles.Number));
                }
                catch (Exception)
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe Short
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="returnIfNull">returnIfNull</param>
        public static short ToNullSafeShort(this object value, byte returnIfNull = 0)
        {
            // Here returnIfNull is a byte, so the fallback can only be 0 to 255. Parsing, rounding
            // and overflow work as in ToNullSafeByte, checked against the Int16 range.
            short returnValue = 0;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                try
                {
                    returnValue = (Int16)Math.Round(decimal.Parse(value.ToString(), System.Globalization.NumberStyles.Number));
                }
                catch (Exception)
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe Int
        /// </summary>        
        /// <param name="value">value</param>
        /// <param name="returnIfNull">returnIfNull</param>
        public static int ToNullSafeInt(this object value, int returnIfNull = 0)
        {
            int returnValue = 0;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                try
                {
                    // This uses the same parse-and-round path. Under a culture with comma
                    // thousands and dot decimals, "1,234.5" gives 1234 and "-7.6" gives -8. Text
                    // beyond the Int32 range falls back to returnIfNull.
                    returnValue = (Int32)Math.Round(decimal.Parse(value.ToString(), System.Globalization.NumberStyles.Number));
                }
                catch (Exception)
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe Long
        /// </summary>        
        /// <param name="value">value</param>
        /// <param name="returnIfNull">returnIfNull</param>
        public static long ToNullSafeLong(this object value, int returnIfNull = 0)
        {
            // The fallback is an int widened to long. Values are rounded and range-checked against
            // Int64.
            long returnValue = 0;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                try
                {
                    returnValue = (Int64)Math.Round(decimal.Parse(value.ToString(), System.Globalization.NumberStyles.Number));
                }
                catch (Exception)
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe Double
        /// </summary>        
        /// <param name="value">value</param>
        /// <param name="returnIfNull">returnIfNull</param>
        public static double ToNullSafeDouble(this object value, int returnIfNull = 0)
        {
            double returnValue = 0;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                // Unlike the integer helpers, this does no rounding. TryParse uses the current
                // culture and sets the output to 0 on failure, which is then replaced by
                // returnIfNull.
                if (Double.TryParse(value.ToString(), out returnValue) == false)
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe Float
        /// </summary>        
        /// <param name="value">value</param>
        /// <param name="returnIfNull">returnIfNull</param>
        public static float ToNullSafeFloat(this object value, byte returnIfNull = 0)
        {
            float returnValue = 0;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                // This works like ToNullSafeDouble at single precision, but the fallback is a
                // byte.
                if (float.TryParse(value.ToString(), out returnValue) == false)
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null Safe Decimal
        /// </summary>        
        /// <param name="value">value</param>
        /// <param name="returnIfNull">returnIfNull</param>
        public static decimal ToNullSafeDecimal(this object value, byte returnIfNull = 0)
        {
            decimal returnValue = 0;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                // Parsing uses the current culture with no rounding, so "2.5" stays 2.5. The
                // fallback is a byte.
                if (decimal.TryParse(value.ToString(), out returnValue) == false)
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// ToNullSafeBool
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="returnIfNull">returnIfNull</param>
        public static bool ToNullSafeBool(this object value, bool returnIfNull = false)
        {
            bool returnValue = false;
            if (value == DBNull.Value || value == null)
            {
                returnValue = returnIfNull;
            }
            else
            {
                // The exact strings "0" and "1" are checked first because Boolean.TryParse only
                // accepts true and false text. A boxed int 1 also matches, since its ToString is
                // "1".
                if (value.ToString() == "0")
                {
                    returnValue = false;
                }
                else if (value.ToString() == "1")
                {
                    returnValue = true;
                }
                else if (Boolean.TryParse(value.ToString(), out returnValue) == false)
                {
                    returnValue = returnIfNull;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// ToNullSafeNullableBool
        /// </summary>
        /// <param name="value">value</param>
        public static bool? ToNullSafeNullableBool(this object value)
        {
            bool? returnvalue = null;
            if (value == DBNull.Value || value == null)
            {
                returnvalue = null;
            }
            else
            {
                try
                {
                    // Convert.ToBoolean treats any nonzero number as true and 0 as false, but only
                    // accepts "true" or "false" as text. So the string "1" throws here and becomes
                    // null, whereas ToNullSafeBool reads it as true.
                    returnvalue = System.Convert.ToBoolean(value);
                }
                catch
                {
                    returnvalue = null;
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Null Safe Date
        /// </summary>        
        /// <param name="value">value</param>
        public static DateTime? ToNullSafeDate(this object value)
        {
            DateTime? returnValue = null;
            if (value == DBNull.Value || value == null)
            {
                returnValue = null;
            }
            else
            {
                try
                {
                    // Strings are parsed with the current culture. Unparsable text, or a type with
                    // no DateTime conversion, gives null.
                    returnValue = System.Convert.ToDateTime(value);
                }
                catch
                {
                    returnValue = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// ToNullSafeTimeSpan
        /// </summary>
        /// <param name="value">value</param>        
        public static TimeSpan? ToNullSafeTimeSpan(this object value)
        {
            TimeSpan? returnvalue = null;
            if (value == DBNull.Value || value == null)
            {
                returnvalue = null;
            }
            else
            {
                try
                {
                    // Only TimeSpan values and strings are handled, and any other type leaves
                    // null. A string such as "01:30:00" parses to 1 hour 30 minutes, while bad
                    // text gives null.
                    Type type = value.GetType();
                    if (type == typeof(TimeSpan))
                    {
                        returnvalue = (TimeSpan?)value;
                    }
                    else if (type == typeof(string))
                    {
                        returnvalue = TimeSpan.Parse((string)value);
                    }
                }
                catch
                {
                    returnvalue = null;
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Null Safe GUID
        /// </summary>        
        /// <param name="value">value</param>
        public static Guid ToNullSafeGuid(this object value)
        {
            Guid returnValue = Guid.Empty;
            if (value == DBNull.Value || value == null)
            {
                returnValue = Guid.Empty;
            }
            else
            {
                try
                {
                    // Guid values pass through and strings are parsed. Other types, and text that
                    // Guid.Parse rejects, give Guid.Empty instead of throwing.
                    Type type = value.GetType();
                    if (type == typeof(Guid))
                    {
                        returnValue = (Guid)value;
                    }
                    else if (type == typeof(string))
                    {
                        if (string.IsNullOrEmpty((string)value))
                        {
                            returnValue = Guid.Empty;
                        }
                        else
                        {
                            returnValue = Guid.Parse((string)value);
                        }
                    }
                }
                catch
                {
                    returnValue = Guid.Empty;
                }
            }
            return returnValue;
        }
        #endregion
    }
}
