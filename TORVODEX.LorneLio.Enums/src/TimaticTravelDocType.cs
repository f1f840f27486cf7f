/*
 * Enumerates the travel document kinds a Timatic check can name, from passports through
 * certificates, crew and military papers to regional permits. Each member carries a description
 * with its readable title. Members 1 to 8 share a "Passport:" prefix in the description, which
 * groups them as passport kinds.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticTravelDocType
    {
        [EnumDescription("")]
        NotSet = 0,

        /// <summary>
        /// Member names keep their exact casing, such as the lower-case passport and
        /// nationalidcard. Enum.Parse without ignoreCase is case-sensitive, so code that parses or
        /// serializes by name must match that spelling; "Passport" would not parse to this member.
        /// </summary>
        [EnumDescription("Passport: Normal")]
        passport = 1,

        [EnumDescription("Passport: Consular")]
        ConsularPassport = 2,

        [EnumDescription("Passport: Diplomatic")]
        Diplomaticpassport = 3,

        [EnumDescription("Passport: Official")]
        OfficialPassport = 4,

        [EnumDescription("Passport: Macao (SAR China)")]
        MacaoSARChinapassport = 5,

        [EnumDescription("Passport: Hong Kong (SAR China)")]
        HongKongSARChinapassport = 6,

        [EnumDescription("Passport: Service")]
        ServicePassport = 7,

        [EnumDescription("Passport: Special")]
        SpecialPassport = 8,

        /// <summary>
        /// Descriptions 9 to 15 wrap the document name in escaped double quotes, so the stored text
        /// holds literal quote marks, as in "British Citizen" Passport.
        /// </summary>
        [EnumDescription("\"British Citizen\" Passport")]
        BritishCitizen = 9,

        [EnumDescription("\"British Dependent Territories Citizen\" Passport")]
        BritishDependentTerritoriesCitizen = 10,

        [EnumDescription("\"British National (Overseas)\" Passport")]
        BritishNationalOverseas = 11,

        [EnumDescription("\"British Overseas Citizen\" Passport")]
        BritishOverseasCitizen = 12,

        [EnumDescription("\"British Overseas Territories Citizen\" Passport")]
        BritishOverseasTerritoriesCitizen = 13,

        [EnumDescription("\"British Protected Person\" Passport")]
        BritishProtectedPerson = 14,

        [EnumDescription("\"British Subject\" Passport")]
        BritishSubject = 15,

        [EnumDescription("Emergency Passport")]
        EmergencyPassport = 16,

        [EnumDescription("Temporary Passport")]
        Temporarypassport = 17,

        [EnumDescription("Temporary Travel Document")]
        TemporaryTravelDocument = 18,

        [EnumDescription("Transportation Letter")]
        TransportationLetter = 19,

        [EnumDescription("NEXUS Card")]
        NexusCard = 20,

        [EnumDescription("Travel Certificate")]
        TravelCertificate = 21,

        [EnumDescription("Travel Permit")]
        TravelPermit = 22,

        [EnumDescription("\"Titre de Voyage\"")]
        TitredeVoyage = 23,

        /// <summary>
        /// FormI571, FormI327 and FormI512 are named by form number, while their descriptions carry
        /// the document title instead.
        /// </summary>
        [EnumDescription("USA Refugee Travel Document")]
        FormI571 = 24, //USA Refugee Travel Document

        [EnumDescription("Permit to Re-Enter the USA")]
        FormI327 = 25,

        [EnumDescription("Authorization for Parole on an Alien into the United States")]
        FormI512 = 26,

        [EnumDescription("Birth Certificate")]
        BirthCertificate = 27,

        [EnumDescription("Certificate of Citizenship")]
        CertificateofCitizenship = 28,

        [EnumDescription("Certificate of Identity")]
        CertificateofIdentity = 29,

        [EnumDescription("Certificate of Naturalization")]
        CertificateofNaturalization = 30,

        [EnumDescription("Notarized Affidavit of Citizenship")]
        NotarizedAffidavitofCitizenship = 31,

        [EnumDescription("Crew General Declaration Form")]
        CrewGeneralDeclarationForm = 32,

        [EnumDescription("Crew Member Certificate")]
        CrewMemberCertificate = 33,

        [EnumDescription("Crew Member ID Card")]
        CrewMemberIDCard = 34,

        [EnumDescription("Crew Member License")]
        CrewMemberLicense = 35,

        [EnumDescription("Military ID Card")]
        MilitaryIDCard = 36,

        [EnumDescription("Military Identity Document")]
        MilitaryIdentityDocument = 37,

        [EnumDescription("National ID Card")]
        nationalidcard = 38,

        [EnumDescription("Document of Identity")]
        DocumentofIdentity = 39,

        [EnumDescription("Offical Photo ID")]
        OfficalPhotoID = 40,

        /// <summary>
        /// With and without a photograph are two separate members, 41 and 42, not one member plus a
        /// flag.
        /// </summary>
        [EnumDescription("\"Kinderausweis\" with Photograph")]
        Kinderausweiswithphotograph = 41,

        [EnumDescription("\"Kinderausweis\" without Photograph")]
        Kinderausweiswithoutphotograph = 42,

        /// <summary>
        /// Identifiers cannot hold the hyphen shown in the description, so the member name uses
        /// underscores in its place.
        /// </summary>
        [EnumDescription("\"Laissez-Passer\"")]
        Laissez__Passer = 43,

        [EnumDescription("\"Laissez-Passer\" issued by the United Nations")]
        U_N_Laissez__Passer = 44,

        /// <summary>
        /// CDB and GRPoliceID are short names; only their descriptions give the full document
        /// titles.
        /// </summary>
        [EnumDescription("Caribbean Development Bank Travel Certificate")]
        CDB = 45,

        [EnumDescription("Interpol ID Card")]
        InterpolIDCard = 46,

        [EnumDescription("Interpol Passport")]
        InterpolPassport = 47,

        [EnumDescription("Hellenic Police ID Card")]
        GRPoliceID = 48,

        [EnumDescription("OAS Official Travel Document")]
        OASOfficialTravelDocument = 49,

        [EnumDescription("UNMIK Travel Document")]
        UNMIKTravelDocument = 50,

        [EnumDescription("\"Lu Xing Zheng\"")]
        LuXingZheng = 51,

        [EnumDescription("\"Tai Bao Zheng\"")]
        TaiBaoZheng = 52,

        [EnumDescription("Macao (SAR China) \"Visit Permit for Residents of Macao to HKSAR\"")]
        VisitPermitforResidentsofMacaotoHKSAR = 53,

        [EnumDescription("Seaman Book")]
        SeamanBook = 54,

        /// <summary>
        /// Values run without gaps from 1 to 55, so a new member takes 56 onward. Renumbering an
        /// existing member changes what any stored or sent integer maps to.
        /// </summary>
        [EnumDescription("Voter's Registration Card")]
        VotersRegistrationCard = 55
    }
}
