/*
 * Reply for a country entity: message text plus a list of CusresResult entries.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.DTOs
{
    public class ApisMessageReply
    {
        public string CountryEntity { get; set; }
        public List<CusresResult> CusresResults { get; set; }
        public string Message { get; set; }
    }
}
