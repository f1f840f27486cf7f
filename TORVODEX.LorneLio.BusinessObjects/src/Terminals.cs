/*
 * Holds Terminal objects and skips adding a terminal whose airport code and name are already
 * present. It also lists distinct IDs and airport codes and attaches Airport objects by IATA code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class Terminals : BaseObjectList<Terminal>
    {
        public Terminals() : base() { }

        public void AddTerminal(Terminal terminal)
        {
            // Duplicates are judged by AirportCode and Name, ignoring case; the terminal argument
            // must not be null, because its properties are read.
            if (this.SingleOrNull(x => x.AirportCode.Equals(terminal.AirportCode, StringComparison.OrdinalIgnoreCase) && x.Name.Equals(terminal.Name, StringComparison.OrdinalIgnoreCase)) == null)
            {
                Add(terminal);
            }
        }

        public List<Guid> TerminalIDs
        {
            get
            {
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }

        public List<string> AirportCodes
        {
            get
            {
                return this.Select(x => x.AirportCode).Distinct().ToList();
            }
        }

        public void SetAirports(Airports airports)
        {
            // A null or empty airports list leaves every terminal's current Airport untouched.
            if (airports != null && airports.Count > 0)
            {
                foreach (Terminal terminal in this)
                {
                    // Each terminal's Airport is replaced by the result of the IATA lookup. After
                    // that, AirportCode reads from that Airport whenever one was attached.
                    terminal.Airport = airports.SingleOrNull(x => x.IATA.Equals(terminal.AirportCode, StringComparison.OrdinalIgnoreCase));
                }
            }
        }
    }
}
