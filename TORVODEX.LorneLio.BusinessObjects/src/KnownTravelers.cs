/*
 * Keeps a list of KnownTraveler records with lookup and comparison helpers. GetKnownTravelers is
 * the single filtering path; GetKnownTraveler, HasKnownTravelers and GetKnownTravelersCount each
 * run it and read its result. GetDeletedKnownTravelers compares this list with a newer one and
 * finds records absent from it, matching either on external ID or on name and birth date.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class KnownTravelers : BaseObjectList<KnownTraveler>
    {
        public KnownTravelers() { }

        #region Methods

        public void AddKnownTraveler(KnownTraveler knownTraveler)
        {
            // A record with an empty ID is always added, so several unsaved records can sit side
            // by side. A record with an ID is added only if no record with that ID is already
            // present; otherwise the call does nothing.
            if (knownTraveler.ID == Guid.Empty ||
                this.SingleOrNull(x => x.ID.Equals(knownTraveler.ID)) == null)
            {
                this.Add(knownTraveler);
            }
        }
        /// <summary>
        /// A null filter becomes an empty one, which returns every record. Each filter field left
        /// null is skipped, and string fields match ignoring case. For example, CustomerID set and
        /// LastName "smith" returns that customer's "Smith" and "SMITH" records. Records with no
        /// DOB pass the DOB test whatever date the filter holds. The filter date is cut to its date
        /// part before the comparison. The result is a new list ordered by last name.
        /// </summary>
        public KnownTravelers GetKnownTravelers(KnownTravelerFilter filter = null)
        {
            if (filter == null)
            {
                filter = new KnownTravelerFilter();
            }

            var knownTravelers = this.Where(x =>
            {
                return (!filter.KnownTravelerID.HasValue || filter.KnownTravelerID.Equals(x.ID)) &&
                (!filter.CustomerID.HasValue || filter.CustomerID.Equals(x.CustomerID)) &&
                (filter.CarrierCode == null || filter.CarrierCode.Equals(x.CarrierCode, StringComparison.OrdinalIgnoreCase)) &&
                (filter.ExternalID == null || filter.ExternalID.Equals(x.ExternalID, StringComparison.OrdinalIgnoreCase)) &&
                (filter.LastName == null || filter.LastName.Equals(x.LastName, StringComparison.OrdinalIgnoreCase)) &&
                (filter.FirstName == null || filter.FirstName.Equals(x.FirstName, StringComparison.OrdinalIgnoreCase)) &&
                (filter.MiddleName == null || filter.MiddleName.Equals(x.MiddleName, StringComparison.OrdinalIgnoreCase)) &&
                (!filter.DOB.HasValue || !x.DOB.HasValue || filter.DOB.Value.Date.Equals(x.DOB)) &&
                (filter.Gender == null || filter.Gender.Equals(x.Gender, StringComparison.OrdinalIgnoreCase))&&
                (!filter.IsActive.HasValue || filter.IsActive.Equals(x.IsActive)) &&
                (!filter.IsManifested.HasValue || filter.IsManifested.Equals(x.IsManifested));
            }).OrderBy(x => x.LastName).ToObjectList<KnownTraveler, KnownTravelers>();

            return knownTravelers;
        }

        public KnownTraveler GetKnownTraveler(KnownTravelerFilter filter)
        {
            var knownTravelers = GetKnownTravelers(filter);

            // Returns a record only when exactly one matches; zero or several matches both give
            // null.
            return knownTravelers != null && knownTravelers.Count == 1 ? knownTravelers.First() : null;
        }

        public bool HasKnownTravelers(KnownTravelerFilter filter)
        {
            return GetKnownTravelers(filter).Count > 0 ? true : false;
        }

        public int GetKnownTravelersCount(KnownTravelerFilter filter)
        {
            return GetKnownTravelers(filter).Count;
        }

        public KnownTravelers GetDeletedKnownTravelers(KnownTravelers newKnownTravelerList, KnownTravelerRecordReferenceType knownTravelerLookupType = KnownTravelerRecordReferenceType.ExternalID)
        {
            // ExternalID mode returns the records here whose external ID, ignoring case, appears
            // in no record of the new list. For example, this list holds A, B and C, and the new
            // list holds a and c, so B is returned. NameDOB mode matches on last and first name,
            // ignoring case, plus an exact DOB; middle name plays no part. Any other lookup type
            // returns null, not an empty list.
            switch (knownTravelerLookupType)
            {
                case KnownTravelerRecordReferenceType.ExternalID:
                    return this.Where(x =>
                    {
                        return !newKnownTravelerList.Any(y => 
                        {
                            return string.Equals(x.ExternalID, y.ExternalID, StringComparison.OrdinalIgnoreCase);
                        });
                    }).ToObjectList<KnownTraveler, KnownTravelers>();
                case KnownTravelerRecordReferenceType.NameDOB:
                    return this.Where(x =>
                    {
                        return !newKnownTravelerList.Any(y =>
                        {
                            return string.Equals(x.LastName, y.LastName, StringComparison.OrdinalIgnoreCase) &&
                                string.Equals(x.FirstName, y.FirstName, StringComparison.OrdinalIgnoreCase) &&
                                x.DOB.Equals(y.DOB);
                        });
                    }).ToObjectList<KnownTraveler, KnownTravelers>();
                default:
                    return null;
            }
        }

        public void ClearLastManifestedStatus()
        {
            this.ForEach(x => x.ClearLastManifestedStatus());
        }

        #endregion


        #region Public Properties

        public List<Guid> CustomerIDs
        {
            get
            {
                // Each customer ID appears once.
                return this.Select(x => x.CustomerID).Distinct().ToList();
            }
        }

        public List<string> CarrierCodes
        {
            get
            {
                // Duplicates are removed with the default case-sensitive string comparison.
                return this.Select(x => x.CarrierCode).Distinct().ToList();
            }
        }

        #endregion
    }
}
