/*
 * Collects gate-pass allotments and builds a full week of hourly slots for one terminal.
 * AddTerminalGatePassAllotment drops an entry whose terminal, day and start time are already
 * present, and the template is built through it. GetAllotmentByDayAndStartHour reads the allotment
 * for a day and starting hour, with 0 when no slot is found.
 */
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class TerminalGatePassAllotments : BaseObjectList<TerminalGatePassAllotment>
    {
        public TerminalGatePassAllotments()
        {
            // Nothing to do
        }

        public static TerminalGatePassAllotments GenerateWeekTerminalGatePassAllotmentsTemplate(Guid terminalID)
        {
            TerminalGatePassAllotments terminalGatePassAllotments = new TerminalGatePassAllotments();
            TerminalGatePassAllotment terminalGatePassAllotment = null;

            // Enum.GetValues yields Sunday through Saturday. The key is 1 only for Sunday, and
            // OrderBy is stable, so the order becomes Monday, Tuesday … Saturday, Sunday.
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)).OfType<DayOfWeek>().OrderBy(day => day < DayOfWeek.Monday ? 1 : 0))
            {
                // 24 hourly slots a day over 7 days gives 168 entries. For i = 23 the end is
                // 24:00, a TimeSpan of one day.
                for (int i = 0; i <= 23; i++)
                {
                    terminalGatePassAllotment = new TerminalGatePassAllotment
                    {
                        TerminalID = terminalID,
                        Day = day,
                        StartTime = new TimeSpan(i, 0, 0),
                        EndTime = new TimeSpan(i + 1, 0, 0),
                    };

                    // Each slot keeps the default Allotment of 0.
                    terminalGatePassAllotments.AddTerminalGatePassAllotment(terminalGatePassAllotment);
                }
            }

            return terminalGatePassAllotments;
        }

        public void AddTerminalGatePassAllotment(TerminalGatePassAllotment terminalAllotment)
        {
            // EndTime is not part of the duplicate key, so a second slot with the same terminal,
            // day and start is ignored even if its end differs.
            TerminalGatePassAllotment terminalGatePassAllotment = this.SingleOrNull(x => x.TerminalID.Equals(terminalAllotment.TerminalID) && x.Day.Equals(terminalAllotment.Day) && x.StartTime.Equals(terminalAllotment.StartTime));

            if (terminalGatePassAllotment == null)
            {
                Add(terminalAllotment);
            }
        }

        public int GetAllotmentByDayAndStartHour(DayOfWeek day, int startHour)
        {
            // The match is on day and the StartTime hours component (0–23) only, not on terminal.
            TerminalGatePassAllotment terminalAllotment = this.SingleOrNull(x => x.Day.Equals(day) && x.StartTime.Hours.Equals(startHour));

            if (terminalAllotment == null)
            {
                // An absent slot and a slot with an allotment of 0 both return 0.
                return 0;
            }

            return terminalAllotment.Allotment;
        }
    }
}
