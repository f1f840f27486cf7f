/*
 * Two enums classify a passenger's age category and travel document kind, each with a zero-valued
 * unset default.
 */
using System.Drawing.Imaging;
using System.Security.Cryptography;
using TORVODEX.LorneLio.BusinessObjects.XML;
using TORVODEX.Shared;

namespace TORVODEX.LorneLio.BusinessObjects.XML
{
    public enum PassengerType
    {
        /// <summary>
        /// NotSet implicitly equals 0, the default of an unassigned enum field, so real values
        /// start at 1.
        /// </summary>
        NotSet,
        Adult = 1,
        Child = 2,
        Infant = 3
    }

    public enum TravelDocType
    {
        NotSet,
        Passport = 1,
        ResidentCard = 2,
        Visa = 3
    }
}
