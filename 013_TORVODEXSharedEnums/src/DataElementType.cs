namespace TORVODEX.Shared.Enums
{
    /// <summary>
    /// Implicitly numbered from zero; inserting members shifts later values.
    /// </summary>
    public enum DataElementType
    {
        Name,
        TravelDocNo,
        Address,
        TelephoneNo,
        Email,
        ReferenceNo,
        CountryCode,
        AirportCode
    }
}
