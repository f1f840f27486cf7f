/*
 * Wraps BinaryFormatter to turn an object into a MemoryStream and back, logging failures and
 * returning null instead of throwing. The object graph must be marked serializable for
 * BinaryFormatter to accept it.
 */
using TORVODEX.Shared.Enums;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace TORVODEX.Shared.Serialization
{
    public class BinarySerialization
    {
        public static MemoryStream Serialize(object objectToSerialize)
        {
            MemoryStream dataStream = null;
            try
            {
                dataStream = new MemoryStream();
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // The stream is left positioned at its end, so callers must set Position to 0
                // before reading it or passing it to Deserialize.
                binaryFormatter.Serialize(dataStream, objectToSerialize);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, $"Failed to serialize binary object of type {objectToSerialize.ToString()}.", ex);
                dataStream = null;
            }

            return dataStream;
        }

        public static object Deserialize(MemoryStream dataStream)
        {
            object obj = null;
            try
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // Reads from the stream's current position, not from its start.
                obj = binaryFormatter.Deserialize(dataStream);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, $"Failed to deserialize binary object.", ex);
                obj = null;
            }

            return obj;
        }
    }
}
