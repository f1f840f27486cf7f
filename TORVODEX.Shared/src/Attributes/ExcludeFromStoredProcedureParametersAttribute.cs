/*
 * Property-only marker attribute with no data, so only its presence on a property matters.
 */
using System;

namespace TORVODEX.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ExcludeFromStoredProcedureParametersAttribute : Attribute
    {
        public ExcludeFromStoredProcedureParametersAttribute()
        {
        }
    }
}
