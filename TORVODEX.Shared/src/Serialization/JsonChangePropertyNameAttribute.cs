/*
 * Flags a property for DynamicPropertyNameConverter: true writes it under its type's name, and
 * reading uses the first flagged property.
 */
using System;

namespace TORVODEX.Shared.Serialization
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class JsonChangePropertyNameAttribute : Attribute
    {
        public bool ChangePropertyName { get; set; }
        public JsonChangePropertyNameAttribute(bool changePropertyName)
        {
            ChangePropertyName = changePropertyName;
        }
    }
}
