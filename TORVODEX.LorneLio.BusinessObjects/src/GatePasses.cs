/*
 * A serializable list of gate passes that adds passes while keeping non-empty IDs unique, filters
 * them by optional criteria, records print details, lists distinct pass and terminal IDs, and
 * links each pass to its terminal and security transactions by matching IDs. Filtering and
 * selection return results as new GatePasses lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class GatePasses : BaseObjectList<GatePass>
    {
        #region Constructors
        
        public GatePasses()
        {
        }
        #endregion

		#region Methods

        public void AddGatePass(GatePass gatePass)
        {
            // A pass with an empty ID is always added, so several unsaved passes can coexist. A
            // pass with a non-empty ID is added only when no pass in the list already has that ID.
            if (gatePass.ID == Guid.Empty || this.SingleOrNull(x => x.ID.Equals(gatePass.ID)) == null) {
                this.Add(gatePass);
            }
        }

        public GatePasses GetGatePasses(GatePassFilter filter)
        {
            // Every criterion left null is skipped, and every criterion that is set must match.
            // Text compares ignore case. A DOB filter of 1990-05-01 14:00 becomes 1990-05-01
            // 00:00, so it matches only a stored DOB with no time part. A pass with no DOB or
            // ProcessingDate fails that criterion when it is set. ProcessingDate must match
            // exactly, including the time.
            var filteredGatePasses = this.Where(
                x => (
                    (filter.GatePassID == null || (filter.GatePassID != null && x.ID.Equals(filter.GatePassID.Value))) &&
                    (filter.CarrierCode == null || x.CarrierCode.Equals(filter.CarrierCode, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.AirportCode == null || x.AirportCode.Equals(filter.AirportCode, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.TerminalID == null || (filter.TerminalID != null && x.TerminalID.Equals(filter.TerminalID.Value))) &&
                    (filter.GatePassType == null || x.Type.Equals(filter.GatePassType)) &&
                    (filter.UID == null || x.UID.Equals(filter.UID, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.RecordLocator == null || x.RecordLocator.Equals(filter.RecordLocator, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.LastName == null || x.LastName.Equals(filter.LastName, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.FirstName == null || x.FirstName.Equals(filter.FirstName, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.MiddleName == null || x.MiddleName.Equals(filter.MiddleName, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.DOB == null || (filter.DOB != null && x.DOB.HasValue && x.DOB.Value.Equals(filter.DOB.Value.Date))) &&
                    (filter.AccessLocation == null || x.AccessLocation.Equals(filter.AccessLocation, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.ProcessingDate == null || (filter.ProcessingDate != null && x.ProcessingDate.HasValue && x.ProcessingDate.Value.Equals(filter.ProcessingDate)))
                )
            );

            return filteredGatePasses.ToObjectList<GatePass, GatePasses>();
        }

        public GatePasses SetGatePassPrintedStatus(List<Guid> gatePassIDs = null, short printCopies = 1)
        {
            var gatePasses = this;
            // With no ID list, every pass in this list is stamped and this list itself is
            // returned.
            if (gatePassIDs != null)
            {
                gatePasses = this.Where(x => gatePassIDs.Contains(x.ID)).ToObjectList<GatePass, GatePasses>();
            }

            foreach (var gatePass in gatePasses)
            {
                // Adds to the running count, so a pass printed twice before and stamped with 3
                // copies ends at 5.
                gatePass.PrintCount = (Int16)(gatePass.PrintCount + printCopies);
                gatePass.PrintedBy = DTOs.ContextHelper.ApplicationUsername;
                gatePass.PrintedTimestampUTC = DateTime.UtcNow;
            }

            return gatePasses;
        }
        #endregion

		#region Properties

        public List<Guid> GatePassIDs
        {
            get { return this.Select(x => x.ID).Distinct().ToList(); }
        }

        public List<Guid> TerminalIDs
        {
            get { return this.Select(x => x.TerminalID).Distinct().ToList(); }
        }
        #endregion

        #region Object Methods

        public void SetTerminals(Terminals terminals)
        {
            // A null or empty terminals list leaves each Terminal as it is. Otherwise every pass
            // is reassigned, and a pass whose terminal is not found gets null.
            if (terminals != null && terminals.Count > 0) {
                foreach (var gatePass in this) {
                    gatePass.Terminal = terminals.SingleOrNull(x => x.ID.Equals(gatePass.TerminalID));
                }
            }
        }

        public void SetSecurityTransactions(GatePassSecurityTransactions securityTransactions)
        {
            // As with terminals, a null or empty argument leaves existing transactions untouched.
            // Otherwise each pass gets a new list of only the transactions whose GatePassID
            // matches its ID.
            if (securityTransactions != null && securityTransactions.Count > 0) {
                foreach (var gatePass in this) {
                    gatePass.SecurityTransactions = securityTransactions.Where(x => x.GatePassID.Equals(gatePass.ID)).ToObjectList<GatePassSecurityTransaction, GatePassSecurityTransactions>();
                }
            }
        }
        #endregion
    }
}
