/*
 * Holds the settings for one EDI message type (country entity, document code, pre-vet and priority
 * flags, record limits, response type, wait flag) and converts between document code strings and
 * PaxlstType values. The PaxlstType property is never stored; each read derives it from the
 * document code through GetTypeFromDocumentCode, so it follows every change to DocumentCode. The
 * two static conversions undo each other for every listed type except one pair: S250 and S250_XT
 * both produce "250", and "250" converts back only to S250_XT. The static predicates sort
 * PaxlstType values into flight, passenger, crew member, gate pass and employee groups, and the
 * flight group contains every crew member type because it calls the crew member predicate.
 */
using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// EDI Document Info
    /// </summary>
    public class EdiMessageType
    {
        // Members
        private string _countryEntity;
        /// <summary>
        /// The only stored value that PaxlstType is derived from, so setting it also changes the
        /// type reported by PaxlstType.
        /// </summary>
        private string _documentCode;
        private bool _isPreVet;
        private bool _isHighPriority;
        /// <summary>
        /// Both record limits are Int16, so they hold values up to 32767, and a new instance starts
        /// them at 0.
        /// </summary>
        private Int16 _highPriorityRecordLimit;
        private Int16 _lowPriorityRecordLimit;
        /// <summary>
        /// Starts as EdiResponseType.None until a caller assigns a response type.
        /// </summary>
        private EdiResponseType _responseType;
        private bool _isWaitForResponse;

        /// <summary>
        /// EDI Document Info
        /// </summary>
        public EdiMessageType()
        {
            _countryEntity = String.Empty;
            _documentCode = String.Empty;
            _isPreVet = false;
            _isHighPriority = false;
            _highPriorityRecordLimit = 0;
            _lowPriorityRecordLimit = 0;
            _responseType = EdiResponseType.None;
            _isWaitForResponse = false;
        }

        /// <summary>
        /// CountryEntity
        /// </summary>
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        /// <summary>
        /// Edi Document Code
        /// </summary>
        public string DocumentCode
        {
            get { return _documentCode; }
            set { _documentCode = value; }
        }

        /// <summary>
        /// Document Message Type
        /// </summary>
        public PaxlstType PaxlstType
        {
            // Read-only and recomputed on each access, so an empty, null or unlisted code reports
            // PaxlstType.NotSet; for example, a DocumentCode of "266+CL" reads as S266CL, while
            // "266+cl" reads as NotSet because the lookup matches exact strings.
            get { return GetTypeFromDocumentCode(_documentCode); }
        }

        /// <summary>
        /// Is this a PreVet Document
        /// </summary>
        public bool IsPreVet
        {
            get { return _isPreVet; }
            set { _isPreVet = value; }
        }

        /// <summary>
        /// Is this High Priority Document
        /// </summary>
        public bool IsHighPriority
        {
            get { return _isHighPriority; }
            set { _isHighPriority = value; }
        }

        /// <summary>
        /// High Priority Record limit
        /// </summary>
        public Int16 HighPriorityRecordLimit
        {
            get { return _highPriorityRecordLimit; }
            set { _highPriorityRecordLimit = value; }
        }

        /// <summary>
        /// Low Priority Record limit
        /// </summary>
        public Int16 LowPriorityRecordLimit
        {
            get { return _lowPriorityRecordLimit; }
            set { _lowPriorityRecordLimit = value; }
        }
        
        /// <summary>
        /// Response type
        /// </summary>
        public EdiResponseType ResponseType
        {
            get { return _responseType; }
            set { _responseType = value; }
        }

        /// <summary>
        /// Is this outgoing message type waiting for a response
        /// </summary>
        public bool IsWaitForResponse
        {
            get { return _isWaitForResponse; }
            set { _isWaitForResponse = value; }
        }

        /// <summary>
        /// String representation of EDI Document Info
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the country entity, document code and the two flags appear; the record limits,
            // response type and wait flag are left out, and the booleans print as True or False.
            return string.Format("Country Entity: {0}, Document Code: {1}, PreVet: {2}, Priority: {3}", this.CountryEntity, this.DocumentCode, this.IsPreVet, this.IsHighPriority);
        }


        /// <summary>
        /// Given a PaxlstType returned its corresponding Document Code as a string
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetDocumentCodeFromType(PaxlstType type)
        {
            // Codes are built from the numeric document number with an optional qualifier after a
            // plus sign, as in "266+CLNB"; NotSet and any value not listed here return
            // String.Empty instead of throwing.
            switch (type)
            {
                case PaxlstType.S745: return "745";
                case PaxlstType.S745CP: return "745+CP";
                case PaxlstType.S745XR: return "745+XR";
                case PaxlstType.S745RP: return "745+RP";
                case PaxlstType.S266CLNB: return "266+CLNB";
                case PaxlstType.S266CLOB: return "266+CLOB";
                case PaxlstType.S266CL: return "266+CL";
                case PaxlstType.S266XF: return "266+XF";
                case PaxlstType.S266CF: return "266+CF";
                case PaxlstType.S655: return "655";
                case PaxlstType.S250: return "250";
                // Shares "250" with S250, so converting S250 to a code and back gives S250_XT, not
                // S250.
                case PaxlstType.S250_XT: return "250";
                case PaxlstType.S250C: return "250+C";
                case PaxlstType.S250CC: return "250+CC";
                case PaxlstType.S250B: return "250+B";
                case PaxlstType.S250BC: return "250+BC";
                case PaxlstType.S250A: return "250+A";
                case PaxlstType.S250D: return "250+D";
                case PaxlstType.S250E: return "250+E";
                case PaxlstType.S250EC: return "250+EC";
                case PaxlstType.S250F: return "250+F";
                case PaxlstType.S250FC: return "250+FC";
                case PaxlstType.S250CLOB: return "250+CLOB";
                case PaxlstType.S336G: return "336+G";
                case PaxlstType.S336I: return "336+I";
                case PaxlstType.S336H: return "336+H";
                case PaxlstType.S10A: return "10+A";
                case PaxlstType.S10C: return "10+C";
                case PaxlstType.S10D: return "10+D";
                case PaxlstType.S132: return "132";
                case PaxlstType.S312: return "312";
                case PaxlstType.S962: return "962";
                case PaxlstType.ACKRES: return "ACKRES";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Given a Document Code return the corresponding PaxlstType
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static PaxlstType GetTypeFromDocumentCode(string code)
        {
            // Matching is exact and case-sensitive with no trimming, so "745 " or "acKres" fall to
            // the default branch; a null code also reaches the default, because no case matches
            // null.
            switch (code)
            {
                case "745": return PaxlstType.S745;
                case "745+CP": return PaxlstType.S745CP;
                case "745+XR": return PaxlstType.S745XR;
                case "745+RP": return PaxlstType.S745RP;
                case "266+CLNB": return PaxlstType.S266CLNB;
                case "266+CLOB": return PaxlstType.S266CLOB;
                case "266+CL": return PaxlstType.S266CL;
                case "266+XF": return PaxlstType.S266XF;
                case "266+CF": return PaxlstType.S266CF;
                case "655": return PaxlstType.S655;
                // "250" maps only to S250_XT; no code string produces S250, so S250 can only reach
                // this class by direct assignment, never through DocumentCode.
                case "250": return PaxlstType.S250_XT;
                case "250+C": return PaxlstType.S250C;
                case "250+CC": return PaxlstType.S250CC;
                case "250+B": return PaxlstType.S250B;
                case "250+BC": return PaxlstType.S250BC;
                case "250+A": return PaxlstType.S250A;
                case "250+D": return PaxlstType.S250D;
                case "250+E": return PaxlstType.S250E;
                case "250+EC": return PaxlstType.S250EC;
                case "250+F": return PaxlstType.S250F;
                case "250+FC": return PaxlstType.S250FC;
                case "250+CLOB": return PaxlstType.S250CLOB;
                case "336+G": return PaxlstType.S336G;
                case "336+I": return PaxlstType.S336I;
                case "336+H": return PaxlstType.S336H;
                case "10+A": return PaxlstType.S10A;
                case "10+C": return PaxlstType.S10C;
                case "10+D": return PaxlstType.S10D;
                case "132": return PaxlstType.S132;
                case "312": return PaxlstType.S312;
                case "962": return PaxlstType.S962;
                case "ACKRES": return PaxlstType.ACKRES;
                // Unrecognised codes give NotSet rather than an exception, so callers must check
                // for NotSet themselves.
                default: return PaxlstType.NotSet;
            }
        }

        /// <summary>
        /// Is the given PaxlstType a Flight Transaction s266 or s250 Type?
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsFlightTransactionDocumentType(PaxlstType type)
        {
            // True for the five 266 variants and also for every type the crew member predicate
            // accepts, so a type such as S250C counts both as a flight transaction and as a crew
            // member transaction.
            return     (type == PaxlstType.S266CL ||   type == PaxlstType.S266CLOB
                     || type == PaxlstType.S266CLNB || type == PaxlstType.S266CF || type == PaxlstType.S266XF
                     || IsCrewMemberTransactionDocumentType(type));
        }

        /// <summary>
        /// Is the given PaxlstType a Passenger Transaction s745CP, 745XR, 745RP Type?
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsPassengerTransactionDocumentType(PaxlstType type)
        {
            // The plain S745 counts along with its CP, XR and RP qualified forms.
            return     (type == PaxlstType.S745 || type == PaxlstType.S745CP   || type == PaxlstType.S745XR  || type == PaxlstType.S745RP);
        }

        /// <summary>
        /// Is the given PaxlstType a Crew Member Transaction S250... Type?
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsCrewMemberTransactionDocumentType(PaxlstType type)
        {
            // Accepts S250 and S250_XT along with every qualified 250 variant that
            // GetDocumentCodeFromType knows, so each 250 type produced by the code mapping is
            // covered.
            return     (type == PaxlstType.S250 || type == PaxlstType.S250_XT
                     || type == PaxlstType.S250CLOB || type == PaxlstType.S250C    || type == PaxlstType.S250CC 
                     || type == PaxlstType.S250A    || type == PaxlstType.S250B    || type == PaxlstType.S250BC 
                     || type == PaxlstType.S250D    || type == PaxlstType.S250E    || type == PaxlstType.S250EC 
                     || type == PaxlstType.S250F    || type == PaxlstType.S250FC);
        }

        /// <summary>
        /// Is the given PaxlstType a Gate Pass s655 Type?
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsGatePassTransactionDocumentType(PaxlstType type)
        {
            // Only S655 counts; it is the sole gate pass type in the code mapping.
            return (type == PaxlstType.S655);
        }

        /// <summary>
        /// Is the given PaxlstType a Employee Transaction s10XX Type?
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsEmployeeTransactionDocumentType(PaxlstType type)
        {
            // Covers the three 10 variants in the code mapping (A, C and D).
            return (type == PaxlstType.S10A || type == PaxlstType.S10C || type == PaxlstType.S10D);
        }

        
    }   //  end of class
}   //  end of namespace
