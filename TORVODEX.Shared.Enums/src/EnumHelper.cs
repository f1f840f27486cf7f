/*
 * Reflection helpers that turn enum types into lists of values, names and display text, and map
 * text back to values. GetDescription is the core: it returns null for members marked
 * EnumIgnoreAttribute, the EnumDescriptionAttribute text when there is one, and the member name
 * otherwise. The list builders walk Enum.GetValues, apply the exclude and include lists, and treat
 * a null description as a sign to skip the member. Filter entries may be enum values, names,
 * numbers or description strings, which GetEnumValue resolves against the target type. Every
 * member is static and no state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORVODEX.Shared.Enums
{
    /// <summary>
    /// Holds only static members, so nothing in it needs an instance.
    /// </summary>
    public sealed class EnumHelper
    {
        /// <summary>
        /// Searches the loaded assemblies in the order the app domain returns them and returns the
        /// first enum whose simple name matches, ignoring case. The namespace is not compared, so
        /// two enums with the same name resolve to whichever is found first. Returns null when
        /// nothing matches.
        /// </summary>
        public static Type GetEnumTypeByName(string enumName)
        {
            Type enumType = null;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                enumType = assembly.GetTypes().FirstOrDefault(x => x.IsEnum && x.Name.Equals(enumName, StringComparison.OrdinalIgnoreCase));

                if (enumType != null)
                    return enumType;
            }

            return null;
        }

        /// <summary>
        /// Builds (value, description) pairs for members that pass both filters and are not
        /// ignored, then optionally recases and sorts them by text. T is the element type of the
        /// filter lists, not the enum, and entries are resolved through GetEnumValue. Example:
        /// ImageFormat with valuesToExclude { "JPG" } and Upper casing drops NotSet as ignored and
        /// JPG as excluded, leaving (BMP, ".BMP") and (PNG, ".PNG").
        /// </summary>
        public static IList ToList<T>(Type type, bool sort = false, List<T> valuesToExclude = null, List<T> valuesToInclude = null, TextCasingType characterCasing = TextCasingType.Mixed)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            List<KeyValuePair<Enum, string>> list = new List<KeyValuePair<Enum, string>>();
            Array enumValues = Enum.GetValues(type);
            string description = null;

            foreach (Enum value in enumValues)
            {
                // Exclusion is checked first; a null or empty include list lets every value
                // through.
                if (!IsExcludedValue(type, value, valuesToExclude) && IsIncludedValue(type, value, valuesToInclude))
                {
                    description = GetDescription(value);
                    // A null description means the member carries EnumIgnoreAttribute, so it is
                    // left out.
                    if (description != null)
                    {
                        // ToUpper and ToLower follow the current culture's casing rules.
                        if (characterCasing == TextCasingType.Upper)
                            description = description.ToUpper();
                        else if (characterCasing == TextCasingType.Lower)
                            description = description.ToLower();

                        list.Add(new KeyValuePair<Enum, string>(value, description));
                    }
                }
            }

            // Sorts by description text with string.CompareTo, a culture-sensitive comparison, not
            // by numeric value.
            if (sort)
                list.Sort(CompareKeyValuePairByValue);

            return list;
        }

        /// <summary>
        /// Gives the same pairs as the generic overload but without filters or recasing; ignored
        /// members are still skipped.
        /// </summary>
        public static IList ToList(Type type, bool sort = false)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            List<KeyValuePair<Enum, string>> list = new List<KeyValuePair<Enum, string>>();
            Array enumValues = Enum.GetValues(type);
            string description = null;

            foreach (Enum value in enumValues)
            {
                description = GetDescription(value);
                if (description != null)
                    list.Add(new KeyValuePair<Enum, string>(value, description));
            }

            if (sort)
                list.Sort(CompareKeyValuePairByValue);

            return list;
        }

        /// <summary>
        /// Here T is the enum type itself. Each member becomes (number, text), where text is the
        /// member name, or the description when useDescription is set and the description is
        /// non-empty. Ignored members are kept, because their null description falls back to the
        /// name. Example: ImageFormat with useDescription gives (0, "NotSet"), (1, ".bmp"), (2,
        /// ".jpg"), (3, ".png").
        /// </summary>
        public static List<KeyValuePair<int, string>> ToList<T>(bool useDescription = false)
        {
            List<KeyValuePair<int, string>> enumList = new List<KeyValuePair<int, string>>();

            Type enumType = typeof(T);
            foreach (Enum value in Enum.GetValues(enumType))
            {
                string name = value.ToString();

                if(useDescription)
                {
                    string enumDescription = GetDescription(value);
                    if (!string.IsNullOrEmpty(enumDescription))
                        name = enumDescription;
                }

                // Converting to int also handles enums whose underlying type is not int, such as the
                // byte-based ones.
                enumList.Add(new KeyValuePair<int, string>(Convert.ToInt32(Enum.Parse(enumType, value.ToString())), name));
            }

            return enumList;
        }

        /// <summary>
        /// Returns the enum values themselves after exclusion. Sorting uses Enum.CompareTo, which
        /// orders by underlying numeric value.
        /// </summary>
        public static List<Enum> GetListOfEnumValues<T>(Type type, bool sort = false, bool excludeEnumIgnoreValues = true, List<T> valuesToExclude = null)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            List<Enum> list = new List<Enum>();
            Array enumValues = Enum.GetValues(type);
            string description = null;

            foreach (Enum value in enumValues)
            {
                if (!IsExcludedValue(type, value, valuesToExclude))
                {
                    description = GetDescription(value);
                    // The description is read only to detect EnumIgnoreAttribute; when
                    // excludeEnumIgnoreValues is false, every value that is not excluded passes.
                    if (!excludeEnumIgnoreValues || description != null)
                        list.Add(value);
                }
            }

            if (sort)
                list.Sort();

            return list;
        }

        /// <summary>
        /// Applies the same filtering as GetListOfEnumValues but returns member names; sorting is
        /// alphabetical on those names.
        /// </summary>
        public static List<string> GetListOfEnumNames<T>(Type type, bool sort = false, bool excludeEnumIgnoreValues = true, List<T> valuesToExclude = null)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            List<string> list = new List<string>();
            Array enumValues = Enum.GetValues(type);
            string description = null;

            foreach (Enum value in enumValues)
            {
                if (!IsExcludedValue(type, value, valuesToExclude))
                {
                    description = GetDescription(value);
                    if (!excludeEnumIgnoreValues || description != null)
                        list.Add(value.ToString());
                }
            }

            if (sort)
                list.Sort();

            return list;
        }

        /// <summary>
        /// Applies the same filtering again but returns descriptions; with excludeEnumIgnoreValues
        /// false, ignored members add null entries to the list.
        /// </summary>
        public static List<string> GetListOfEnumDescriptions<T>(Type type, bool sort = false, bool excludeEnumIgnoreValues = true, List<T> valuesToExclude = null)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            List<string> list = new List<string>();
            Array enumValues = Enum.GetValues(type);
            string description = null;

            foreach (Enum value in enumValues)
            {
                if (!IsExcludedValue(type, value, valuesToExclude))
                {
                    description = GetDescription(value);
                    if (!excludeEnumIgnoreValues || description != null)
                        list.Add(description);
                }
            }

            if (sort)
                list.Sort();

            return list;
        }

        /// <summary>
        /// Returns all member names of the instance's enum type, ordered by underlying value; the
        /// instance's own value is not used and no attribute filtering is applied.
        /// </summary>
        public static string[] ToNames(Enum enumInstance)
        {
            return Enum.GetNames(enumInstance.GetType());
        }

        /// <summary>
        /// Scans the members and returns the first one, boxed, whose description equals the text,
        /// ignoring case; returns null when none matches. Ignored members have a null description
        /// and never match, while members without a description match on their name. Example: for
        /// ImageFormat, ".PNG" returns PNG and "PNG" returns null.
        /// </summary>
        public static object GetValueFromDescription(Type type, string description)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            Array enumValues = Enum.GetValues(type);
            object enumValue = null;

            foreach (Enum value in enumValues)
            {
                if (description.Equals(GetDescription(value), StringComparison.OrdinalIgnoreCase))
                {
                    enumValue = value;
                    break;
                }
            }

            return enumValue;
        }

        public static string GetDescription(Enum value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            string rtn = value.ToString();
            // For an undefined or combined flags value ToString gives no single field name, fi is
            // null and the ToString text is returned.
            FieldInfo fi = value.GetType().GetRuntimeField(rtn);
            if (fi == null)
                return rtn;
            EnumIgnoreAttribute[] ignoreAttributes = (EnumIgnoreAttribute[])fi.GetCustomAttributes(typeof(EnumIgnoreAttribute), false);
            EnumDescriptionAttribute[] descAttributes = (EnumDescriptionAttribute[])fi.GetCustomAttributes(typeof(EnumDescriptionAttribute), false);

            // Ignore is checked first, so a field that carries both attributes yields null.
            if (ignoreAttributes != null && ignoreAttributes.Length > 0)
                rtn = null;
            else if (descAttributes != null && descAttributes.Length > 0)
                rtn = descAttributes[0].Description;

            return rtn;
        }

        /// <summary>
        /// Finds the member of type whose name text equals value.ToString(), so a value of another
        /// enum with a same-named member also resolves. An ignored member yields null, and no match
        /// yields string.Empty, whereas the single-argument overload would return the ToString
        /// text.
        /// </summary>
        public static string GetDescription(Type type, Enum value)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            if (value == null)
                throw new ArgumentNullException(nameof(value));

            Array enumValues = Enum.GetValues(type);
            string description = string.Empty;

            foreach (Enum et in enumValues)
            {
                if (value.ToString() == et.ToString())
                {
                    description = GetDescription(et);
                    break;
                }
            }

            return description;
        }

        /// <summary>
        /// Checks whether the text names a member of type after trimming both sides, by default
        /// comparing in lower case; descriptions are not considered, and a null type returns false.
        /// Example: "  bmp " counts as defined for FileType when case is ignored.
        /// </summary>
        public static bool IsDefined(Type type, string value, bool ignoreCase = true)
        {
            if (type == null)
                return false;

            foreach(Enum et in Enum.GetValues(type))
            {
                if (ignoreCase)
                {
                    if (et.ToString().Trim().ToLower() == value.Trim().ToLower())
                        return true;
                }
                else
                {
                    if (et.ToString().Trim() == value.Trim())
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when any list entry resolves through GetEnumValue to a value equal to value.
        /// Entries that resolve to nothing are skipped, and a null or empty list excludes nothing.
        /// </summary>
        private static bool IsExcludedValue<T>(Type type, Enum value, List<T> valuesToExclude = null)
        {
            bool isExcludedValue = false;

            if (valuesToExclude != null && valuesToExclude.Count > 0)
            {
                foreach (T tValue in valuesToExclude)
                {
                    object actualValue = GetEnumValue(type, tValue);

                    if (actualValue != null)
                    {
                        // Enum.Equals requires the same enum type as well as the same number,
                        // which holds because GetEnumValue resolves against type.
                        if (value.Equals(actualValue))
                        {
                            isExcludedValue = true;
                            break;
                        }
                    }
                }
            }

            return isExcludedValue;
        }

        /// <summary>
        /// Mirrors IsExcludedValue with the opposite default: a null or empty list includes every
        /// value, while a non-empty list includes only matches, so a list whose entries all fail to
        /// resolve includes nothing.
        /// </summary>
        private static bool IsIncludedValue<T>(Type type, Enum value, List<T> valuesToInclude = null)
        {
            bool isIncludedValue = false;

            if (valuesToInclude != null && valuesToInclude.Count > 0)
            {
                foreach (T tValue in valuesToInclude)
                {
                    object actualValue = GetEnumValue(type, tValue);

                    if (actualValue != null)
                    {
                        if (value.Equals(actualValue))
                        {
                            isIncludedValue = true;
                            break;
                        }
                    }
                }
            }
            else
                isIncludedValue = true;

            return isIncludedValue;
        }

        /// <summary>
        /// Resolves one filter entry to a member of type. A string is tried first as a description;
        /// any value is then parsed from its ToString text, ignoring case, which accepts member
        /// names, numeric text and comma-separated names. Numeric text parses even when no member
        /// has that number. Null, DBNull and failures give null. Example: for FileType, "pdf"
        /// matches PDF's description, and 5 parses to BMP | DOC.
        /// </summary>
        private static object GetEnumValue(Type type, object value)
        {
            object actualValue = null;

            if (value == DBNull.Value || value == null)
                actualValue = null;
            else
            {
                try
                {
                    if (value is string)
                        actualValue = GetValueFromDescription(type, (string)value);

                    // Also reached when a string matched no description, so a member name such as
                    // "JPG" for ImageFormat still resolves.
                    if (actualValue == null)
                        actualValue = Enum.Parse(type, value.ToString(), ignoreCase: true);
                }
                catch
                {
                    // Exceptions, such as the ArgumentException Enum.Parse throws for unknown
                    // text, are caught, so an unresolvable entry is simply skipped by the callers.
                    actualValue = null;
                }
            }

            return actualValue;
        }

        /// <summary>
        /// Orders pairs by the underlying value of their enum keys.
        /// </summary>
        private static int CompareKeyValuePairByKey(KeyValuePair<Enum, string> x, KeyValuePair<Enum, string> y)
        {
            return x.Key.CompareTo(y.Key);
        }

        /// <summary>
        /// Orders pairs by description text; it is used when ToList sorts, and both ToList
        /// overloads add only non-null descriptions.
        /// </summary>
        private static int CompareKeyValuePairByValue(KeyValuePair<Enum, string> x, KeyValuePair<Enum, string> y)
        {
            return x.Value.CompareTo(y.Value);
        }
    
    }
}
