/*
 * Helpers around XmlSerializer and XmlReader for turning objects into XML strings and back,
 * reading a document's root element name and pretty-printing XML. Serialize and Deserialize let
 * every failure reach the caller, while GetXmlRootElement and FormatXml fall back to an empty
 * string or to the input.
 */
using System;
using System.Dynamic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace TORVODEX.Shared.Serialization
{
    public class XmlSerialization
    {
        /// <summary>
        /// MoveToContent skips the declaration, comments and whitespace, so Name is the first
        /// element's name with any prefix included; null or malformed input returns an empty
        /// string.
        /// </summary>
        public static string GetXmlRootElement(string xml)
        {
            string rootElement = string.Empty;

            try
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
                {
                    reader.MoveToContent();
                    rootElement = reader.Name;
                }
            }
            catch (Exception)
            {
                rootElement = string.Empty;
            }

            return rootElement;
        }

        public static string Serialize(object objectToSerialize, bool includeXmlDeclaration = true, bool includeNameSpace= false, bool removeEmptySegments = false)
        {
            XmlSerializer xmlSerializer = null;
            MemoryStream memoryStream = null;
            XmlWriter xmlWriter = null;
            XmlWriterSettings xmlWriterSettings = null;
            string xmlString = string.Empty;
            try
            {
                if (objectToSerialize == null)
                    throw new ArgumentNullException("objectToSerialize");

                xmlSerializer = new XmlSerializer(objectToSerialize.GetType());
                memoryStream = new MemoryStream();
                xmlWriterSettings = new XmlWriterSettings();
                // Writing no byte-order mark keeps the decoded string from starting with one.
                xmlWriterSettings.Encoding = new UTF8Encoding(false);
                xmlWriterSettings.Indent = true;
                xmlWriterSettings.OmitXmlDeclaration = !includeXmlDeclaration;

                xmlWriter = XmlWriter.Create(memoryStream, xmlWriterSettings);

                if (!includeNameSpace)
                {
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to no namespace stops XmlSerializer from adding the
                    // xsi and xsd declarations to the root.
                    ns.Add("", "");
                    xmlSerializer.Serialize(xmlWriter, objectToSerialize, ns);
                }
                else
                {
                    xmlSerializer.Serialize(xmlWriter, objectToSerialize);
                }

                xmlString = Encoding.UTF8.GetString(memoryStream.ToArray());

                if (removeEmptySegments)
                {
                    // Removes self-closing elements without attributes, such as <Notes />.
                    xmlString = Regex.Replace(xmlString, @"<\w*\s*/>", string.Empty);
                    // Removes open and close pairs with only spaces or line breaks between them,
                    // e.g. <Notes> and </Notes> on two lines. It runs once, so <A><B></B></A>
                    // keeps <A></A>, but <A><B /></A> loses both because the previous step empties
                    // A first. Only tag names made of word characters match.
                    xmlString = Regex.Replace(xmlString, @"<(?<xmlTag>\w+?)>[ \r\n]*</\k<xmlTag>>", string.Empty);
                    // Deletes the whitespace-only lines left behind by the removals.
                    xmlString = Regex.Replace(xmlString, @"^[ \t\s]*$\n", string.Empty, RegexOptions.Multiline);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The stream is closed on success and failure alike.
                if (memoryStream != null)
                {
                    memoryStream.Close();
                    memoryStream.Dispose();
                }
            }

            return xmlString;
        }

        public static object Deserialize(string xml, Type objectType)
        {
            XmlSerializer serializer = null;
            object obj = null;

            try
            {
                // The XML text is encoded to UTF-8 bytes for the serializer, and a malformed
                // document throws InvalidOperationException, which reaches the caller.
                serializer = new XmlSerializer(objectType);
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                {
                    obj = serializer.Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return obj;
        }

        /// <summary>
        /// Re-indents well-formed XML through XDocument, whose ToString drops any XML declaration;
        /// input that fails to parse is returned unchanged.
        /// </summary>
        public static string FormatXml(string xml)
        {
            var returnXml = string.Empty;
            try
            {
                returnXml = XDocument.Parse(xml).ToString();
            }
            catch (Exception)
            {
                returnXml = xml;
            }
            return returnXml;
        }
    }
}
