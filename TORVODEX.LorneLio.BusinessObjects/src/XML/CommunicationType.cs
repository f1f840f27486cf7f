/*
 * Kinds of contact channel; NotSet, the first member, is the default zero value.
 */
namespace TORVODEX.LorneLio.BusinessObjects.XML
{
    public enum CommunicationType
    {
        NotSet,
        HomePhone,
        WorkPhone,
        MobilePhone,
        Fax,
        Email        
    }   
}
