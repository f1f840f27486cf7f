/*
 * Picks Workflow items out of the list by activity, by carrier, by name, and for the auto-preset
 * feature. The simple filters build on each other: the carrier filter keeps active items that
 * belong to one carrier or to no carrier, and the name lookup and the auto-preset search both
 * search that narrowed set. The auto-preset search derives a domestic or international routing
 * from two countries, then runs a fixed cascade of first-match queries, from the most specific mix
 * of criteria to the least, and stops at the first hit. No state is kept between calls; each
 * method reads the current list and returns a new list, a single item, or null.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.PCM;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Marked for runtime serialization; that also requires the base list and each Workflow it
    /// holds to be serializable.
    /// </summary>
    [Serializable]
    public class Workflows : BaseObjectList<Workflow>
    {
        public Workflows()
        {
        }

        public Workflows GetActiveWorkflows()
        {
            // Where keeps the source order, so the returned Workflows lists active items in the
            // order they sit in this list; with none active the result holds no items.
            return (this.Where(x => x.IsActive)).ToObjectList<Workflow, Workflows>();
        }
        /// <summary>
        /// Returns the active workflows usable for one carrier: those whose own carrier code
        /// matches, plus carrier-neutral ones.
        /// </summary>
        public Workflows GetActiveWorkflowsByCarrier(string carrierCode)
        {
            // A workflow with a null or empty CarrierCode passes for every carrier. The match is
            // case-sensitive and ordinal, so "ab" does not match "AB". If carrierCode is null,
            // x.CarrierCode.Equals(null) is false, and only the carrier-neutral workflows pass.
            return (this.Where(x => (string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(carrierCode)) && x.IsActive)).ToObjectList<Workflow, Workflows>();
        }

        /// <summary>
        /// Looks a workflow up by name among those that GetActiveWorkflowsByCarrier returns, so
        /// inactive workflows and those for another carrier are never found.
        /// </summary>
        public Workflow GetWorkflowByCarrierAndName(string carrierCode, string workflowName)
        {
            // The name comparison ignores case, so "Export" finds "EXPORT". When several share a
            // name, the first in list order wins. The result is null when none match. A null
            // workflowName matches only a workflow whose Name is null.
            return GetActiveWorkflowsByCarrier(carrierCode).FirstOrDefault(x => string.Equals(x.Name, workflowName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns the first auto-preset workflow for a shipment, searching more than fifty tiers
        /// in a fixed order of precedence. Airport tiers come before country tiers, and both come
        /// before the broad flight type and routing tiers, the customer-only tier and the catch-all
        /// tier. Within each group, flight type plus routing goes first, then routing alone, then
        /// flight type alone, then neither. Each tier that names a customer runs just before the
        /// same tier without one. Inside a tier, list order breaks ties.
        /// </summary>
        public Workflow GetAutoPresetWorkflow(string carrierCode, FlightType flightType, Guid customerID, string originCountry, string destinationCountry, string originAirport, string destinationAirport)
        {
            // Stays NotSet unless both countries are given. While it is NotSet, every tier that
            // compares routing with flightRouting matches only workflows whose routing is also
            // NotSet.
            var flightRouting = TravelRouting.NotSet;
            // Holds the result. Every tier below runs only while this is still null, so the first
            // tier that finds anything decides the answer.
            Workflow workFlow = null;
            // Guid.Empty means no customer was given. Each customer tier is then skipped, rather
            // than matching workflows whose stored customer ID is empty.
            Func<Guid, bool> isValidCustomerID = cID => !cID.Equals(Guid.Empty);
            var activeWorkflows = this.GetActiveWorkflowsByCarrier(carrierCode);
            // Every step below runs only when this value is non-null, and searches it.
            if (activeWorkflows != null)
            {
                // Both country checks are needed, because a missing country gives no routing at
                // all rather than defaulting to international.
                if (!string.IsNullOrEmpty(originCountry) && !string.IsNullOrEmpty(destinationCountry))
                {
                    // Example: origin "X" and destination "X" give Domestic, while "X" and "Y"
                    // give International. The comparison is case-sensitive, so "x" and "X" count
                    // as international.
                    flightRouting = originCountry.Equals(destinationCountry) ? TravelRouting.Domestic : TravelRouting.International;
                }
                //FlightType + TravelRouting + OriginAirport + DestinationAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // The strictest tier: enabled, same flight type, same routing, same
                        // customer and both airports equal. Airports are compared with ==, which
                        // is ordinal and case-sensitive. A null airport argument matches only a
                        // stored null, not an empty string.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
                    }
                }
                //FlightType + TravelRouting + OriginAirport + DestinationAirport
                if (workFlow == null)
                {
                    // Tiers without a customer do not read AutoPresetCustomerID at all, so a
                    // workflow set up for some customer can match here for any customer, including
                    // none.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
                }
                //FlightType + TravelRouting + OriginAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // The origin-only airport tiers do not look at the destination airport. A
                        // workflow with origin "AAA" and any destination can match a shipment from
                        // "AAA".
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginAirport == originAirport);
                    }
                }
                //FlightType + TravelRouting + OriginAirport
                if (workFlow == null)
                {
                    // Example: a shipment from "AAA" to "BBB" finds a workflow with flight type
                    // and routing equal and origin "AAA" here, even if that workflow names
                    // destination "ZZZ", provided neither exact-pair tier matched first.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginAirport == originAirport);
                }
                //FlightType + TravelRouting + DestinationAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // The destination-only airport tiers mirror the origin-only ones and
                        // ignore the origin airport. They run after both origin tiers, so an
                        // origin match always wins over a destination match.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetDestinationAirport == destinationAirport);
                    }
                }
                //FlightType + TravelRouting + DestinationAirport
                if (workFlow == null)
                {
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetDestinationAirport == destinationAirport);
                }
                //TravelRouting + OriginAirport + DestinationAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // From here the workflow's flight type must be NotSet. So these tiers find
                        // workflows that are not tied to a flight type, not workflows with any
                        // flight type.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
                    }
                }
                //TravelRouting + OriginAirport + DestinationAirport
                if (workFlow == null)
                {
                    // Requires routing equal to flightRouting with flight type NotSet. When both
                    // countries are missing, flightRouting is NotSet, and this tier then behaves
                    // like the airport-only tiers further down.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
                }
                //TravelRouting + OriginAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginAirport == originAirport);
                    }
                }
                //TravelRouting + OriginAirport
                if (workFlow == null)
                {
                    // A workflow tied to a different flight type never matches in this group,
                    // because its stored flight type is not NotSet.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginAirport == originAirport);
                }
                //TravelRouting + DestinationAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetDestinationAirport == destinationAirport);
                    }
                }
                //TravelRouting + DestinationAirport
                if (workFlow == null)
                {
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetDestinationAirport == destinationAirport);
                }
                //FlightType + OriginAirport + DestinationAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // In this group the workflow's routing must be NotSet, while the flight
                        // type must equal the argument. So these tiers find workflows that fix
                        // only the flight type.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
                    }
                }
                //FlightType + OriginAirport + DestinationAirport
                if (workFlow == null)
                {
                    // This group still requires the shipment's flight type. A flightType argument
                    // of NotSet makes this tier find the same workflows as the later airport-only
                    // tiers.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
                }
                //FlightType + OriginAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginAirport == originAirport);
                    }
                }
                //FlightType + OriginAirport
                if (workFlow == null)
                {
                    // As in the other origin-only tiers, the destination airport is not checked.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginAirport == originAirport);
                }
                //FlightType + DestinationAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetDestinationAirport == destinationAirport);
                    }
                }
                //FlightType + DestinationAirport
                if (workFlow == null)
                {
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetDestinationAirport == destinationAirport);
                }
                //OriginAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // The airport-only group needs both flight type and routing to be NotSet
                        // on the workflow. Only workflows that fix nothing but airports, and
                        // perhaps a customer, reach it.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginAirport == originAirport);
                    }
                }
                //OriginAirport
                if (workFlow == null)
                {
                    // Example: with no customer, flight type F and origin "AAA", a workflow with
                    // both type and routing NotSet and origin "AAA" is first found here, provided
                    // no earlier tier matched another workflow.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginAirport == originAirport);
                }
                //DestinationAirport + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetDestinationAirport == destinationAirport);
                    }
                }
                //DestinationAirport
                if (workFlow == null)
                {
                    // This is the last tier that reads airports. If it misses, the search moves on
                    // to countries.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetDestinationAirport == destinationAirport);
                }
                //FlightType + TravelRouting + OriginCountry + DestinationCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // The country group repeats the airport cascade with countries in place of
                        // airports. These tiers never read the airport fields, so a workflow that
                        // names airports can still match here on its countries alone.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
                    }
                }
                //FlightType + TravelRouting + OriginCountry + DestinationCountry
                if (workFlow == null)
                {
                    // Countries are compared with ==, ordinal and case-sensitive, like the
                    // airports. A null country argument matches only a stored null.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
                }
                //FlightType + TravelRouting + OriginCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginCountry == originCountry);
                    }
                }
                //FlightType + TravelRouting + OriginCountry
                if (workFlow == null)
                {
                    // Example: origin "X" and destination "Y" give International. A workflow with
                    // the same flight type, routing International and origin country "X" matches
                    // here, whatever its destination country.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginCountry == originCountry);
                }
                //FlightType + TravelRouting + DestinationCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetDestinationCountry == destinationCountry);
                    }
                }
                //FlightType + TravelRouting + DestinationCountry
                if (workFlow == null)
                {
                    // Destination-country tiers follow both origin-country tiers, so an
                    // origin-country match always wins.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetDestinationCountry == destinationCountry);
                }
                //TravelRouting + OriginCountry + DestinationCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
                    }
                }
                //TravelRouting + OriginCountry + DestinationCountry
                if (workFlow == null)
                {
                    // The workflow's flight type must be NotSet here, as in the routing-only
                    // airport tiers.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
                }
                //TravelRouting + OriginCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginCountry == originCountry);
                    }
                }
                //TravelRouting + OriginCountry
                if (workFlow == null)
                {
                    // When routing could not be derived, this tier can only match a workflow whose
                    // routing is NotSet. Such a workflow would also match in the country-only
                    // tiers further down.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginCountry == originCountry);
                }
                //TravelRouting + DestinationCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetDestinationCountry == destinationCountry);
                    }
                }
                //TravelRouting + DestinationCountry
                if (workFlow == null)
                {
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetDestinationCountry == destinationCountry);
                }
                //FlightType + OriginCountry + DestinationCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // The workflow's routing must be NotSet and its flight type must equal the
                        // argument.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
                    }
                }
                //FlightType + OriginCountry + DestinationCountry
                if (workFlow == null)
                {
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
                }
                //FlightType + OriginCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginCountry == originCountry);
                    }
                }
                //FlightType + OriginCountry
                if (workFlow == null)
                {
                    // The destination country is not checked in this tier.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginCountry == originCountry);
                }
                //FlightType + DestinationCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetDestinationCountry == destinationCountry);
                    }
                }
                //FlightType + DestinationCountry
                if (workFlow == null)
                {
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetDestinationCountry == destinationCountry);
                }
                //OriginCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // These tiers need the workflow's flight type and routing both NotSet and
                        // match on a country alone.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetOriginCountry == originCountry);
                    }
                }
                //OriginCountry
                if (workFlow == null)
                {
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginCountry == originCountry);
                }
                //DestinationCountry + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetCustomerID.Equals(customerID) && x.AutoPresetDestinationCountry == destinationCountry);
                    }
                }
                //DestinationCountry
                if (workFlow == null)
                {
                    // This is the last tier that reads countries. Both country arguments may be
                    // null here and still match stored nulls.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetDestinationCountry == destinationCountry);
                }
                //FlightType + TravelRouting + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        // The broad tiers require AutoPresetOriginAirport to be exactly the empty
                        // string, so a workflow whose origin airport is null never matches here.
                        // The destination airport and both countries are not read.
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginAirport == string.Empty && x.AutoPresetCustomerID.Equals(customerID));
                    }
                }
                //FlightType + TravelRouting
                if (workFlow == null)
                {
                    // Example: flight type F with routing Domestic matches a workflow with type F,
                    // routing Domestic and an empty origin airport, whatever countries it stores.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginAirport == string.Empty);
                }
                //TravelRouting + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginAirport == string.Empty && x.AutoPresetCustomerID.Equals(customerID));
                    }
                }
                //TravelRouting
                if (workFlow == null)
                {
                    // Flight type must be NotSet and routing must equal flightRouting. If the
                    // countries were missing, that routing is NotSet too.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(flightRouting) && x.AutoPresetOriginAirport == string.Empty);
                }
                //FlightType + CustomerID
                if (workFlow == null)
                {
                    if (isValidCustomerID(customerID))
                    {
                        workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginAirport == string.Empty && x.AutoPresetCustomerID.Equals(customerID));
                    }
                }
                //FlightType
                if (workFlow == null)
                {
                    // Routing must be NotSet here, so a workflow with flight type F but a set
                    // routing is not found at this tier.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(flightType) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginAirport == string.Empty);
                }
                //CustomerID
                if (isValidCustomerID(customerID) && workFlow == null)
                {
                    // Checks only that auto-preset is enabled and the customer is the same. Flight
                    // type, routing, airports and countries are all ignored, so the first such
                    // workflow in list order wins. The customer check runs first, so an empty
                    // customer skips the lookup.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetCustomerID.Equals(customerID));
                }
                //None
                if (workFlow == null)
                {
                    // The catch-all tier: a workflow that fixes neither flight type nor routing
                    // and has an empty origin airport. It still ignores the customer ID,
                    // destination airport and countries.
                    workFlow = activeWorkflows.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType.Equals(FlightType.NotSet) && x.AutoPresetFlightRouting.Equals(TravelRouting.NotSet) && x.AutoPresetOriginAirport == string.Empty);
                }
            }
            // Null when no tier matched, or when activeWorkflows was null.
            return workFlow;
        }
    }
}
