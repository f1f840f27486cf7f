/*
 * Holds a user's credentials, first and last name, and user category. The time zone is stored
 * twice, as an ID string and as a TimeZoneInfo.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string TimeZoneID { get; set; }
        /// <summary>
        /// TimeZoneID and TimeZone are independent setters; nothing here keeps them in step.
        /// </summary>
        public TimeZoneInfo TimeZone { get; set; }
        public UserCategory UserCategory { get; set; }
    }
}
