/*
 * Username and password plus an SBD name, sent as one request.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AuthenticateSBDRequest
    {
        public string Password { get; set; }
        public string SBDName { get; set; }
        public string Username { get; set; }
    }
}
