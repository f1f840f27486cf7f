/*
 * Marker that makes GetDescription return null, which drops the member from description lists.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumIgnoreAttribute : Attribute { }
}
