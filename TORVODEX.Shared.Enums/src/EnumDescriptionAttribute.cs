/*
 * Attribute giving an enum member the display text that EnumHelper.GetDescription returns in place
 * of the member name.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    /// <summary>
    /// AllowMultiple is false, so a field holds at most one description and GetDescription reads
    /// index zero.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumDescriptionAttribute : Attribute
    {
        private string _description;
        public string Description { get { return _description; } }

        public EnumDescriptionAttribute(string description)
        {
            _description = description;
        }
    }
}
