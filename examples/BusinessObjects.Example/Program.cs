/*
 * Runs the business-object library from a console on sample messages built in code and prints what
 * it extracts. Four independent steps run in order: they query a normalised PAXLST, reply to a
 * CUSRES, parse a two-part PNL and map a day string to weekdays. Only the optional first argument
 * changes the output.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.BusinessObjects.EDIFACT.CUSRES;
using TORVODEX.LorneLio.BusinessObjects.MQ;
using TORVODEX.Shared.Enums;

namespace BusinessObjects.Example
{
    /// <summary>
    /// Runs the business-object library (003) on messages made here: a PAXLST interchange, an
    /// unsolicited CUSRES, a two-part PNL teletype message and a flight schedule's operation days.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// args is read only for the optional day string in step 4.
        /// </summary>
        public static int Main(string[] args)
        {
            // 1. EDIFACT PAXLST: one segment a line as received, normalised to one line, then inspected.
            string paxlst = string.Join(Environment.NewLine,
                "UNA:+.? '",
                "UNB+UNOA:4+LORNELIO:ZZ+USCSAPIS:ZZ+260305:0930+000000042++USADHS'",
                "UNG+PAXLST+LORNELIO+USCSAPIS+260305:0930+1+UN+D:05B'",
                "UNH+PAX001+PAXLST:D:05B:UN:IATA+XY123/260305/1200+01:F'",
                "BGM+745'",
                "NAD+MS+++LORNELIO OPS'",
                "TDT+20+XY123+++XY'",
                "LOC+125+JFK'",
                "DTM+189:2603051200:201'",
                "LOC+87+LHR'",
                "DTM+232:2603052330:201'",
                "NAD+FL+++DOE:JOHN'",
                "UNT+10+PAX001'",
                "UNE+1+1'",
                "UNZ+1+000000042'");
            // Every later PAXLST query reads this normalised text, not the raw lines.
            string edifact = EdifactDocument.NormalizeEdifactNewlines(paxlst, EdiEolSeparatorType.Single);
            var documentType = EdifactDocument.GetEdiDocumentTypeFromEdifact(edifact);
            // Checked for null before its fields are printed below.
            var itinerary = EdifactDocument.GetFlightItineraryFromPaxlstEdifact(edifact);

            Console.WriteLine("PAXLST");
            // Splitting on '\n' counts lines whether Environment.NewLine is "\n" or "\r\n".
            Console.WriteLine("  lines in / out:     {0} / {1}", paxlst.Split('\n').Length, edifact.Split('\n').Length);
            Console.WriteLine("  document code:      {0}", EdifactDocument.GetDocumentCodeFromEdifact(edifact));
            // Prints the result of mapping the code "745" to a type and back again.
            Console.WriteLine("  document type:      {0} (code back: {1})", documentType, EdiMessageType.GetDocumentCodeFromType(EdiMessageType.GetTypeFromDocumentCode("745")));
            Console.WriteLine("  personnel:          {0}", EdifactDocument.GetPaxlstPersonnelTypeByPaxlstType(documentType));
            Console.WriteLine("  carrier:            {0}", EdifactDocument.GetCarrierCodeFromEdifact(edifact));
            Console.WriteLine("  recipient country:  {0}", EdifactDocument.GetRecipientCountryCodeFromEdifact(edifact));
            if (itinerary != null)
            {
                Console.WriteLine("  flight:             {0}{1} {2}-{3} dep {4:yyyy-MM-dd HH:mm} arr {5:yyyy-MM-dd HH:mm}",
                    itinerary.CarrierCode, itinerary.FlightNo, itinerary.OriginIATA, itinerary.DestinationIATA,
                    itinerary.ScheduledDepartureTime, itinerary.ScheduledArrivalTime);
            }

            // 2. CUSRES: the reply to an unsolicited CUSRES, with the boarding status in an FTX segment.
            string unsolicited = "UNB+UNOA:4+AUSCUS:ZZ+XYDCS:ZZ+260305:1015+10001501++CUSRES'"
                + "UNG+CUSRES+AUSCUS+XYDCS+260305:1015+1+1012'"
                + "UNH+1+CUSRES:D:02B:UN:IATA'BGM+132'RFF+AF:XY123'UNT+4+1'UNE+1+1'UNZ+1+10001501'";
            Console.WriteLine();
            Console.WriteLine("CUSRES reply");
            // Each apostrophe ends a segment here. Replacing it with itself plus a newline and an
            // indent prints one segment per line, and TrimEnd drops the newline and indent left
            // after the last one.
            Console.WriteLine("  " + CusresMessage.GenerateResponseCusres(unsolicited, "OK TO BOARD").Replace("'", "'" + Environment.NewLine + "  ").TrimEnd());

            // 3. IATA teletype: a PNL sent in two parts, parsed into one message.
            string pnl = string.Join("\n",
                "QU HDQRMXY",
                ".HDQKKXY 041200",
                "PNL",
                "XY123/05MAR JFK PART1",
                "-LHR002Y",
                "1DOE/JOHNMR",
                "1DOE/JANEMRS",
                "ENDPART1",
                "QU HDQRMXY",
                ".HDQKKXY 041201",
                "PNL",
                "XY123/05MAR JFK PART2",
                "-LHR001C",
                "1O'BRIEN/ANNE-MARIE MS",
                "ENDPNL");
            // Both parts go in as one string; the output lists each part number beside TotalParts.
            var message = new IataMessage(pnl);
            Console.WriteLine();
            Console.WriteLine("IATA {0}: flight {1}{2} from {3} on {4}, parts {5} of {6}",
                message.MessageType, message.Flight.Carrier, message.Flight.FlightNo, message.Flight.Origin, message.Flight.FlightDate,
                string.Join(",", message.MessageParts.Select(x => x.PartNo)), message.TotalParts);
            // Prints the library's form of a name element that contains both an apostrophe and a
            // hyphen.
            Console.WriteLine("  name element 'O'BRIEN/ANNE-MARIE' as sent: {0}", IataMessage.NormalizeNameElement("O'BRIEN/ANNE-MARIE"));

            // 4. Flight schedule: operation days as written in a schedule ("1" is Monday).
            string operationDays = args.Length > 0 ? args[0] : "135";
            Console.WriteLine();
            // Passing a day string as the first argument replaces the default "135".
            Console.WriteLine("Operation days {0}: {1}", operationDays, string.Join(", ", FlightSegment.MapOperationDaysToDaysOfWeek(operationDays)));

            // Zero is the only exit code returned here; an exception from the library ends the
            // program instead.
            return 0;
        }
    }
}
