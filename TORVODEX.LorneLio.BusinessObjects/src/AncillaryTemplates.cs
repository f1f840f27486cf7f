using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
   /// <summary>
   /// A list of templates with lookups by carrier, by name and by auto-preset criteria; results are
   /// returned as new lists and the original is left intact.
   /// </summary>
   [Serializable]
   public class AncillaryTemplates : BaseObjectList<AncillaryTemplate>
   {

      public AncillaryTemplates() : base()
      {

      }

      public AncillaryTemplates GetActiveTemplates()
      {
         // Filters on IsActive only; ActiveStartDate and ActiveEndDate are not consulted.
         return this.Where(x => x.IsActive).ToObjectList<AncillaryTemplate, AncillaryTemplates>();
      }

      public AncillaryTemplates GetActiveTemplatesByCarrier(string carrierCode)
      {
         // Templates with a blank carrier code apply to every carrier, so they come back for any
         // carrier asked for. The carrier comparison is case-sensitive.
         return this.Where(x => (string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(carrierCode)) && x.IsActive).ToObjectList<AncillaryTemplate, AncillaryTemplates>();
      }

      public AncillaryTemplate GetTemplateByCarrierAndName(string carrierCode, string templateName)
      {
         // The name match ignores case, but the carrier match does not. With duplicates, the first
         // in list order wins, and that may be a blank-carrier template rather than the carrier's
         // own.
         return GetActiveTemplatesByCarrier(carrierCode).FirstOrDefault(x => string.Equals(x.TemplateName, templateName, StringComparison.OrdinalIgnoreCase));
      }

      /// <summary>
      /// Picks one template by trying ever looser criteria in a fixed order: airports, then
      /// countries with route group in between, then routing or flight type alone, then a
      /// catch-all. Within a tier the first match in list order wins. Every tier searches only the
      /// active templates of the carrier, and of no carrier; the date range plays no part in which
      /// template matches. Returns null when nothing matches.
      /// </summary>
      public AncillaryTemplate GetAutoPresetTemplate(string carrierCode,
                                                     FlightType flightType,
                                                     RouteGroup routeGroup,
                                                     string originCountry,
                                                     string destinationCountry,
                                                     string originAirport,
                                                     string destinationAirport)
      {
         #region Variable Declaration
         // Stays None unless both countries are given. None is also the wildcard value, so with a
         // missing country the routing-specific tiers only find templates whose routing is None.
         TravelRouting flightRouting = TravelRouting.NotSet;

         AncillaryTemplate result = null;
         AncillaryTemplates activeTemplates = GetActiveTemplatesByCarrier(carrierCode);
         #endregion

         #region Method Logic
         if (activeTemplates != null)
         {
            if (!string.IsNullOrEmpty(originCountry) && !string.IsNullOrEmpty(destinationCountry))
            {
               // Example: origin "US" and destination "US" give Domestic, while "US" and "CA" give
               // International. The ordinal comparison means "us" and "US" count as international.
               flightRouting = originCountry.Equals(destinationCountry) ? TravelRouting.Domestic : TravelRouting.International;
            }

            // Attempt to find a preset based off of flight type, flight routing and airport locations.
            if (result == null)
            {
               // Airport comparisons are exact strings. An empty trip airport matches templates
               // whose airport is empty, so with no airports supplied these tiers can pick up
               // templates that set no airport at all.
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
            }

            // Attempt to find a preset based off of flight type, flight routing and departure airport.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginAirport == originAirport);
            }

            // Attempt to find a preset based off of flight type, flight routing and arrival airport.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetDestinationAirport == destinationAirport);
            }

            // Attempt to find a preset based off of flight routing and airport locations.
            if (result == null)
            {
               // Templates with FlightType.None are tried only after every template naming the
               // trip's flight type has failed for the same airports.
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
            }

            // Attempt to find a preset based off of flight routing and departure airport.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginAirport == originAirport);
            }

            // Attempt to find a preset based off of flight routing and arrival airport.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetDestinationAirport == destinationAirport);
            }

            // Attempt to find a preset based off of flight type and airport locations.
            if (result == null)
            {
               // Routing None is tried after the matching routing, so a template that names the
               // routing beats a template that leaves it open.
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetOriginAirport == originAirport && x.AutoPresetDestinationAirport == destinationAirport);
            }

            // Attempt to find a preset based off of flight type and departure airport.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetOriginAirport == originAirport);
            }

            // Attempt to find a preset based off of flight type and arrival airport.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetDestinationAirport == destinationAirport);
            }

            // Attempt to find a preset based off of departure airport.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetOriginAirport == originAirport);
            }

            // Attempt to find a preset based off of arrival airport.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetDestinationAirport == destinationAirport);
            }

            // Attempt to find a preset based off of flight type, flight routing and countries.
            if (result == null)
            {
               // Country tiers start only after every airport tier has failed, so an airport-based
               // template always outranks a country-based one.
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
            }

            // Attempt to find a preset based off of flight type, flight routing and origin country.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginCountry == originCountry);
            }

            // Attempt to find a preset based off of flight type, flight routing and destination country.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetDestinationCountry == destinationCountry);
            }

            // Attempt to find a preset based off of flight routing and countries.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
            }

            // Attempt to find a preset based off of flight routing and origin country.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginCountry == originCountry);
            }

            // Attempt to find a preset based off of flight routing and destination country.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetDestinationCountry == destinationCountry);
            }

            // Attempt to find a preset based off of flight type and countries.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetOriginCountry == originCountry && x.AutoPresetDestinationCountry == destinationCountry);
            }

            // Attempt to find a preset based off of route group.
            if (result == null && routeGroup != null)
            {
               // Route group sits between the countries-with-flight-type tier and the
               // single-country tiers. Moving it changes which template wins when both kinds
               // exist. It is skipped when no route group is given.
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetRouteGroupID == routeGroup.ID);
            }

            // Attempt to find a preset based off of flight type and origin country.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetOriginCountry == originCountry);
            }

            // Attempt to find a preset based off of flight type and destination country.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetDestinationCountry == destinationCountry);
            }

            // Attempt to find a preset based off of origin country.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetOriginCountry == originCountry);
            }

            // Attempt to find a preset based off of destination country.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetDestinationCountry == destinationCountry);
            }

            // Attempt to find a preset based off of flight type and route.
            if (result == null)
            {
               // These last tiers require an origin airport of exactly "". A template whose origin
               // airport is null never reaches them, and destination-only templates can still
               // qualify here.
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginAirport == "");
            }

            // Attempt to find a preset based off of route.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == flightRouting && x.AutoPresetOriginAirport == "");
            }

            // Attempt to find a preset based off of flight type.
            if (result == null)
            {
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == flightType && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetOriginAirport == "");
            }

            // If a preset cannot be found, attempt to default to an overarching preset.
            if (result == null)
            {
               // Catch-all: the first enabled template with no flight type, no routing and an
               // empty origin airport.
               result = activeTemplates.FirstOrDefault(x => x.IsAutoPresetEnabled && x.AutoPresetFlightType == FlightType.NotSet && x.AutoPresetFlightRouting == TravelRouting.NotSet && x.AutoPresetOriginAirport == "");
            }
         }

         return result;
         #endregion
      }

      /// <summary>
      /// Loops through each ancillary template in the list and returns
      /// its unique ID in the form or a list.
      /// </summary>
      public List<Guid> TemplateIDs
      {
         // Distinct removes duplicate IDs, so the count can be lower than the number of templates.
         // For example, three unsaved templates with Guid.Empty yield one entry.
         get { return this.Select(x => x.ID).Distinct().ToList(); }
      }
   }
}
