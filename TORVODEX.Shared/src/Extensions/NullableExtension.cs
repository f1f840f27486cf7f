/*
 * Extension methods that treat a nullable bool as three states, with null as an unset or optional
 * value; each check tests for unset, true, false, or one of those combined with unset.
 */
namespace TORVODEX.Shared.Extensions
{
    public static class NullableExtension
    {
        public static bool IsOptionalNullableBool(this bool? value)
        {
            return (value == null);
        }

        public static bool IsTrueNullableBool(this bool? value)
        {
            return (value != null && value.Value == true);
        }

        /// <summary>
        /// Null passes here as well as true, so only an explicit false fails.
        /// </summary>
        public static bool IsTrueOrOptionalNullableBool(this bool? value)
        {
            return (value == null || value.Value == true);
        }

        public static bool IsFalseNullableBool(this bool? value)
        {
            return (value != null && value.Value == false);
        }

        public static bool IsFalseOrOptionalNullableBool(this bool? value)
        {
            return (value == null || value.Value == false);
        }
    }
}
