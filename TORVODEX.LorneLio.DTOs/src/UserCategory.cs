/*
 * Holds one UserRestrictions object as its Restrictions property.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class UserCategory
    {
        public UserRestrictions Restrictions { get; set; }
    }
}
