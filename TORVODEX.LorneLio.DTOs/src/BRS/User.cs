/*
 * Holds a username and password with active and BRS-enabled flags.
 */
namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public bool IsBrsEnabled { get; set; }
    }
}
