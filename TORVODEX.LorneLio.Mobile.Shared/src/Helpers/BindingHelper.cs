/*
 * Writes a string onto a named property of any object by reflection, converting it to that
 * property's type. Strings go in unchanged, bool, decimal and int pass through Convert, a nullable
 * date is set only from non-empty text, and four enum types are parsed by name or number. Nothing
 * happens when the object is null or the property name is empty.
 */
using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Mobile.Shared.Helpers
{
    public class BindingHelper
    {
        /// <summary>
        /// Example: "42" on an int property stores 42, and "" on a decimal property stores 0; an
        /// unknown property name makes GetProperty return null, so the next access throws.
        /// </summary>
        public static void SetValue(object dataSource, string dataMember, string value)
        {
            if (dataSource != null && !string.IsNullOrEmpty(dataMember))
            {
                if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(string))
                {
                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, value);
                }
                else if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(bool))
                {
                    // Convert.ToBoolean accepts "true" or "false" in any case and treats null as
                    // false; other text, including an empty string, throws FormatException.
                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, Convert.ToBoolean(value));
                }
                else if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(decimal))
                {
                    // Empty or null text becomes zero; other text is read by Convert.ToDecimal
                    // using the current culture's number format.
                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, string.IsNullOrEmpty(value) ? decimal.Zero : Convert.ToDecimal(value));
                }
                else if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(int))
                {
                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, string.IsNullOrEmpty(value) ? 0 : Convert.ToInt32(value));
                }
                else if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(MiscellaneousBagType))
                {
                    MiscellaneousBagType bagType = new MiscellaneousBagType();
                    // Text that fails to parse leaves the enum's zero value, since TryParse resets
                    // its out argument on failure; the match is case-sensitive and numeric text is
                    // also accepted.
                    Enum.TryParse(value, out bagType);

                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, bagType);
                }
                else if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(DateTime?))
                {
                    // Empty text leaves the date property unchanged instead of clearing it to
                    // null.
                    if (!string.IsNullOrEmpty(value))
                    {
                        dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, Convert.ToDateTime(value));
                    }
                }
                else if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(FlightStatus) ||
                         dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(FlightStatus?))
                {
                    // Nullable FlightStatus properties also receive a non-null value here, so this
                    // branch never sets them to null.
                    FlightStatus status = FlightStatus.NotSet;
                    Enum.TryParse(value, out status);

                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, status);
                }
                else if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(FlightType) ||
                         dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(FlightType?))
                {
                    FlightType type = new FlightType();
                    Enum.TryParse(value, out type);

                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, type);
                }
                else if (dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(CrewStatusOnBoard) ||
                         dataSource.GetType().GetProperty(dataMember).PropertyType == typeof(CrewStatusOnBoard?))
                {
                    CrewStatusOnBoard type = new CrewStatusOnBoard();
                    Enum.TryParse(value, out type);

                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, type);
                }
                else
                {
                    // Any other type receives the raw string, so SetValue throws ArgumentException
                    // unless the property can hold a string.
                    dataSource.GetType().GetProperty(dataMember).SetValue(dataSource, value);
                }
            }
        }
    }
}
