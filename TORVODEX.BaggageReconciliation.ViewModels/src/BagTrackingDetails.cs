/*
 * Prepares the caption, bag count, weight and status flags shown for an aircraft compartment
 * during loading or for a container during sortation, as display-ready strings. Each constructor
 * sets ScanType to match its source, and the parameterless one leaves everything unset.
 */
using TORVODEX.BaggageReconciliation.ViewModels.Enums;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class BagTrackingDetails
    {
        public ScanActivityType ScanType { get; set; }
        public string WeightUnits { get; set; }
        public string BagTrackingDetailsCaption { get; set; }
        public string BagTrackingDetailsBagCount { get; set; }
        public string BagTrackingDetailsBagCountCaption { get; set; }
        public string BagTrackingDetailsBagWeight { get; set; }
        public string BagTrackingDetailsMaxWeight { get; set; }
        public bool IsBagTrackingOverweight { get; set; }
        public bool IsBagTrackingPriority { get; set; }
        public FlightSegmentAircraftLoad PlannedAircraftLoad { get; set; }
        public FlightSegmentAircraftLoad BrsAircraftLoad { get; set; }

        #region constructors

        public BagTrackingDetails() { }

        /// <summary>
        /// isUsePlannedLoad chooses the planned or the Brs pair for count, weight and the
        /// overweight check; both load objects are assigned by reference either way.
        /// </summary>
        public BagTrackingDetails(ViewModels.AircraftLoad aircraftLoad, string weightUnits, bool isUsePlannedLoad, bool isActive = false)
        {
            this.ScanType = ScanActivityType.Loading;
            this.WeightUnits = weightUnits;
            // isActive only adds a prefix, e.g. a compartment named FWD becomes "Active FWD".
            this.BagTrackingDetailsCaption = (isActive ? "Active " : "") + aircraftLoad.Compartment;
            this.BagTrackingDetailsBagCount = (!isUsePlannedLoad) ? aircraftLoad.BrsLoadBagsCount.ToString() : aircraftLoad.PlannedLoadBagsCount.ToString();
            this.BagTrackingDetailsBagCountCaption = "standard";
            // No unit is appended here, unlike the container version, and MaxWeight is filled in.
            this.BagTrackingDetailsBagWeight = (!isUsePlannedLoad) ? $"{aircraftLoad.BrsLoadBagsWeight}" : $"{aircraftLoad.PlannedLoadBagsWeight}";
            this.BagTrackingDetailsMaxWeight = $"{aircraftLoad.MaxWeight}";

            this.PlannedAircraftLoad = aircraftLoad.PlannedAircraftLoad;
            this.BrsAircraftLoad = aircraftLoad.BrsAircraftLoad;

            // The comparison is strictly greater than, e.g. 1500 against a max of 1500 is false
            // and 1501 is true.
            this.IsBagTrackingOverweight = (!isUsePlannedLoad) ? aircraftLoad.BrsLoadBagsWeight > aircraftLoad.MaxWeight : 
                                                                 aircraftLoad.PlannedLoadBagsWeight > aircraftLoad.MaxWeight;
        }

        public BagTrackingDetails(ViewModels.BagContainer bagContainer, string weightUnits, bool isActive = false)
        {
            this.ScanType = ScanActivityType.Sortation;
            this.WeightUnits = weightUnits;
            // The wording depends on Parameters.Flight, which must be set: containerized flights
            // say Container and others say Carts, e.g. "Active Carts 12".
            if (Parameters.Flight.IsContainerized)
            {
                this.BagTrackingDetailsCaption = (isActive) ? "Active Container" + " " + bagContainer.Number : "Container" + " " + bagContainer.Number;
            }
            else
            {
                this.BagTrackingDetailsCaption = (isActive) ? "Active Carts" + " " + bagContainer.Number : "Carts" + " " + bagContainer.Number;
            }            
            this.BagTrackingDetailsBagCount = bagContainer.BagsCount.ToString();
            this.BagTrackingDetailsBagCountCaption = "bags on cart";
            // The unit is appended here, e.g. "240 kgs"; MaxWeight stays null and
            // IsBagTrackingOverweight stays false.
            this.BagTrackingDetailsBagWeight = $"{bagContainer.BagsWeight} {this.WeightUnits}";
            this.IsBagTrackingPriority = bagContainer.IsPriority;
        }

        #endregion
    }
}
