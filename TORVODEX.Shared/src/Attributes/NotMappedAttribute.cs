/*
 * Marker attribute with no data and no AttributeUsage, so it can be applied to any target.
 */
using System;

namespace TORVODEX.Shared.Attributes
{
    public class NotMappedAttribute : Attribute
    {
        public NotMappedAttribute()
        {
        }
    }
}
