/*
 * Turns a string of weekday digits into a list of days, then builds one flight segment from a
 * template for each date in an inclusive range that falls on one of those days. The map method's
 * output can be passed as the day list to the generator, which has each segment made by
 * CreateRecurringFlightSegment on the template.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.DTOs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// This business object represents flight segments in lornelio.
    /// </summary>
    public partial class FlightSegment : BaseObject
    {
        /// <summary>
        /// Digits 1 to 7 map to Monday through Sunday, and other characters are ignored. The result
        /// always runs Monday to Sunday with no repeats, whatever the input order, so "531" gives
        /// Monday, Wednesday, Friday. An empty string gives an empty list.
        /// </summary>
        public static List<DayOfWeek> MapOperationDaysToDaysOfWeek(string operationDays)
        {
            List<DayOfWeek> result = new List<DayOfWeek>();

            if (operationDays.Contains("1"))
            {
                result.Add(DayOfWeek.Monday);
            }
            if (operationDays.Contains("2"))
            {
                result.Add(DayOfWeek.Tuesday);
            }
            if (operationDays.Contains("3"))
            {
                result.Add(DayOfWeek.Wednesday);
            }
            if (operationDays.Contains("4"))
            {
                result.Add(DayOfWeek.Thursday);
            }
            if (operationDays.Contains("5"))
            {
                result.Add(DayOfWeek.Friday);
            }
            if (operationDays.Contains("6"))
            {
                result.Add(DayOfWeek.Saturday);
            }
            if (operationDays.Contains("7"))
            {
                result.Add(DayOfWeek.Sunday);
            }

            return result;
        }

        public static FlightSegments GenerateRecurringFlightSchedule(FlightSegment flightSegmentTemplate,
            DateTime startDate, DateTime endDate, List<DayOfWeek> daysOfWeek, bool isOvernight)
        {
            FlightSegments recurringFlightSchedule = new FlightSegments();

            TimeSpan intervalDifference = default(TimeSpan);
            DateTime currentDate = default(DateTime);
            DayOfWeek currentDayOfWeek = DayOfWeek.Sunday;

            // Adding a day makes endDate inclusive. A Monday start and the Sunday six days later
            // give 7 days, so i runs 0 to 6. Days drops partial days, and an endDate before
            // startDate leaves the loop unrun and the collection empty.
            intervalDifference = endDate.AddDays(1) - startDate;

            for (int i = 0; i < intervalDifference.Days; i++)
            {
                // Each date keeps startDate's time of day.
                currentDate = startDate.AddDays(i);
                currentDayOfWeek = currentDate.DayOfWeek;

                // This condition holds exactly when daysOfWeek contains currentDayOfWeek.
                if ((currentDayOfWeek == DayOfWeek.Monday && daysOfWeek.Contains(DayOfWeek.Monday)) ||
                    (currentDayOfWeek == DayOfWeek.Tuesday && daysOfWeek.Contains(DayOfWeek.Tuesday)) ||
                    (currentDayOfWeek == DayOfWeek.Wednesday && daysOfWeek.Contains(DayOfWeek.Wednesday)) ||
                    (currentDayOfWeek == DayOfWeek.Thursday && daysOfWeek.Contains(DayOfWeek.Thursday)) ||
                    (currentDayOfWeek == DayOfWeek.Friday && daysOfWeek.Contains(DayOfWeek.Friday)) ||
                    (currentDayOfWeek == DayOfWeek.Saturday && daysOfWeek.Contains(DayOfWeek.Saturday)) ||
                    (currentDayOfWeek == DayOfWeek.Sunday && daysOfWeek.Contains(DayOfWeek.Sunday)))
                {
                    recurringFlightSchedule.Add(flightSegmentTemplate.CreateRecurringFlightSegment(currentDate, isOvernight));
                }
            }

            return recurringFlightSchedule;
        }
    }
}
