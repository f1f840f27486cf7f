/*
 * Holds the available vetting responses and picks from them, either the outage response for a
 * country or the responses an operator may override the current one to. Lookups take the first
 * matching item in list order, so later duplicates are never returned.
 */
using System;
using System.Linq;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Helpers;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class VettingSecurityResponses : BaseObjectList<VettingSecurityResponse>
    {
        public VettingSecurityResponses()
        { }

        public VettingSecurityResponse GetOutageResponse(string countryEntity)
        {
            // The country comparison ignores case, and the item must also be flagged as an outage
            // response. Returns null when nothing matches.
            return this.FirstOrDefault(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase) && x.IsOutageResponse);
        }

        /// <summary>
        /// Builds a new list in fixed order (Selectee, Prevent, TsaPreCheck, Cleared), each at most
        /// once and matched by status only, not by country. currentVettingResponse must not be
        /// null. Example: a Cleared response outside a dev environment yields Selectee then
        /// Prevent, and on dev TsaPreCheck is appended. A Prevent response gets Cleared only when
        /// isAdminOverride is true.
        /// </summary>
        public VettingSecurityResponses GetOverrideResponses(VettingSecurityResponse currentVettingResponse, bool isAdminOverride = false)
        {
            var responses = new VettingSecurityResponses();

            VettingSecurityResponse response = null;

            //if current response is Cleared - can override to Selectee)
            if (currentVettingResponse.VettingStatus == VetResult.Cleared)
            {
                response = this.FirstOrDefault(x => x.VettingStatus == VetResult.Selectee);
                if (response != null)
                {
                    responses.Add(response);
                }
            }

            //if current response is Cleared or Selectee - can override to Prevent
            if (currentVettingResponse.VettingStatus == VetResult.Cleared || currentVettingResponse.VettingStatus == VetResult.Selectee)
            {
                response = this.FirstOrDefault(x => x.VettingStatus == VetResult.Prevent);
                if (response != null)
                {
                    responses.Add(response);
                }
            }

            //if current response is not Cleared / Precheck on Develoment - can override to TSA Precheck
            if (currentVettingResponse.VettingStatus != VetResult.TsaPreCheck && SystemHelper.IsDevEnvironment)
            {
                response = this.FirstOrDefault(x => x.VettingStatus == VetResult.TsaPreCheck);
                if (response != null)
                {
                    responses.Add(response);
                }
            }

            //if current response is Prevent - can override to Cleared (optional)
            if (currentVettingResponse.VettingStatus == VetResult.Prevent && isAdminOverride)
            {
                response = this.FirstOrDefault(x => x.VettingStatus == VetResult.Cleared);
                if (response != null)
                {
                    responses.Add(response);
                }
            }

            return responses;
        }
    }
}
