/*
 * Holds just a session Guid; it declares no other data.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class DeAuthenticateSBDRequest
    {
        public Guid SessionToken { get; set; }
    }
}
