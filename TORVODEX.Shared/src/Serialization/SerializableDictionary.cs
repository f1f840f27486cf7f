/*
 * Lets a generic dictionary go through XmlSerializer by implementing IXmlSerializable. WriteXml
 * and ReadXml share one item, key, value layout in the same order, so a change to one must be
 * matched in the other. The protected constructor passes binary serialization data on to
 * Dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TORVODEX.Shared.Serialization
{
    /// <summary>
    /// A dictionary that XmlSerializer can write and read: each entry becomes
    /// &lt;item&gt;&lt;key&gt;...&lt;/key&gt;&lt;value&gt;...&lt;/value&gt;&lt;/item&gt;, keys and values written with
    /// their own XmlSerializer (so values may be dictionaries again).
    /// </summary>
    [Serializable]
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public SerializableDictionary()
        {
        }

        protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            // Must be read before moving on: an empty <dictionary/> has no end tag, so the final
            // ReadEndElement has to be skipped for it.
            bool isEmpty = reader.IsEmptyElement;

            reader.Read();
            if (isEmpty)
            {
                return;
            }

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Add throws on a duplicate key, so XML that repeats a key fails to load.
                this.Add(key, value);

                reader.ReadEndElement();
                // Skips whitespace between items so the loop test sees the next item or the
                // wrapper's end tag.
                reader.MoveToContent();
            }
            // Consumes the wrapper's end tag, leaving the reader after this element for the
            // caller.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the items; the caller's serializer writes the surrounding element, which
        /// ReadXml expects and consumes.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (KeyValuePair<TKey, TValue> entry in this)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, entry.Key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, entry.Value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
    }
}
