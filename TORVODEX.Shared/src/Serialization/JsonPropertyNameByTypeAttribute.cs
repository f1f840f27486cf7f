/*
 * Attribute that pairs a property name with a Type on a property; it may be repeated, so one
 * property can carry a name for each type.
 */
using System;

namespace TORVODEX.Shared.Serialization
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class JsonPropertyNameByTypeAttribute : Attribute
    {
        public string PropertyName { get; set; }
        public Type ObjectType { get; set; }
        public JsonPropertyNameByTypeAttribute(string propertyName, Type objectType)
        {
            PropertyName = propertyName;
            ObjectType = objectType;
        }
    }

}
