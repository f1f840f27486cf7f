/*
 * Attribute that stores a field-type string on a property and may be applied several times per
 * property.
 */
using System;

namespace TORVODEX.Shared.Serialization
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class JsonFieldTypeAttribute : Attribute
    {
        public string FieldType { get; set; }
        public JsonFieldTypeAttribute(string fieldType)
        {
            FieldType = fieldType;
        }
    }
}
