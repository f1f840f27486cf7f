/*
 * Converts between streams, byte arrays and UTF-8 text, returning null or empty values for null
 * input. StringToStream and StreamToString form a round trip: text encoded as UTF-8 into a fresh
 * MemoryStream reads back the same through a UTF-8 reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TORVODEX.Shared.Extensions
{
    public static class StreamExtension
    {
        /// <summary>
        /// Stream To ByteArray
        /// </summary>
        /// <param name="stream">stream</param>
        /// <returns></returns>
        public static byte[] StreamToByteArray(this Stream stream)
        {
            MemoryStream memoryStream = null;
            byte[] returnValue = null;

            if (stream == null)
            {
                return null;
            }

            try
            {
                memoryStream = new MemoryStream();
                // Copying starts at the stream's current position, so a stream already partly read
                // yields only the rest. Read errors propagate because there is no catch, but the
                // buffer is still disposed.
                stream.CopyTo(memoryStream);
                returnValue = memoryStream.ToArray();
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Dispose();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Stream To String
        /// </summary>
        /// <param name="stream">stream</param>
        /// <returns></returns>
        public static string StreamToString(this Stream stream)
        {
            if (stream == null)
            {
                return string.Empty;
            }

            string value = string.Empty;
            try
            {
                // Disposing the reader also closes the caller's stream, so that stream cannot be
                // reused afterwards. Byte order marks are detected, and a read error gives an
                // empty string.
                using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
                {
                    value = streamReader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                value = string.Empty;
            }
            return value;
        }

        /// <summary>
        /// String To Stream
        /// </summary>
        /// <param name="text">Text</param>
        /// <returns></returns>
        public static Stream StringToStream(this string text)
        {
            // Null or empty text gives null, not an empty stream. The new stream starts at
            // position 0, and the caller owns and must dispose it.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            Stream stream = null;
            try
            {
                // UTF-8 keeps every character, and StreamToString reads back with UTF-8, so the
                // round trip matches.
                stream = new MemoryStream(Encoding.UTF8.GetBytes(text));                
            }
            catch (Exception)
            {
                stream = null;                
            }
            return stream;
        }
    }
}
