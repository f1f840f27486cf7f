/*
 * Holds a username and password pair and nothing else.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Token
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
