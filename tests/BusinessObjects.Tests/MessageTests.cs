/*
 * Feeds hand-built EDIFACT and IATA text messages into the BusinessObjects parsers and checks what
 * comes out. EdifactDocument helpers read a PAXLST interchange for its type, carrier, recipient
 * country and arrival itinerary. CusresMessage builds the reply to an unsolicited CUSRES, and
 * IataMessage splits a multi-part PNL into its parts. Two static helpers normalize segment line
 * breaks and map operation-day digits to weekdays.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.BusinessObjects.EDIFACT.CUSRES;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using Xunit;

namespace BusinessObjects.Tests
{
    public class MessageTests
    {
        [Fact]
        public void PaxlstInterchangeIsInspected()
        {
            // BGM 250 with C yields PaxChange, the TDT gives carrier AB and flight 456, and
            // recipient CBSAAPIS yields CAN. The DTM 232 after LOC 87 gives 2603060130, read as
            // 2026-03-06 01:30.
            string edifact = "UNA:+.? 'UNB+UNOA:4+LORNELIO:ZZ+CBSAAPIS:ZZ+260305:0930+42++APIS'UNG+PAXLST+LORNELIO+CBSAAPIS+260305:0930+1+UN+D:05B'"
                + "UNH+1+PAXLST:D:05B:UN:IATA'BGM+250+C'TDT+20+AB456+++AB'LOC+125+YYZ'DTM+189:2603051200:201'LOC+87+FRA'DTM+232:2603060130:201'UNT+8+1'";

            var type = EdifactDocument.GetEdiDocumentTypeFromEdifact(edifact);
            var itinerary = EdifactDocument.GetFlightItineraryFromPaxlstEdifact(edifact);

            Assert.Equal(PaxlstType.PaxChange, type);
            Assert.Equal(PaxlstPersonnelType.PassengerManifest, EdifactDocument.GetPaxlstPersonnelTypeByPaxlstType(type));
            Assert.Equal("AB", EdifactDocument.GetCarrierCodeFromEdifact(edifact));
            Assert.Equal("CAN", EdifactDocument.GetRecipientCountryCodeFromEdifact(edifact));
            Assert.Equal("456", itinerary.FlightNo);
            Assert.Equal(new DateTime(2026, 3, 6, 1, 30, 0), itinerary.ScheduledArrivalTime);
        }

        [Fact]
        public void CusresReplySwapsPartiesAndAddsBoardingStatus()
        {
            // The reply swaps sender and recipient in UNB and UNG and drops :ZZ from the new
            // sender only. It also turns BGM 132 into 312, appends FTX AHN with the status text,
            // and raises the UNT segment count from 4 to 5.
            string unsolicited = "UNB+UNOA:4+AUSCUS:ZZ+XYDCS:ZZ+260305:1015+77++CUSRES'UNG+CUSRES+AUSCUS+XYDCS+260305:1015+1+1012'"
                + "UNH+1+CUSRES:D:02B:UN:IATA'BGM+132'RFF+AF:XY123'UNT+4+1'";

            string reply = CusresMessage.GenerateResponseCusres(unsolicited, "OK");

            Assert.StartsWith("UNB+UNOA:4+XYDCS+AUSCUS:ZZ+", reply);
            Assert.Contains("UNG+CUSRES+XYDCS+AUSCUS+", reply);
            Assert.Contains("BGM+312'", reply);
            Assert.EndsWith("RFF+AF:XY123'FTX+AHN+++OK'UNT+5+1'", reply);
        }

        [Fact]
        public void TwoPartPnlIsJoinedInPartOrder()
        {
            // PART2 arrives first and ends with ENDPNL, yet the parts come back ordered 1, 2. The
            // flight line XY123/05MAR JFK gives carrier XY, number 123 and origin JFK.
            string pnl = "PNL\nXY123/05MAR JFK PART2\n-LHR001C\n1SMITH/ANNMS\nENDPNL\n"
                + "PNL\nXY123/05MAR JFK PART1\n-LHR002Y\n1DOE/JOHNMR\n1DOE/JANEMRS\nENDPART1\n";

            var message = new IataMessage(pnl);

            Assert.Equal(IataPassengerMessageType.PNL, message.MessageType);
            Assert.Equal(new byte[] { 1, 2 }, message.MessageParts.Select(x => x.PartNo).ToArray());
            Assert.Equal(2, message.TotalParts);
            Assert.Equal("XY", message.Flight.Carrier);
            Assert.Equal("123", message.Flight.FlightNo);
            Assert.Equal("JFK", message.Flight.Origin);
        }

        [Fact]
        public void PnlWithARetransmittedPartAndOneMissingIsNotComplete()
        {
            // PART1 is sent twice and PART2 never, so three parts are expected but the message is
            // not complete.
            string pnl = "PNL\nXY123/05MAR JFK PART1\n-LHR002Y\n1DOE/JOHNMR\nENDPART1\n"
                + "PNL\nXY123/05MAR JFK PART1\n-LHR002Y\n1DOE/JOHNMR\nENDPART1\n"
                + "PNL\nXY123/05MAR JFK PART3\n-LHR001C\n1SMITH/ANNMS\nENDPNL\n";

            var message = new IataMessage(pnl);

            Assert.Equal(3, message.TotalParts);
            Assert.False(message.IsComplete);
        }

        [Fact]
        public void MultipleSeparatorPutsEachSegmentOnItsOwnLine()
        {
            string edifact = "UNH+1+PAXLST:D:05B:UN:IATA'" + Environment.NewLine + "BGM+250+C'";

            // With Multiple, each segment ends in CRLF on its own line, and the result must hold
            // no backslash.
            string normalized = EdifactDocument.NormalizeEdifactNewlines(edifact, EdiEolSeparatorType.Multiple);

            Assert.StartsWith("UNH+1+PAXLST:D:05B:UN:IATA'\r\n", normalized);
            Assert.DoesNotContain("\\", normalized);
        }

        [Fact]
        public void OperationDaysMapToWeekdaysMondayFirst()
        {
            // Digits count weekdays from Monday as 1, so 7, 5 and 1 are Sunday, Friday and Monday,
            // and the result comes back in Monday-first order.
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday, DayOfWeek.Sunday }, FlightSegment.MapOperationDaysToDaysOfWeek("751"));
        }
    }
}
