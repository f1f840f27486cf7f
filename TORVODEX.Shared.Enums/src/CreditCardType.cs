/*
 * Card brands with display names; NotSet has empty text, which description lists keep because they
 * drop only null descriptions.
 */
namespace TORVODEX.Shared.Enums
{
    public enum CreditCardType
    {
        [EnumDescription("")]
        NotSet = 0,
        [EnumDescription("Master Card")]
        MasterCard = 1,
        [EnumDescription("Visa")]
        Visa = 2,
        [EnumDescription("Discover")]
        Discover = 3,
        [EnumDescription("American Express")]
        Amex = 4,
        [EnumDescription("Diners Club")]
        DinersClub = 5
    }
}
