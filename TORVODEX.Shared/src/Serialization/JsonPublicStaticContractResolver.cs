/*
 * Contract resolver that serializes a type's public static properties and fields, inherited ones
 * included, in place of its instance members.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORVODEX.Shared.Serialization
{
    public class JsonPublicStaticContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Each member is marked readable and writable so it is both written out and filled on
        /// read; instance properties and fields get no contract entries at all.
        /// </summary>
        protected override IList<JsonProperty> CreateProperties(System.Type type, MemberSerialization memberSerialization)
        {
            List<JsonProperty> props = type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                        .Select(p => base.CreateProperty(p, memberSerialization))
                        .Union(type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                        .Select(f => base.CreateProperty(f, memberSerialization)))
                        .ToList();
            props.ForEach(p => { p.Writable = true; p.Readable = true; });
            return props;
        }
    }
}
