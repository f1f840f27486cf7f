/*
 * Marker attribute with no members, applicable to enums or their fields.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumNoneAttribute : Attribute { }
}
