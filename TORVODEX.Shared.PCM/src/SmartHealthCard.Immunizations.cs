/*
 * Immunization holds one vaccination record copied from a decoded health card bundle;
 * Immunizations is a list type for them.
 */
using System;
using System.Collections.Generic;

namespace TORVODEX.Shared.PCM
{
    public class Immunization
    {
        public string Status { get; set; }

        public string VaccineCode { get; set; }

        public DateTime? OccurrenceDateTime { get; set; }

        public string LotNumber { get; set; }

        public string Manufacturer { get; set; }
    }

    public class Immunizations : List<Immunization>
    {

    }
}
