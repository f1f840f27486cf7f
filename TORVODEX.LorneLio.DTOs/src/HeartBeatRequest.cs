/*
 * Carries only a session Guid; no other data is sent.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class HeartBeatRequest
    {
        public Guid SessionToken { get; set; }
    }
}
