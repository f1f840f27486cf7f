/*
 * Two flags allowing edits to a manifested passenger's last and first name.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class UserRestrictions
    {
        public bool ModifyManifestedPassengerLastName { get; set; }
        public bool ModifyManifestedPassengerFirstName { get; set; }
    }
}
