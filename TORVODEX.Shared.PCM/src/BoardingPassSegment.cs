/*
 * Holds the fields of one flight leg read from a boarding pass barcode. Each string setter
 * normalizes its input, and ToString renders the fields as labelled lines. The barcode parser
 * fills instances and its validation checks them. There is no constructor, so a string property
 * that is never assigned stays null rather than empty.
 */
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace TORVODEX.Shared.PCM
{
    [Serializable]
    [DataContract(Name = "BoardingPassSegment")]
    public class BoardingPassSegment
    {
        /// <summary>
        /// One-based position of this segment in parse order, assigned by the parser.
        /// </summary>
        private short _segmentNo;
        private string _operatingCarrierCode;
        private string _marketingCarrierCode;
        private string _issuerCarrierCode;
        private string _flightNo;
        private DateTime? _flightDate;
        private string _name;
        private string _recordLocator;
        private short _seqNo;
        private string _origin;
        private string _destination;
        private string _fareClass;
        private string _seatNo;

        [DataMember]
        public short SegmentNo
        {
            get { return _segmentNo; }
            set { _segmentNo = value; }
        }

        [DataMember]
        public string OperatingCarrierCode
        {
            get { return _operatingCarrierCode; }
            set
            {
                // Null becomes empty, then the value is trimmed and upper-cased. Every string
                // setter in this class follows the same rule, so a value can read back differently
                // from what was assigned: ' ab1 ' reads back as 'AB1'.
                value = value ?? string.Empty;
                _operatingCarrierCode = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string MarketingCarrierCode
        {
            get { return _marketingCarrierCode; }
            set
            {
                value = value ?? string.Empty;
                _marketingCarrierCode = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string IssuerCarrierCode
        {
            get { return _issuerCarrierCode; }
            set
            {
                value = value ?? string.Empty;
                _issuerCarrierCode = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string FlightNo
        {
            get { return _flightNo; }
            set
            {
                value = value ?? string.Empty;
                _flightNo = value.Trim().ToUpper();
            }
        }

        /// <summary>
        /// Nullable so an absent date stays distinct from a real one; validation treats null as
        /// missing.
        /// </summary>
        [DataMember]
        public DateTime? FlightDate
        {
            get { return _flightDate; }
            set { _flightDate = value; }
        }

        /// <summary>
        /// Filled from the PNR group of the segment pattern and checked for emptiness by
        /// validation.
        /// </summary>
        [DataMember]
        public string RecordLocator
        {
            get { return _recordLocator; }
            set
            {
                value = value ?? string.Empty;
                _recordLocator = value.Trim().ToUpper();
            }
        }

        /// <summary>
        /// Validation treats 0 as missing, so 0 should not be used as a real sequence number.
        /// </summary>
        [DataMember]
        public short SeqNo
        {
            get { return _seqNo; }
            set { _seqNo = value; }
        }

        [DataMember]
        public string Origin
        {
            get { return _origin; }
            set
            {
                value = value ?? string.Empty;
                _origin = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string Destination
        {
            get { return _destination; }
            set
            {
                value = value ?? string.Empty;
                _destination = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string FareClass
        {
            get { return _fareClass; }
            set
            {
                value = value ?? string.Empty;
                _fareClass = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string SeatNo
        {
            get { return _seatNo; }
            set
            {
                value = value ?? string.Empty;
                _seatNo = value.Trim().ToUpper();
            }
        }

        /// <summary>
        /// Builds one line per field, each ended by AppendLine's newline, the last line included.
        /// The marketing and issuer carrier codes and the segment number are not printed.
        /// </summary>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();

            output.AppendLine($"PNR: {RecordLocator}");
            output.AppendLine($"Origin: {Origin}");
            output.AppendLine($"Destination: {Destination}");
            output.AppendLine($"Operating Carrier: {OperatingCarrierCode}");
            output.AppendLine($"Flight No: {FlightNo}");
            output.AppendLine($"Flight Date: {Formatting.FormatDate(FlightDate)}");
            output.AppendLine($"Fare Class: {FareClass}");
            output.AppendLine($"Seat No: {SeatNo}");
            output.AppendLine($"Seq. No: {SeqNo}");

            return output.ToString();
        }
    }
}
