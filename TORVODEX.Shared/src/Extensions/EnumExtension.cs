using TORVODEX.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.Shared.Extensions
{
    public static class EnumExtension
    {
        /// <summary>
        /// The member's EnumDescription text, else its name (as EnumHelper.GetDescription); a
        /// value that names no single member (such as combined flags) gives its ToString().
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            if (value.GetType().GetField(value.ToString()) == null)
            {
                return value.ToString();
            }

            return EnumHelper.GetDescription(value);
        }

        /// <summary>
        /// The descriptions of every single flag set in a flags value, in declaration order.
        /// </summary>
        public static IEnumerable<string> GetDescriptions(this Enum value)
        {
            return Enum.GetValues(value.GetType()).Cast<Enum>()
                .Where(flag => Convert.ToInt64(flag) != 0 && value.HasFlag(flag))
                .Select(flag => flag.GetDescription());
        }

        /// <summary>
        /// Converts a member name (any case), a number, or a number held in text to the enum T.
        /// Throws when the value names no member.
        /// </summary>
        public static T ToEnum<T>(this object value)
        {
            Type enumType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);

            if (value is string)
            {
                return (T)Enum.Parse(enumType, ((string)value).Trim(), true);
            }

            return (T)Enum.ToObject(enumType, value);
        }

        /// <summary>
        /// True when value has at least one of the flags.
        /// </summary>
        public static bool HasAnyFlags(this Enum value, params Enum[] flags)
        {
            return flags.Any(flag => value.HasFlag(flag));
        }

        /// <summary>
        /// True when value has every one of the flags.
        /// </summary>
        public static bool HasAllFlags(this Enum value, params Enum[] flags)
        {
            return flags.All(flag => value.HasFlag(flag));
        }

        /// <summary>
        /// Returns value with flag set (isSet true) or cleared (isSet false).
        /// </summary>
        public static TEnum SetFlag<TEnum>(this TEnum value, TEnum flag, bool isSet = true) where TEnum : struct, Enum
        {
            long result = Convert.ToInt64(value);
            long flagValue = Convert.ToInt64(flag);

            result = isSet ? result | flagValue : result & ~flagValue;

            return (TEnum)Enum.ToObject(typeof(TEnum), result);
        }
    }
}
