/*
 * Carries just a session Guid; it declares no other request data.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class AuthorizeSBDRequest
    {
        public Guid SessionToken { get; set; }
    }
}
