/*
 * Newtonsoft converter that writes an object's readable properties by reflection, renaming any
 * property marked with JsonChangePropertyNameAttribute(true) to the name of its type. It reads
 * such JSON back into a generic wrapper type. On read, names that match a property are set
 * directly; an unknown name is taken to be the renamed one, and its value goes into the first
 * property carrying the attribute, typed by the wrapper's first generic argument.
 * GetValueFromJValue turns scalar tokens into the target type through their string form.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Reflection;

namespace TORVODEX.Shared.Serialization
{
    public class DynamicPropertyNameConverter : JsonConverter
    {
        /// <summary>
        /// Returning false keeps the serializer from picking this converter from its converter
        /// list, so it acts only where attached directly, such as through a JsonConverter
        /// attribute.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return false;
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            var type = value.GetType();
            JObject jObject = new JObject();
            var props = type.GetProperties().Where(p => p.CanRead);
            foreach (var prop in props)
            {
                var propName = prop.Name;
                var val = prop.GetValue(value, null);
                JToken token = val != null ? JToken.FromObject(val, serializer) : JValue.CreateNull();
                // Properties whose value is null are left out of the output entirely.
                if (val != null)
                {
                    var jsonChangePropNameAttribute = prop.GetCustomAttributes<JsonChangePropertyNameAttribute>().FirstOrDefault();
                    if (jsonChangePropNameAttribute != null && jsonChangePropNameAttribute.ChangePropertyName)
                    {
                        // Renamed properties take their type's name with Nullable unwrapped, e.g.
                        // an int? property is written under "Int32".
                        propName = (Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType).Name;
                    }
                    
                    jObject.Add(propName, token);
                }
            }
            jObject.WriteTo(writer);
        }

        public override bool CanRead => true;

        public override object? ReadJson(JsonReader reader, Type objectType, object? value, JsonSerializer serializer)
        {
            object? obj = null;

            if (reader.TokenType != JsonToken.Null)
            {
                JToken jObj = JToken.Load(reader);
                // objectType needs a public parameterless constructor, and the cast to JProperty
                // below assumes the token is a JSON object.
                obj = Activator.CreateInstance(objectType);

                foreach (var jObject in jObj)
                {
                    var jProperty = (JProperty)jObject;
                    var propInfo = objectType.GetProperty(jProperty.Name);
                    if (propInfo == null)
                    {
                        // An unmatched name is treated as a renamed property: objectType must be
                        // generic, and its first type argument is the type to read, e.g. Orders
                        // for Wrapper<Orders>.
                        Type wrapperType = objectType.UnderlyingSystemType.GenericTypeArguments[0];
                        var propInfoList = objectType.GetProperties().FirstOrDefault(p => p.GetCustomAttributes<JsonChangePropertyNameAttribute>().FirstOrDefault() != null);
                        // When that type's base type is an array or a List<>, the value is read
                        // element by element into a new instance of it; e.g. Orders : List<Order>
                        // gives realType Order.
                        if (wrapperType.BaseType.IsArray || wrapperType.BaseType.IsGenericType && wrapperType.BaseType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
                        {
                            Type realType = wrapperType.BaseType.UnderlyingSystemType.GenericTypeArguments[0];
                            var realTypeList = (System.Collections.IList)Activator.CreateInstance(wrapperType);
                            // Each element is turned back into text and deserialized on its own
                            // through JsonConvert, not through the serializer passed in.
                            foreach (var jValue in (System.Collections.Generic.IEnumerable<JToken>)jProperty.Value)
                            {
                                object realTypeObject = JsonConvert.DeserializeObject(jValue.ToString(), realType);
                                realTypeList.Add(realTypeObject);
                            }
                            propInfoList.SetValue(obj, realTypeList);
                        }
                        else if (jProperty.Value.GetType() == typeof(JValue))
                        {
                            // Outside the list case only a scalar or an object is read; any other
                            // token leaves the property unset.
                            propInfoList.SetValue(obj, GetValueFromJValue(jProperty, wrapperType));
                        }
                        else if (jProperty.Value.GetType() == typeof(JObject))
                        {
                            var propInfoListObject = JsonConvert.DeserializeObject(jProperty.Value.ToString(), wrapperType);
                            propInfoList.SetValue(obj, propInfoListObject);
                        }
                    }
                    else if (jProperty.Value.GetType() == typeof(JValue))
                    {
                        // A JSON null arrives here as a JValue and sets the property to null.
                        propInfo.SetValue(obj, GetValueFromJValue(jProperty, propInfo.PropertyType));
                    }
                    else if (jProperty.Value.GetType() == typeof(JObject) || jProperty.Value.GetType() == typeof(JArray))
                    {
                        // Objects and arrays are read by the property's type; any other token type
                        // leaves the property at its initial value.
                        var propInfoObject = JsonConvert.DeserializeObject(jProperty.Value.ToString(), propInfo.PropertyType);
                        propInfo.SetValue(obj, propInfoObject);
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Converts through the value's string form: e.g. 42 for an int? property becomes "42", the
        /// Nullable is unwrapped to Int32, and Convert.ChangeType returns 42. Guids and enums get
        /// their own parsers because ChangeType handles neither, and Enum.Parse accepts a name or a
        /// numeric string.
        /// </summary>
        private object? GetValueFromJValue(JProperty jProperty, Type type)
        {
            var value = ((JValue)jProperty.Value).Value?.ToString();
            if (value == null)
                return null;
            //Check if type is Nullable and get underlying type
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type switch
            {
                Type t when t == typeof(Guid) => Guid.Parse(value),
                Type t when t.IsEnum => Enum.Parse(t, value),
                _ => Convert.ChangeType(value, type),
            };
        }
    }
}
