/*
 * Holds message data as plain properties and can rebuild a MessageInfo from XML text. MessageInfo
 * carries scalar settings plus a list of MessagePectabInfo entries. Its XmlElement names match the
 * element names its string constructor reads, so XML in the layout XmlSerializer writes for the
 * class can be read back by that constructor. Parsing is forgiving: each bad element is logged and
 * skipped, leaving its default, and text that cannot be read as XML leaves every default in place.
 * PrintQueue, PrintQueueList and RemoteCheckInProperties are separate holders that only store
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// [Serializable] lets binary formatters copy the private fields, while the XmlElement
    /// attributes fix the element names used by XmlSerializer. The field defaults below are what a
    /// caller sees for any element the XML omits or fails to parse.
    /// </summary>
    [Serializable]
    public class MessageInfo
    {
        /// <summary>
        /// Every field starts non-null (empty string, Guid.Empty, false, an empty list or a fixed
        /// number), so readers need no null checks unless a setter is handed null.
        /// </summary>
        private Guid _batchId = Guid.Empty;
        private PrinterType _type = PrinterType.InkJet;
        private ActionType _action = ActionType.None;
        private string _printerQueue = string.Empty;
        private string _ip = string.Empty;
        private string _port = string.Empty;
        private bool _useComPort = false;
        private string _comPort = string.Empty;
        /// <summary>
        /// Starts as an empty list; the XML constructor appends to it rather than replacing it.
        /// </summary>
        private List<MessagePectabInfo> _pectabs = new List<MessagePectabInfo>();
        private string _carrierCode = string.Empty;
        private string _originIATA = string.Empty;
        private Guid _flightID = Guid.Empty;
        /// <summary>
        /// Stored as int but exposed as byte; because the only setter takes a byte, the value stays
        /// within 0 to 255 and the getter's cast loses nothing.
        /// </summary>
        private int _flightSegmentNo = 1;
        private string _loadPectab = string.Empty;
        private string _logo = string.Empty;
        private string _reportData = string.Empty;
        private string _err = string.Empty;
        private bool _passportConnected = false;
        private string _passportData = string.Empty;
        private bool _barcodeConnected = false;
        private string _barcodeData = string.Empty;
        private string _username = string.Empty;
        private bool _clearPrinters = false;
        /// <summary>
        /// Stays at this value when no AEAContext element is present or its text is not a valid
        /// integer.
        /// </summary>
        private int _aeaContext = 999;
        private string _arincATB = string.Empty;
        private string _arincBTP = string.Empty;
        private string _arincOCR = string.Empty; 
        private string _arincBCR = string.Empty;
        private string _other1 = string.Empty;
        private string _other2 = string.Empty;
        private string _other3 = string.Empty;

        public MessageInfo()
        {
        }
        /// <summary>
        /// Builds the object by walking elements by name instead of using XmlSerializer. The
        /// StringReader is created outside the try, so a null string throws ArgumentNullException
        /// to the caller instead of being logged.
        /// </summary>
        public MessageInfo(string xmlMessage) : this()
        {
            using (StringReader sr = new StringReader(xmlMessage))
            {
                try
                {
                    // DTD processing is prohibited and no resolver is set, so a DOCTYPE makes the
                    // reader throw (caught and logged below) and no external entities are fetched.
                    XPathDocument xpd = new XPathDocument(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                    // The // path finds the first MessageInfo element at any depth, so it may be
                    // the root or wrapped in another element; if none exists, or it has no
                    // children, every property keeps its default.
                    XPathNavigator xpn = xpd.CreateNavigator().SelectSingleNode("//MessageInfo");
                    if (xpn != null && xpn.HasChildren)
                    {
                        // Only direct element children are visited. Unknown names fall through the
                        // switch and are ignored, and a repeated name is assigned again, so the
                        // last one wins.
                        IEnumerator enumChildNodes = xpn.SelectChildren(XPathNodeType.Element).GetEnumerator();
                        while (enumChildNodes.MoveNext())
                        {
                            XPathNavigator child = (XPathNavigator)enumChildNodes.Current;
                            // Per-element try: a bad value is logged and the loop moves on, so one
                            // malformed field does not discard the fields around it.
                            try
                            {
                                switch (child.Name)
                                {
                                    // Guid.Parse throws on a malformed value such as 'abc'; the
                                    // catch logs it and BatchId stays Guid.Empty.
                                    case "BatchId":
                                        BatchId = Guid.Parse(child.Value);
                                        break;
                                    // Case labels must match the XmlElement names on the
                                    // properties: Type is written as PrinterType and Action as
                                    // ActionType. Enum.Parse here is case-sensitive and also
                                    // accepts a numeric string.
                                    case "PrinterType":
                                        Type = (PrinterType)Enum.Parse(typeof(PrinterType), child.Value);
                                        break;
                                    case "ActionType":
                                        Action = (ActionType)Enum.Parse(typeof(ActionType), child.Value);
                                        break;
                                    case "PrinterQueue":
                                        PrinterQueue = child.Value;
                                        break;
                                    case "IP":
                                        IP = child.Value;
                                        break;
                                    case "Port":
                                        Port = child.Value;
                                        break;
                                    // bool.Parse accepts 'true' or 'false' in any case, as
                                    // XmlSerializer writes them, but '1' or '0' throw and leave
                                    // the default false.
                                    case "UseComPort":
                                        UseComPort= bool.Parse(child.Value);
                                        break;
                                    case "ComPort":
                                        ComPort = child.Value;
                                        break;
                                    case "Pectabs":
                                        if (child.HasChildren)
                                        {
                                            // The path starts with //, so it searches from the
                                            // document root and gathers every MessagePectabInfo
                                            // under any Pectabs element, not only those below this
                                            // child.
                                            IEnumerator enumGrandChildNodes = child.Select("//Pectabs//MessagePectabInfo").GetEnumerator();
                                            while (enumGrandChildNodes.MoveNext())
                                            {
                                                XPathNavigator grandChild = (XPathNavigator)enumGrandChildNodes.Current;
                                                // An entry element with no child nodes is skipped
                                                // and adds nothing to the list.
                                                if (grandChild.HasChildren)
                                                {
                                                    MessagePectabInfo pci = new MessagePectabInfo();
                                                    IEnumerator e = grandChild.SelectChildren(XPathNodeType.Element).GetEnumerator();
                                                    while (e.MoveNext())
                                                    {
                                                        XPathNavigator greatGrandChild = (XPathNavigator)e.Current;
                                                        // A bad field inside an entry is logged on its own;
                                                        // the entry is still added with that field at its
                                                        // default.
                                                        try
                                                        {
                                                            switch (greatGrandChild.Name)
                                                            {
                                                                case "PaxId":
                                                                    pci.PaxId = Guid.Parse(greatGrandChild.Value);
                                                                    break;
                                                                case "PaxFullName":
                                                                    pci.PaxFullName = greatGrandChild.Value;
                                                                    break;
                                                                case "PrintResult":
                                                                    pci.PrintResult = Boolean.Parse(greatGrandChild.Value);
                                                                    break;
                                                                case "PrintError":
                                                                    pci.PrintError = greatGrandChild.Value;
                                                                    break;
                                                                case "PectabData":
                                                                    pci.PectabData = greatGrandChild.Value;
                                                                    break;
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            Logger.Log(LoggerLevel.Error, string.Format("Error parsing MessagePectabInfo element name: {0}, value: {1}", greatGrandChild.Name, greatGrandChild.Value), ex);
                                                        }
                                                    }
                                                    // Appended to the list the parameterless constructor
                                                    // left empty.
                                                    this.Pectabs.Add(pci);
                                                }
                                            }
                                        }
                                        break;
                                    case "CarrierCode":
                                        CarrierCode = child.Value;
                                        break;
                                    case "OriginIATA":
                                        OriginIATA = child.Value;
                                        break;
                                    case "FlightId":
                                        FlightId = Guid.Parse(child.Value);
                                        break;
                                    // Byte.Parse rejects anything outside 0 to 255; for '300' the
                                    // OverflowException is caught and FlightSegmentNo stays 1.
                                    case "FlightSegmentNo":
                                        FlightSegmentNo = Byte.Parse(child.Value);
                                        break;
                                    case "LoadPectab":
                                        LoadPectab = child.Value;
                                        break;
                                    case "Logo":
                                        this.Logo = child.Value;
                                        break;
                                    case "ReportData":
                                        ReportData = child.Value;
                                        break;
                                    case "Err":
                                        Err = child.Value;
                                        break;
                                    case "PassportConnected":
                                        PassportConnected = Boolean.Parse(child.Value);
                                        break;
                                    case "PassportData":
                                        PassportData = child.Value;
                                        break;
                                    case "BarcodeConnected":
                                        BarcodeConnected = Boolean.Parse(child.Value);
                                        break;
                                    case "BarcodeData":
                                        BarcodeData = child.Value;
                                        break;
                                    case "Username":
                                        Username = child.Value;
                                        break;
                                    case "ClearPrinters":
                                        ClearPrinters = Boolean.Parse(child.Value);
                                        break;
                                    case "ArincATB":
                                        ArincATB = child.Value;
                                        break;
                                    case "ArincBTP":
                                        ArincBTP = child.Value;
                                        break;
                                    case "ArincOCR":
                                        ArincOCR = child.Value;
                                        break;
                                    case "ArincBCR":
                                        ArincBCR = child.Value;
                                        break;
                                    // ValueAsInt converts with XML integer rules; a value such as
                                    // '12.5' throws, is logged, and AEAContext stays 999.
                                    case "AEAContext":
                                        AEAContext = child.ValueAsInt;
                                        break;
                                    case "Other1":
                                        Other1 = child.Value;
                                        break;
                                    case "Other2":
                                        Other2 = child.Value;
                                        break;
                                    case "Other3":
                                        Other3 = child.Value;
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Logs the failing element's name and raw value, then continues
                                // with the next sibling.
                                Logger.Log(LoggerLevel.Error, string.Format("Error parsing MessageInfo element name: {0}, value: {1}", child.Name, child.Value), ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reached when the text is not well-formed XML or contains a DTD.
                    // XPathDocument reads the whole input before any property is set, so the
                    // object comes back with every default and the full input goes to the log.
                    Logger.Log(LoggerLevel.Error, "Error initializing MessageInfo object from XML:" + Environment.NewLine + xmlMessage, ex);
                }
            }
        }

        [XmlElement("BatchId")]
        public Guid BatchId 
        {
            get { return _batchId; }
            set { _batchId = value; }
        }

        [XmlElement("PrinterType")]
        public PrinterType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [XmlElement("ActionType")]
        public ActionType Action
        {
            get { return _action; }
            set { _action = value; }
        }

        [XmlElement("PrinterQueue")]
        public string PrinterQueue
        {
            get { return _printerQueue; }
            set { _printerQueue = value; }
        }

        [XmlElement("IP")]
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }

        [XmlElement("Port")]
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        [XmlElement("UseComPort")]
        public bool UseComPort
        {
            get { return _useComPort; }
            set { _useComPort = value; }
        }

        [XmlElement("ComPort")]
        public string ComPort
        {
            get { return _comPort; }
            set { _comPort = value; }
        }

        /// <summary>
        /// No XmlElement attribute here: XmlSerializer writes the list as a Pectabs element holding
        /// one MessagePectabInfo element per item, the layout the XML constructor searches for. The
        /// setter replaces the whole list and accepts null.
        /// </summary>
        public List<MessagePectabInfo> Pectabs
        {
            get { return _pectabs; }
            set { _pectabs = value; }
        }

        [XmlElement("CarrierCode")]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        [XmlElement("OriginIATA")]
        public string OriginIATA
        {
            get { return _originIATA; }
            set { _originIATA = value; }
        }

        [XmlElement("FlightId")]
        public Guid FlightId
        {
            get { return _flightID; }
            set { _flightID = value; }
        }

        [XmlElement("FlightSegmentNo")]
        public byte FlightSegmentNo
        {
            get { return (byte)_flightSegmentNo; }
            set { _flightSegmentNo = value; }
        }

        [XmlElement("LoadPectab")]
        public string LoadPectab
        {
            get { return _loadPectab; }
            set { _loadPectab = value; }
        }

        [XmlElement("Logo")]
        public string Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }

        [XmlElement("ReportData")]
        public string ReportData
        {
            get { return _reportData; }
            set { _reportData = value; }
        }

        [XmlElement("Err")]
        public string Err
        {
            get { return _err; }
            set { _err = value; }
        }

        [XmlElement("PassportConnected")]
        public bool PassportConnected
        {
            get { return _passportConnected; }
            set { _passportConnected = value; }
        }

        [XmlElement("PassportData")]
        public string PassportData
        {
            get { return _passportData; }
            set { _passportData = value; }
        }

        [XmlElement("BarcodeConnected")]
        public bool BarcodeConnected
        {
            get { return _barcodeConnected; }
            set { _barcodeConnected = value; }
        }

        [XmlElement("BarcodeData")]
        public string BarcodeData
        {
            get { return _barcodeData; }
            set { _barcodeData = value; }
        }

        [XmlElement("Username")]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        [XmlElement("ClearPrinters")]
        public bool ClearPrinters
        {
            get { return _clearPrinters; }
            set { _clearPrinters = value; }
        }

        [XmlElement("ArincATB")]
        public string ArincATB
        {
            get { return _arincATB; }
            set { _arincATB = value; }
        }

        [XmlElement("ArincBTP")]
        public string ArincBTP
        {
            get { return _arincBTP; }
            set { _arincBTP = value; }
        }

        [XmlElement("ArincOCR")]
        public string ArincOCR
        {
            get { return _arincOCR; }
            set { _arincOCR = value; }
        }

        [XmlElement("ArincBCR")]
        public string ArincBCR
        {
            get { return _arincBCR; }
            set { _arincBCR = value; }
        }

        [XmlElement("AEAContext")]
        public int AEAContext
        {
            get { return _aeaContext; }
            set { _aeaContext = value; }
        }

        [XmlElement("Other1")]
        public string Other1
        {
            get { return _other1; }
            set { _other1 = value; }
        }

        [XmlElement("Other2")]
        public string Other2
        {
            get { return _other2; }
            set { _other2 = value; }
        }

        [XmlElement("Other3")]
        public string Other3
        {
            get { return _other3; }
            set { _other3 = value; }
        }
    }

    /// <summary>
    /// One entry of the Pectabs list: an id, a name, a result flag, an error text and a data
    /// string, defaulting to Guid.Empty, empty strings and false.
    /// </summary>
    [Serializable]
    public class MessagePectabInfo
    {
        private Guid _paxId = Guid.Empty;
        private string _paxFullName = string.Empty;
        private bool _printResult = false;
        private string _printError = string.Empty;
        private string _pectabData = string.Empty;

        public MessagePectabInfo()
        {
        }

        /// <summary>
        /// Sets only PaxId and PectabData; PaxFullName, PrintResult and PrintError keep their
        /// defaults.
        /// </summary>
        public MessagePectabInfo(Guid id, string data) : this()
        {
            _paxId = id;
            _pectabData = data;
        }

        [XmlElement("PaxId")]
        public Guid PaxId
        {
            get { return _paxId; }
            set { _paxId = value; }
        }

        [XmlElement("PaxFullName")]
        public string PaxFullName
        {
            get { return _paxFullName; }
            set { _paxFullName = value; }
        }

        [XmlElement("PrintResult")]
        public bool PrintResult
        {
            get { return _printResult; }
            set { _printResult = value; }
        }

        [XmlElement("PrintError")]
        public string PrintError
        {
            get { return _printError; }
            set { _printError = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this derived text out of serialized XML, and the XML constructor never
        /// reads it.
        /// </summary>
        [XmlIgnore]
        public string PrintErrorDescription
        {
            get 
            {
                // Null or empty error text gives a generic prompt. Text containing ERR5 anywhere,
                // matched case-sensitively, maps to the paper message, so 'ERR5:01' yields
                // 'printer is out of paper / printer jam' while 'err5' is returned unchanged. Any
                // other text is returned as is.
                if (string.IsNullOrEmpty(_printError))
                    return "check printer status";
                else if (_printError.Contains("ERR5"))
                    return "printer is out of paper / printer jam";
                else
                    return _printError;
            }
        }

        [XmlElement("PectabData")]
        public string PectabData
        {
            get { return _pectabData; }
            set { _pectabData = value; }
        }
    }

    /// <summary>
    /// Plain holder pairing a Guid with two free-form strings; nothing checks their values, and it
    /// has no serialization attributes.
    /// </summary>
    public class PrintQueue
    {
        private Guid _id = Guid.Empty;
        private string _action = string.Empty;
        private string _status = string.Empty;

        public PrintQueue()
        {
        }

        public Guid ID 
        { 
            get{ return _id; } 
            set { _id = value; }
        }

        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public string Status
        {
            get{ return _status; }
            set { _status = value; }
        }
    }

    /// <summary>
    /// Maps a string key to a list of PrintQueue entries. It adds no members, so all behavior,
    /// including Add throwing on a duplicate key, comes from Dictionary.
    /// </summary>
    public class PrintQueueList : Dictionary<string, List<PrintQueue>> { }

    /// <summary>
    /// Groups a check-in type, two integer times and a report format; the parameterless constructor
    /// leaves CheckInType.NotSet and both times at 0.
    /// </summary>
    public class RemoteCheckInProperties
    {
        private CheckInType _checkInType = CheckInType.NotSet;
        private int _checkInOpenTime = 0;
        private int _checkInCloseTime = 0;
        private string _boardingPassReportFormat = string.Empty;

        public RemoteCheckInProperties()
        {
        }

        /// <summary>
        /// Copies the four arguments as given; nothing checks that the open time precedes the close
        /// time or that the format is non-null.
        /// </summary>
        public RemoteCheckInProperties(CheckInType checkInType, int checkInOpenTime, int checkInCloseTime, string boardingPassReportFormat)
        {
            _checkInType = checkInType;
            _checkInOpenTime = checkInOpenTime;
            _checkInCloseTime = checkInCloseTime;
            _boardingPassReportFormat = boardingPassReportFormat;
        }

        public CheckInType CheckInType
        {
            get { return _checkInType; }
            set { _checkInType = value; }
        }

        public int CheckInOpenTime
        {
            get { return _checkInOpenTime; }
            set { _checkInOpenTime = value; }

        }

        public int CheckInCloseTime
        {
            get { return _checkInCloseTime; }
            set { _checkInCloseTime = value; }
        }

        public string BoardingPassReportFormat
        {
            get { return _boardingPassReportFormat; }
            set { _boardingPassReportFormat = value; }
        }
    }
}
