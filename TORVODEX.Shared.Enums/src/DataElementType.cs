/*
 * Categories of data field; the first eight take implicit values 0 to 7, so Alpha at 8 continues
 * the same count.
 */
namespace TORVODEX.Shared.Enums
{
    public enum DataElementType
    {
        Name,
        TravelDocNo,
        Address,
        TelephoneNo,
        Email,
        ReferenceNo,
        CountryCode,
        AirportCode,
        Alpha = 8,
        AlphaNone = 9,
        AlphaNumeric = 10,
        AlphaNumericMinusOtherChars = 11,
        AlphanumStrict = 12,
        CURRENCY = 13,
        Text = 14,
        Phone = 15
    }
}
