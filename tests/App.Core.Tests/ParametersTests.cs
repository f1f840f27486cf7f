/*
 * Checks Parameters.Validate and IsValidParameters against selections built by a helper that
 * resets the static state and fills only the chosen parts. A rejected selection must make Validate
 * throw InvalidScanParametersException with a message naming the missing item, and make
 * IsValidParameters return false. An accepted one must make both return true.
 */
using System;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.LorneLio.Mobile.Shared.Exceptions;
using Xunit;

// Parameters is static app state: the tests that set it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Core.Tests
{
    public class ParametersTests
    {
        /// <summary>
        /// Resets the static selection, then sets each part or leaves it null, so every case starts
        /// from the same state whatever order the tests run in.
        /// </summary>
        static void Select(bool airport, bool flight, ScanActivityType scanType, bool container, bool aircraftLoad)
        {
            Parameters.ClearParameters();
            Parameters.Airport = airport ? new Airport { IATA = "YYZ" } : null;
            Parameters.Flight = flight ? new Flight { ID = Guid.NewGuid() } : null;
            Parameters.ScanType = scanType;
            Parameters.BagContainer = container ? new BagContainer { Number = "C12" } : null;
            Parameters.AircraftLoad = aircraftLoad ? new AircraftLoad { Compartment = "FWD1" } : null;
        }

        /// <summary>
        /// Each row lacks exactly one item and expects that item's message. Unloading needs neither
        /// a container nor an aircraft load, so the first two rows fail only on the airport or the
        /// flight.
        /// </summary>
        [Theory]
        [InlineData(false, true, ScanActivityType.Unloading, false, false, "Airport selection is required.")]
        [InlineData(true, false, ScanActivityType.Unloading, false, false, "Flight selection is required.")]
        [InlineData(true, true, ScanActivityType.NotSet, true, true, "Scan activity type is required for scanning.")]
        [InlineData(true, true, ScanActivityType.Sortation, false, true, "A container number is required.")]
        [InlineData(true, true, ScanActivityType.Loading, true, false, "An aircraft load is required for the LOADING activity")]
        public void Validate_rejects_an_incomplete_selection(bool airport, bool flight, ScanActivityType scanType, bool container, bool aircraftLoad, string message)
        {
            Select(airport, flight, scanType, container, aircraftLoad);

            var ex = Assert.Throws<InvalidScanParametersException>(() => Parameters.Validate());
            Assert.Equal(message, ex.Message);
            // For the same incomplete selection, IsValidParameters is expected to report false
            // instead of throwing.
            Assert.False(Parameters.IsValidParameters());
        }

        /// <summary>
        /// Each scan type gets only what it needs: Sortation a container, Loading an aircraft load,
        /// Delivered neither. Select never sets a claim number, so Delivered passes here without
        /// one.
        /// </summary>
        [Theory]
        [InlineData(ScanActivityType.Sortation, true, false)]
        [InlineData(ScanActivityType.Loading, false, true)]
        [InlineData(ScanActivityType.Delivered, false, false)]
        public void Validate_accepts_what_the_scan_type_needs(ScanActivityType scanType, bool container, bool aircraftLoad)
        {
            Select(true, true, scanType, container, aircraftLoad);

            Assert.True(Parameters.Validate());
            Assert.True(Parameters.IsValidParameters());
        }
    }
}
