/*
 * Aircraft configuration that defines only a Guid ID in this type.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class AircraftConfiguration
    {
        public Guid ID { get; set; }
    }
}
