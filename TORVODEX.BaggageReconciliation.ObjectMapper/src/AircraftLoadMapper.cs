/*
 * Converts aircraft hold load records from the service DTO shape into view-model objects.
 * MapAircraftLoadsDTOtoVM walks the DTO collection and hands each item to MapAircraftLoadDTOtoVM.
 * That method copies the scalar fields, picks a compartment name and calls
 * MapFlightSegmentAircraftLoadDTOtoVM for the planned and BRS segment loads. The methods are
 * static and keep no state.
 */
using System;
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.ObjectMapper
{
    public class AircraftLoadMapper
    {                   
        /// <summary>
        /// Builds a new collection in the same order as the input. The argument must not be null
        /// because the foreach dereferences it, and BagTrackingMapper calls this only after
        /// checking AircraftLoadBreakdown.
        /// </summary>
        public static AircraftLoads MapAircraftLoadsDTOtoVM(LorneLio.DTOs.BRS.AircraftLoads aircraftLoadsDTO)
        {
            AircraftLoads aircraftLoads = new AircraftLoads();
            foreach (var aircraftLoadDTO in aircraftLoadsDTO)
            {
                aircraftLoads.Add(MapAircraftLoadDTOtoVM(aircraftLoadDTO)); 
            }
            return aircraftLoads;
        }

        public static AircraftLoad MapAircraftLoadDTOtoVM(LorneLio.DTOs.BRS.AircraftLoad aircraftLoadDTO)
        {
            AircraftLoad aircraftLoadVM = new AircraftLoad();
            aircraftLoadVM.ID = aircraftLoadDTO.ID;

            // Compartment takes priority and Hold is the fallback: Compartment "" with Hold "FWD"
            // yields "FWD", and if both are empty the Hold value is copied as it is.
            if(!string.IsNullOrEmpty(aircraftLoadDTO.Compartment))
            { 
                aircraftLoadVM.Compartment = aircraftLoadDTO.Compartment;
            }
            else
            {
                aircraftLoadVM.Compartment = aircraftLoadDTO.Hold;
            }
            
            aircraftLoadVM.Direction = aircraftLoadDTO.Direction;
            aircraftLoadVM.WeightUnits = aircraftLoadDTO.WeightUnits;

            aircraftLoadVM.MaxWeight = aircraftLoadDTO.MaxWeight;
            // If the source percentage is fractional, the cast truncates toward zero, so 87.9
            // becomes 87.
            aircraftLoadVM.LoadPercentage = (int)aircraftLoadDTO.LoadPercentage;

            // Segment loads go through a null-safe mapper. The three bag-load objects read below
            // are dereferenced directly, so the DTO must supply PlannedBagLoad, BrsBagLoad and
            // FinalBagLoad.
            aircraftLoadVM.PlannedAircraftLoad = MapFlightSegmentAircraftLoadDTOtoVM(aircraftLoadDTO.PlannedAircraftLoad);
            aircraftLoadVM.PlannedLoadBagsCount = aircraftLoadDTO.PlannedBagLoad.BagsCount;
            aircraftLoadVM.PlannedLoadBagsWeight = aircraftLoadDTO.PlannedBagLoad.BagsWeight;

            aircraftLoadVM.BrsAircraftLoad = MapFlightSegmentAircraftLoadDTOtoVM(aircraftLoadDTO.BrsAircraftLoad);
            aircraftLoadVM.BrsLoadBagsCount = aircraftLoadDTO.BrsBagLoad.BagsCount;
            aircraftLoadVM.BrsLoadBagsWeight = aircraftLoadDTO.BrsBagLoad.BagsWeight;

            aircraftLoadVM.ActualLoadBagsCount = aircraftLoadDTO.FinalBagLoad.BagsCount;
            aircraftLoadVM.ActualLoadBagsWeight = aircraftLoadDTO.FinalBagLoad.BagsWeight;

            return aircraftLoadVM;
        }

        /// <summary>
        /// Returns null for a null input, so an absent segment load stays null on the view model
        /// instead of becoming an empty object.
        /// </summary>
        public static FlightSegmentAircraftLoad MapFlightSegmentAircraftLoadDTOtoVM(LorneLio.DTOs.BRS.FlightSegmentAircraftLoad flightSegmentAircraftLoadDTO)
        {
            if (flightSegmentAircraftLoadDTO == null)
                return null;
            else
                return new FlightSegmentAircraftLoad()
                {
                    ID = flightSegmentAircraftLoadDTO.ID,
                    FlightSegmentID = flightSegmentAircraftLoadDTO.FlightSegmentID,
                    AircraftLoadID = flightSegmentAircraftLoadDTO.AircraftLoadID,
                    AircraftHold = flightSegmentAircraftLoadDTO.AircraftHold,
                    Type = flightSegmentAircraftLoadDTO.Type,
                    StandardBagCount = flightSegmentAircraftLoadDTO.StandardBagCount,
                    HeavyBagCount = flightSegmentAircraftLoadDTO.HeavyBagCount,
                    GateCheckBagCount = flightSegmentAircraftLoadDTO.GateCheckBagCount,
                    Weight = flightSegmentAircraftLoadDTO.Weight,
                    MaxWeight = flightSegmentAircraftLoadDTO.MaxWeight,
                    Remarks = flightSegmentAircraftLoadDTO.Remarks
                };
        }
    }
}
