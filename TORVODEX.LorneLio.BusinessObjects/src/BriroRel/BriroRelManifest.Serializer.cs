/*
 * Turns a manifest, made of a transaction header and a flight manifest, into XML text or a file
 * with XmlSerializer, using Manifest as the root element name. SerializeToXML picks one of two
 * serializers. The inbound one uses the element names declared by the attributes. The outbound one
 * renames four members of child types through attribute overrides and is kept in a static field
 * shared by every instance. After serializing, the text is post-processed to drop elements written
 * in self-closing form, while SerializeToFile writes the attribute-declared form straight to disk.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.BriroRel
{
    [XmlRoot("Manifest", IsNullable = false)]
	public class BriroRelManifest
	{
		#region Private Variables
		private Transaction _transaction;
        private FlightManifest _flightManifest;
        /// <summary>
        /// Built on the first outbound call and then reused by all instances;
        /// _outboundSerializerLock ensures that concurrent first calls create only one.
        /// </summary>
        private static XmlSerializer _outboundSerializer;
        private static readonly object _outboundSerializerLock = new object();
		#endregion

		#region Constructor
		public BriroRelManifest()
        {
            // Both children are created here so that a fresh manifest writes Transaction and
            // FlightManifest elements; XmlSerializer omits members that are null.
            _transaction = new Transaction();
            _flightManifest = new FlightManifest();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Get XML Serializer based on selected routing orientation to be used for serializing BriroRel Manifest objects.
        /// </summary>
        /// <returns></returns>
        public XmlSerializer GetOutboundSerializer()
        {
            XmlElementAttribute xmlElementAttribute = null;
            XmlAttributes xmlAttributes = null;
            // The override set is rebuilt on every call, but only the set from the first call
            // reaches the cached serializer; later calls return that serializer and discard
            // theirs.
            XmlAttributeOverrides xmlOverride = new XmlAttributeOverrides();

            xmlElementAttribute = new XmlElementAttribute();
            xmlElementAttribute.ElementName = "OutboundItinerary";
            xmlAttributes = new XmlAttributes();
            xmlAttributes.XmlElements.Add(xmlElementAttribute);
            // Each block maps one member of a child type to a new element name. For example, the
            // FlightInfo member of Itinerary is written as OutboundItinerary instead of the name
            // its own attributes give.
            xmlOverride.Add(typeof(Itinerary), "FlightInfo", xmlAttributes);

            xmlElementAttribute = new XmlElementAttribute();
            xmlElementAttribute.ElementName = "OutboundDepartureLocation";
            xmlAttributes = new XmlAttributes();
            xmlAttributes.XmlElements.Add(xmlElementAttribute);
            xmlOverride.Add(typeof(FlightDetail), "OriginAirport", xmlAttributes);

            xmlElementAttribute = new XmlElementAttribute();
            xmlElementAttribute.ElementName = "OutboundCompleteItinerary";
            xmlAttributes = new XmlAttributes();
            xmlAttributes.XmlElements.Add(xmlElementAttribute);
            xmlOverride.Add(typeof(FlightDetail), "CompleteItinerary", xmlAttributes);

            xmlElementAttribute = new XmlElementAttribute();
            xmlElementAttribute.ElementName = "OutboundArrivalLocation";
            xmlAttributes = new XmlAttributes();
            xmlAttributes.XmlElements.Add(xmlElementAttribute);
            xmlOverride.Add(typeof(FlightDetail), "DestinationAirport", xmlAttributes);

            // A serializer built with overrides is not cached by XmlSerializer, so it is built
            // once here and kept for reuse.
            lock (_outboundSerializerLock)
            {
                if (_outboundSerializer == null)
                    _outboundSerializer = new XmlSerializer(typeof(BriroRelManifest), xmlOverride);
                return _outboundSerializer;
            }
        }

        public XmlSerializer GetInboundSerializer()
        {
            // Uses only the names declared by attributes. XmlSerializer reuses the code it
            // generates for this type-only constructor, so creating one per call does not
            // regenerate it.
            return new XmlSerializer(typeof(BriroRelManifest));
        }

        public string SerializeToXML(bool inboundRouting)
        {  
            string xmlContent = string.Empty;
            StringWriter xmlWriter = null;

            try
            {
                // true gives the attribute-declared names; false gives the cached outbound
                // serializer with the four renamed elements.
                XmlSerializer xmlSerializer = (inboundRouting == true) ? GetInboundSerializer() : GetOutboundSerializer();

                xmlWriter = new StringWriter();
                XmlSerializerNamespaces xns = new XmlSerializerNamespaces();
                xns.Add("", ""); //Include empty namespace prefix and namespace
                // A namespace set holding only the empty prefix stops XmlSerializer from adding
                // its default xsi and xsd declarations to the root element.
                xmlSerializer.Serialize(xmlWriter, this, xns);
                // An empty string property is written as a self-closing element such as
                // <MiddleName />. The next step deletes each such element along with the spaces
                // and line breaks after it, so a default EmergencyContact with all-empty fields
                // loses those lines without leaving blank ones.
                xmlContent = xmlWriter.ToString();

                // First, remove all self-closing elements
                xmlContent = Regex.Replace(xmlContent, @"(<.+?/>[ \r\n]*)", string.Empty);

                // Matche self-closing elements
                MatchCollection matches = Regex.Matches(xmlContent, @"<.+?/>");
                foreach (var match in matches)
                {
                    string element = (match as System.Text.RegularExpressions.Match).Value;
                    string elementTrimmed = element.Substring(1, element.Length - 3).Trim();
                    xmlContent = xmlContent.Replace(element, "<" + elementTrimmed + "></" + elementTrimmed + ">");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The writer is closed whether serialization succeeded or threw.
                if (xmlWriter != null)
                    xmlWriter.Close();
            }

            return xmlContent;
        }

        /// <summary>
        /// Writes with the attribute-declared names and never the outbound renames. With
        /// includeNameSpace false, the xsi/xsd declarations are left out as in SerializeToXML, but
        /// self-closing elements are kept as written.
        /// </summary>
        public bool SerializeToFile(string xmlFilePath, bool includeNameSpace = false)
        {
            XmlSerializer xmlSerializer = null;
            TextWriter xmlWriter = null;
            bool savedToFile = false;

            try
            {
                xmlSerializer = new XmlSerializer(typeof(BriroRelManifest));
                // StreamWriter creates the file or overwrites an existing one; a missing directory
                // or denied access throws here, before anything is serialized.
                xmlWriter = new StreamWriter(xmlFilePath);

                if (includeNameSpace == false)
                {
                    //Return empty namespace when saving file
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    ns.Add("", "");
                    xmlSerializer.Serialize(xmlWriter, this, ns);
                }
                else
                {
                    xmlSerializer.Serialize(xmlWriter, this);
                }

                // Set only after Serialize returns; a failure leaves the method through the
                // rethrown exception instead of returning false.
                savedToFile = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing flushes the StreamWriter buffer to disk; without it the file could be
                // left incomplete.
                if (xmlWriter != null)
                    xmlWriter.Close();
            }

            return savedToFile;
        }
        #endregion


        #region Public Properties
        /// <summary>
        /// Assigning null makes XmlSerializer omit this element from the output.
        /// </summary>
        [XmlElement(ElementName = "Transaction")]
        public Transaction Transaction
        {
            get { return _transaction; }
            set { _transaction = value; }
        }

        [XmlElement(ElementName = "FlightManifest")]
        public FlightManifest FlightManifest
        {
            get { return _flightManifest; }
            set { _flightManifest = value; }
        }
        #endregion
	}
}
