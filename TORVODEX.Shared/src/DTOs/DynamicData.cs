using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.DTOs
{
    /// <summary>
    /// A bag of named values read and written as dynamic members (data.Name) or by key (data["Name"],
    /// data[SomeEnum.Name]). A member that was never set reads as null instead of throwing.
    /// Binary serialization writes each value under its name (DynamicObject itself is not
    /// serializable).
    /// </summary>
    [Serializable]
    public class DynamicData : DynamicObject, ISerializable
    {
        private readonly Dictionary<string, DynamicDataValue> properties = new Dictionary<string, DynamicDataValue>();

        public DynamicData()
        {
        }

        protected DynamicData(SerializationInfo info, StreamingContext context)
        {
            foreach (SerializationEntry entry in info)
            {
                SetValue(entry.Name, entry.Value);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (KeyValuePair<string, DynamicDataValue> property in properties)
            {
                info.AddValue(property.Key, property.Value.Value);
            }
        }

        /// <summary>
        /// The values in the order they were first set.
        /// </summary>
        public IEnumerable<KeyValuePair<string, DynamicDataValue>> Properties
        {
            get { return properties; }
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return properties.Keys;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = GetValue(binder.Name);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            SetValue(binder.Name, value);
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            result = GetValue(indexes[0]?.ToString());
            return true;
        }

        public override bool TrySetIndex(SetIndexBinder binder, object[] indexes, object value)
        {
            SetValue(indexes[0]?.ToString(), value);
            return true;
        }

        private object GetValue(string name)
        {
            DynamicDataValue value;
            return name != null && properties.TryGetValue(name, out value) ? value.Value : null;
        }

        private void SetValue(string name, object value)
        {
            DynamicDataValue current;
            if (properties.TryGetValue(name, out current))
            {
                current.Value = value;
            }
            else
            {
                properties.Add(name, new DynamicDataValue { Value = value });
            }
        }
    }

    /// <summary>
    /// One value held by <see cref="DynamicData"/>.
    /// </summary>
    [Serializable]
    public class DynamicDataValue
    {
        public object Value { get; set; }
    }
}
