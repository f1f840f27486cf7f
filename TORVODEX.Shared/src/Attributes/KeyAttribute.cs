/*
 * Property-only marker attribute that holds no data, so only its presence carries meaning.
 */
using System;

namespace TORVODEX.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : Attribute
    {
        public KeyAttribute()
        {
        }
    }
}
