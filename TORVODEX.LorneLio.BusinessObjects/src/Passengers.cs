/*
 * Keeps a flight's passenger records as a list and answers manifest questions over it: insertion
 * that skips duplicates, filtering by field or by manifest flag, head counts and weights, matching
 * incoming records to stored ones, linking infants to parents, and roll-ups of bags and
 * ancillaries. Many queries leave out records marked IsDeleted, and many return a new Passengers
 * list built by ToObjectList and ordered by LastName. GetPassengers(PassengerFilter) is the shared
 * matcher. GetPassenger, HasPassengers, AddPassenger and the record lookups all go through it, so
 * its matching rules decide both what counts as a duplicate and what a lookup finds. The Set…
 * methods work on the passenger objects in place, attaching flights, document types, transactions
 * and codes, or stamping print and sequence state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// The Passenger objects are held by reference, so changes made by the Set…, Link… and Mark…
    /// methods also show in any other list that holds the same objects.
    /// </summary>
    [Serializable]
    public class Passengers : BaseObjectList<Passenger>
    {
        public Passengers()
        {
        }

        public void AddPassenger(System.Guid flightID, byte flightSegmentNo, Passenger passenger)
        {
            // The flight fields are stamped before the duplicate check, so the passenger object is
            // changed even when the check rejects it.
            passenger.FlightID = flightID;
            passenger.FlightSegmentNo = flightSegmentNo;
            AddPassenger(passenger);
        }
        /// <summary>
        /// Adds the passenger unless a matching record is already in the list. The match rule
        /// depends on which identifying fields are filled. A record with neither an ID nor usable
        /// names is always added.
        /// </summary>
        public void AddPassenger(Passenger passenger)
        {
            bool passengerExists = false;

            // A known ID decides on its own. The ID check covers the whole list regardless of
            // FlightID, so the same ID on another segment in this list also blocks the add.
            if (passenger.ID != System.Guid.Empty)
            {
                // An empty PNR is sent as null so the filter ignores PNR instead of requiring an
                // empty PNR on the stored record. The DOB rule in GetPassengers lets a missing DOB
                // on either side match any DOB, so a record without a DOB is a duplicate of any
                // same-named passenger in the same PNR.
                passengerExists = HasPassengers(new PassengerFilter
                {
                    PassengerID = passenger.ID
                });
            }
            else if (string.IsNullOrEmpty(passenger.LastName) && !string.IsNullOrEmpty(passenger.PnlLastName) && string.IsNullOrEmpty(passenger.FirstName) && !string.IsNullOrEmpty(passenger.PnlFirstName))
            {
                // APIS passenger record
                passengerExists = HasPassengers(new PassengerFilter
                {
                    PNR = string.IsNullOrEmpty(passenger.PNR) ? null : passenger.PNR,
                    PnlLastName = passenger.PnlLastName,
                    PnlFirstName = passenger.PnlFirstName,
                    DOB = passenger.DOB
                });
            }
            else if (!string.IsNullOrEmpty(passenger.LastName) && !string.IsNullOrEmpty(passenger.FirstName))
            {
                // PNL or manual passenger record
                passengerExists = HasPassengers(new PassengerFilter
                {
                    PNR = string.IsNullOrEmpty(passenger.PNR) ? null : passenger.PNR,
                    LastName = passenger.LastName,
                    FirstName = passenger.FirstName,
                    DOB = passenger.DOB
                });
            }
            // When no branch ran, passengerExists stays false and the passenger is added.
            if (!passengerExists)
            {
                Add(passenger);
            }
        }
        public void AddPassengers(System.Guid flightID, byte flightSegmentNo, Passengers passengers)
        {
            // Each passenger is restamped with the given flight and segment and then goes through
            // the same duplicate check.
            passengers.ForEach(x => { AddPassenger(flightID, flightSegmentNo, x); });
        }
        /// <summary>
        /// Every filter field left null or without a value is ignored, so an empty or null filter
        /// returns all records, deleted ones included, ordered by LastName. All string fields are
        /// compared exactly but case-insensitively.
        /// </summary>
        public Passengers GetPassengers(PassengerFilter filter = null)
        {
            if (filter == null)
            {
                filter = new PassengerFilter();
            }
            return this.Where(x =>
            {
                // DOB matches when either side has no DOB. Otherwise the filter's date part is
                // compared with the stored value. GenderType Female requires Gender to be
                // contained in "F"; any other GenderType requires Gender to be contained in
                // "M,U,X", so an empty Gender never passes when GenderType is set.
                if (((!filter.PassengerID.HasValue || filter.PassengerID.Equals(x.ID)))
                    && ((!filter.FlightID.HasValue || filter.FlightID.Value.Equals(x.FlightID)))
                    && ((!filter.FlightSegmentNo.HasValue || filter.FlightSegmentNo.Value.Equals(x.FlightSegmentNo)))
                    && ((!filter.ParentID.HasValue || filter.ParentID.Equals(x.ParentID)))
                    && ((filter.ExternalID == null || filter.ExternalID.Equals(x.ExternalID, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.ExternalReservationID == null || filter.ExternalReservationID.Equals(x.ExternalReservationID, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.ExternalJourneyID == null || filter.ExternalJourneyID.Equals(x.ExternalJourneyID, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.TourOperator == null || filter.TourOperator.Equals(x.TourOperator, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.UID == null || filter.UID.Equals(x.UID, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.PNR == null || filter.PNR.Equals(x.PNR, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.BookingNo == null || filter.BookingNo.Equals(x.BookingNo, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.ExternalID == null || filter.ExternalID.Equals(x.ExternalID, System.StringComparison.OrdinalIgnoreCase)))
                    && ((!filter.SeqNo.HasValue || filter.SeqNo.Equals(x.SeqNo)))
                    && ((filter.PnlLastName == null || filter.PnlLastName.Equals(x.PnlLastName, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.PnlFirstName == null || filter.PnlFirstName.Equals(x.PnlFirstName, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.PnlName == null || filter.PnlName.Equals(x.PnlName, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.LastName == null || filter.LastName.Equals(x.LastName, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.FirstName == null || filter.FirstName.Equals(x.FirstName, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.MiddleName == null || filter.MiddleName.Equals(x.MiddleName, System.StringComparison.OrdinalIgnoreCase)))
                    && ((!filter.DOB.HasValue || !x.DOB.HasValue || filter.DOB.Value.Date.Equals(x.DOB)))
                    && ((filter.Gender == null || filter.Gender.Equals(x.Gender, System.StringComparison.OrdinalIgnoreCase)))
                    && ((!filter.GenderType.HasValue || (!string.IsNullOrEmpty(x.Gender) && ((filter.GenderType.Equals(GenderType.Female) && "F".Contains(x.Gender, System.StringComparison.OrdinalIgnoreCase)) || (!filter.GenderType.Equals(GenderType.Female) && "M,U,X".Contains(x.Gender, System.StringComparison.OrdinalIgnoreCase))))))
                    && ((!filter.PassengerType.HasValue || filter.PassengerType.Equals(x.Type)))
                    && ((filter.PassengerOrigin == null || filter.PassengerOrigin.Equals(x.Origin, System.StringComparison.OrdinalIgnoreCase)))
                    && ((filter.PassengerDestination == null || filter.PassengerDestination.Equals(x.Destination, System.StringComparison.OrdinalIgnoreCase)))
                    && ((!filter.ApisComplete.HasValue || filter.ApisComplete.Equals(x.ApisComplete)))
                    && ((!filter.IsVerified.HasValue || filter.IsVerified.Equals(x.Verified)))
                    && ((filter.SeatNo == null || filter.SeatNo.Equals(x.Seat, System.StringComparison.OrdinalIgnoreCase)))
                    && ((!filter.CheckedIn.HasValue || filter.CheckedIn.Value.Equals(x.CheckedIn)))
                    && ((!filter.BP.HasValue || filter.BP.Value.Equals(x.BP)))
                    && ((!filter.BT.HasValue || filter.BT.Value.Equals(x.BT)))
                    && ((!filter.OB.HasValue || filter.OB.Value.Equals(x.OB)))
                    && ((!filter.ScreeningStatus.HasValue || filter.ScreeningStatus.Value.Equals(x.ScreeningStatus)))
                    && ((!filter.IsDeleted.HasValue || filter.IsDeleted.Equals(x.IsDeleted))
                    ))
                {
                    return true;
                }
                return false;
            }).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        /// <summary>
        /// Returns a passenger only when exactly one record matches. Zero matches and two or more
        /// matches both give null, so a caller can't tell a miss from an ambiguous match.
        /// </summary>
        public Passenger GetPassenger(PassengerFilter filter)
        {
            var result = GetPassengers(filter);
            if (result != null && result.Count == 1)
            {
                return result.First();
            }
            else
            {
                return null;
            }
        }
        public bool HasPassengers(PassengerFilter filter)
        {
            return GetPassengers(filter).Count > 0;
        }
        public int GetPassengersCount(PassengerFilter filter)
        {
            return GetPassengers(filter).Count;
        }
        /// <summary>
        /// Each flag that is set adds another Where, and together they narrow the result by AND.
        /// Setting CheckedIn and NotCheckedIn together therefore yields an empty list. With no
        /// flags set, deleted records are kept.
        /// </summary>
        public Passengers GetPassengers(PassengerManifestFilter filter, System.Guid flightSegmentID = default(System.Guid))
        {
            IEnumerable<Passenger> result = null;

            // The default Guid means no segment restriction. Any other value keeps only records
            // whose FlightID equals it.
            if (flightSegmentID == default(System.Guid))
            {
                result = this;
            }
            else
            {
                result = this.Where(x => x.FlightID.Equals(flightSegmentID)).ToObjectList<Passenger, Passengers>();
            }
            // Every flag below except NoShows and NoShowsWithTickets also requires !IsDeleted.
            // Those two select deleted records only, so combining them with Records gives an empty
            // result.
            if (filter.HasFlag(PassengerManifestFilter.Records))
            {
                result = result.Where(x => !x.IsDeleted);
            }
            if (filter.HasFlag(PassengerManifestFilter.CheckedIn))
            {
                result = result.Where(x => !x.IsDeleted && x.IsCheckedIn);
            }
            if (filter.HasFlag(PassengerManifestFilter.NotCheckedIn))
            {
                result = result.Where(x => !x.IsDeleted && !x.IsCheckedIn);
            }
            if (filter.HasFlag(PassengerManifestFilter.ClearedToBoard))
            {
                result = result.Where(x => !x.IsDeleted && x.IsClearedToBoard);
            }
            if (filter.HasFlag(PassengerManifestFilter.NotClearedToBoard))
            {
                result = result.Where(x => !x.IsDeleted && !x.IsClearedToBoard);
            }
            if (filter.HasFlag(PassengerManifestFilter.OnBoard))
            {
                result = result.Where(x => !x.IsDeleted && x.IsOnBoard);
            }
            if (filter.HasFlag(PassengerManifestFilter.NotOnBoard))
            {
                result = result.Where(x => !x.IsDeleted && !x.IsOnBoard);
            }
            if (filter.HasFlag(PassengerManifestFilter.VerifiedDocs))
            {
                result = result.Where(x => !x.IsDeleted && x.Verified);
            }
            if (filter.HasFlag(PassengerManifestFilter.NotVerifiedDocs))
            {
                result = result.Where(x => !x.IsDeleted && !x.Verified);
            }
            if (filter.HasFlag(PassengerManifestFilter.GoShows))
            {
                result = result.Where(x => !x.IsDeleted && x.IsGoShow);
            }
            if (filter.HasFlag(PassengerManifestFilter.NoShows))
            {
                // No-shows are represented here by IsDeleted records.
                result = result.Where(x => x.IsDeleted);
            }
            if (filter.HasFlag(PassengerManifestFilter.NoShowsWithTickets))
            {
                result = result.Where(x => x.IsDeleted && !string.IsNullOrEmpty(x.TicketNo));
            }
            if (filter.HasFlag(PassengerManifestFilter.Selectee))
            {
                result = result.Where(x => !x.IsDeleted && (x.IsSelectee || x.IsSecondaryScreeningStatus));
            }
            if (filter.HasFlag(PassengerManifestFilter.Dependents))
            {
                result = result.Where(x => !x.IsDeleted && (x.IsDependentWithParent || x.IsDependentWithNoParent));
            }
            if (filter.HasFlag(PassengerManifestFilter.DependentsWithParent))
            {
                result = result.Where(x => !x.IsDeleted && (x.IsDependentWithParent));
            }
            if (filter.HasFlag(PassengerManifestFilter.DependentsWithNoParent))
            {
                result = result.Where(x => !x.IsDeleted && (x.IsDependentWithNoParent));
            }
            if (filter.HasFlag(PassengerManifestFilter.WheelchairSSRs))
            {
                result = result.Where(x => !x.IsDeleted && x.HasWheelChairSsr);
            }
            if (filter.HasFlag(PassengerManifestFilter.UnpaidAncillaries))
            {
                result = result.Where(x => !x.IsDeleted && x.HasUnpaidAncillaryCharges);
            }
            if (filter.HasFlag(PassengerManifestFilter.RequireHealthCheck))
            {
                result = result.Where(x => !x.IsDeleted && x.HasProhibitiveHealthCheckStatusForBoarding);
            }
            if (filter.HasFlag(PassengerManifestFilter.RequireHealthCheckVerification))
            {
                result = result.Where(x => !x.IsDeleted && x.HasProhibitiveHealthCheckVerificationStatusForBoarding);
            }
            if (filter.HasFlag(PassengerManifestFilter.RequireHealthCheckAttestation))
            {
                result = result.Where(x => !x.IsDeleted && x.HasProhibitiveHealthCheckAttestationStatus);
            }
            if (filter.HasFlag(PassengerManifestFilter.RequireHealthCheckVaccination))
            {
                result = result.Where(x => !x.IsDeleted && x.HasProhibitiveVaccinationVerificationStatus);
            }
            return result.OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        public bool HasPassengers(PassengerManifestFilter filter, System.Guid flightSegmentID = default(System.Guid))
        {
            return GetPassengers(filter, flightSegmentID).Count > 0;
        }
        public int GetPassengersCount(PassengerManifestFilter filter, System.Guid flightSegmentID = default(System.Guid))
        {
            return GetPassengers(filter, flightSegmentID).Count;
        }
        /// <summary>
        /// Finds the stored record matching an incoming one by the key that lookupType names. A
        /// branch runs only when its key fields are filled in lookupPassenger; otherwise, or for an
        /// unlisted lookup type, the result is null. Each lookup goes through GetPassenger, so an
        /// ambiguous match also gives null.
        /// </summary>
        public Passenger GetPassengerByRecordReferenceTypeAndManifestUpdateType(Passenger lookupPassenger, PassengerRecordReferenceType lookupType, PassengerManifestUpdateType manifestAdlType)
        {
            Passenger foundPassenger = null;

            // UID, ExternalID and ExternalReservationID are single-key lookups compared
            // case-insensitively.
            if (lookupType == PassengerRecordReferenceType.UID && !string.IsNullOrEmpty(lookupPassenger.UID))
            {
                foundPassenger = GetPassenger(new PassengerFilter
                {
                    UID = lookupPassenger.UID
                });
            }
            else if (lookupType == PassengerRecordReferenceType.ExternalID && !string.IsNullOrEmpty(lookupPassenger.ExternalID))
            {
                foundPassenger = GetPassenger(new PassengerFilter
                {
                    ExternalID = lookupPassenger.ExternalID
                });
            }
            else if (lookupType == PassengerRecordReferenceType.ExternalReservationID && !string.IsNullOrEmpty(lookupPassenger.ExternalReservationID))
            {
                foundPassenger = GetPassenger(new PassengerFilter
                {
                    ExternalReservationID = lookupPassenger.ExternalReservationID
                });
            }
            else if (lookupType == PassengerRecordReferenceType.PnrNameDOB && !string.IsNullOrEmpty(lookupPassenger.PnlLastName) && !string.IsNullOrEmpty(lookupPassenger.PnlFirstName))
            {
                // Unlike AddPassenger, PNR is passed as it stands. A null PNR is ignored, but an
                // empty string must match a stored empty PNR.
                foundPassenger = GetPassenger(new PassengerFilter
                {
                    PNR = lookupPassenger.PNR,
                    PnlLastName = lookupPassenger.PnlLastName,
                    PnlFirstName = lookupPassenger.PnlFirstName,
                    DOB = lookupPassenger.DOB
                });

                // For APIS updates a second try drops DOB. This lets a stored record with a
                // different, non-missing DOB still match by PNR and names.
                if (foundPassenger == null && manifestAdlType == PassengerManifestUpdateType.APIS)
                {
                    foundPassenger = GetPassenger(new PassengerFilter
                    {
                        PNR = lookupPassenger.PNR,
                        PnlLastName = lookupPassenger.PnlLastName,
                        PnlFirstName = lookupPassenger.PnlFirstName
                    });
                }
            }
            else if (lookupType == PassengerRecordReferenceType.PnlNameDOB && !string.IsNullOrEmpty(lookupPassenger.PnlName))
            {
                foundPassenger = GetPassenger(new PassengerFilter
                {
                    PnlName = lookupPassenger.PnlName,
                    DOB = lookupPassenger.DOB
                });

                // The same APIS fallback as above, matching by PnlName alone.
                if (foundPassenger == null && manifestAdlType == PassengerManifestUpdateType.APIS)
                {
                    foundPassenger = GetPassenger(new PassengerFilter
                    {
                        PnlName = lookupPassenger.PnlName
                    });
                }
            }
            else if (lookupType == PassengerRecordReferenceType.EMBARK || lookupType == PassengerRecordReferenceType.MANIFEST)
            {
                // Lookup P on F using LastName, FirstName, and DOB

                if (!string.IsNullOrEmpty(lookupPassenger.PnlLastName) && !string.IsNullOrEmpty(lookupPassenger.PnlFirstName))
                {
                    // EMBARK and MANIFEST lookups need PNL names and a DOB. Without a DOB no
                    // lookup is made and the result is null.
                    if (lookupPassenger.DOB != null)
                    {
                        foundPassenger = GetPassenger(new PassengerFilter
                        {
                            PnlLastName = lookupPassenger.PnlLastName,
                            PnlFirstName = lookupPassenger.PnlFirstName,
                            DOB = lookupPassenger.DOB
                        });
                    }
                }
            }
            return foundPassenger;
        }
        /// <summary>
        /// Returns the live records that have no counterpart in newManifest under the chosen key,
        /// that is, the records the new manifest drops. Records already deleted and go-shows are
        /// never returned. An unlisted lookup type returns null rather than an empty list.
        /// </summary>
        public Passengers GetDeletedPassengers(Passengers newManifest, PassengerRecordReferenceType passengerLookupType = PassengerRecordReferenceType.ExternalID)
        {
            switch (passengerLookupType)
            {
                case PassengerRecordReferenceType.UID:
                    return this.Where(x => x.IsDeleted == false && x.IsGoShow == false && newManifest.Any(y => x.UID.Equals(y.UID, StringComparison.OrdinalIgnoreCase)) == false).ToObjectList<Passenger, Passengers>();
                case PassengerRecordReferenceType.ExternalID:
                    return this.Where(x => x.IsDeleted == false && x.IsGoShow == false && newManifest.Any(y => x.ExternalID.Equals(y.ExternalID, StringComparison.OrdinalIgnoreCase)) == false).ToObjectList<Passenger, Passengers>();
                case PassengerRecordReferenceType.BookingNo:
                    return this.Where(x => x.IsDeleted == false && x.IsGoShow == false && newManifest.Any(y => x.BookingNo.Equals(y.BookingNo, StringComparison.OrdinalIgnoreCase)) == false).ToObjectList<Passenger, Passengers>();
                case PassengerRecordReferenceType.PnrNameDOB:
                    // All four fields must agree on the same incoming record. For example, stored
                    // PNR AB1, SMITH/JOHN with a DOB is kept only if some incoming record has that
                    // PNR, those names and an equal DOB.
                    return this.Where(x => x.IsDeleted == false && x.IsGoShow == false && newManifest.Any(y => x.PNR.Equals(y.PNR, StringComparison.OrdinalIgnoreCase) && x.PnlLastName.Equals(y.PnlLastName, StringComparison.OrdinalIgnoreCase) && x.PnlFirstName.Equals(y.PnlFirstName, StringComparison.OrdinalIgnoreCase) && x.DOB.Equals(y.DOB)) == false).ToObjectList<Passenger, Passengers>();
                case PassengerRecordReferenceType.MANIFEST:
                    // The MANIFEST key ignores PNR and matches on PNL names and DOB only.
                    return this.Where(x => x.IsDeleted == false && x.IsGoShow == false && newManifest.Any(y => x.PnlLastName.Equals(y.PnlLastName, StringComparison.OrdinalIgnoreCase) && x.PnlFirstName.Equals(y.PnlFirstName, StringComparison.OrdinalIgnoreCase) && x.DOB.Equals(y.DOB)) == false).ToObjectList<Passenger, Passengers>();
                default:
                    return null;
            }
        }
        /// <summary>
        /// Seat counts leave out deleted records and lap infants, who share a parent's seat.
        /// </summary>
        public int GetSeatOccupyingPassengersCount()
        {
            return this.Where(x => x.IsDeleted == false && x.IsLapInfant == false).Count();
        }
        public int GetSeatOccupyingPassengersCountByDestination(string destinationAirport)
        {
            return this.Where(x => x.IsDeleted == false && x.IsLapInfant == false && x.Destination == destinationAirport).Count();
        }
        /// <summary>
        /// An empty destination argument, or a passenger with no destination, matches any
        /// destination. A passenger with an empty FareClass counts as defaultFareClass. For
        /// example, with fareClass "Y" and the default "Y", a blank-class passenger is counted;
        /// with fareClass "J", it is not.
        /// </summary>
        public int GetSeatOccupyingPassengersCountByDestinationAndFareClass(string destinationAirport, string fareClass, string defaultFareClass = "Y")
        {
            return this.Count(x => x.IsDeleted == false
                && x.IsLapInfant == false
                && (string.IsNullOrEmpty(destinationAirport) || string.IsNullOrEmpty(x.Destination) || x.Destination.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase))
                && (x.FareClass.Equals(fareClass, StringComparison.OrdinalIgnoreCase) || (string.IsNullOrEmpty(x.FareClass) && fareClass.Equals(defaultFareClass, StringComparison.OrdinalIgnoreCase))));
        }
        /// <summary>
        /// Uses the same destination and fare-class rules as the count above, but lap infants stay
        /// in the Where. GroupInfantsWithTheirParents then takes infants whose parent is in the
        /// result out of the top level and places them under that parent.
        /// </summary>
        public Passengers GetSeatOccupiyingPassengersByDestinationAndFareClass(string destinationAirport, string fareClass, string defaultFareClass = "Y")
        {
            return this.Where(x => x.IsDeleted == false
                && (string.IsNullOrEmpty(destinationAirport) || string.IsNullOrEmpty(x.Destination) || x.Destination.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase))
                && (x.FareClass.Equals(fareClass, StringComparison.OrdinalIgnoreCase) || (string.IsNullOrEmpty(x.FareClass) && fareClass.Equals(defaultFareClass, StringComparison.OrdinalIgnoreCase)))
                ).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>().GroupInfantsWithTheirParents();
        }
        public int GetAdultPassengersCount()
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Adult).Count();
        }
        /// <summary>
        /// Destination must match exactly, ignoring case. An empty destination is not treated as a
        /// wildcard here, unlike the fare-class methods.
        /// </summary>
        public int GetAdultPassengersCountByDestination(string destinationAirport)
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Adult
              && x.Destination.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase)).Count();
        }
        /// <summary>
        /// Male here means a non-empty Gender contained in "M,U,X", so unknown and unspecified
        /// codes count with males. Female in the methods below means Gender contained in "F".
        /// </summary>
        public int GetAdultMalePassengersCount()
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Adult
              && !string.IsNullOrEmpty(x.Gender)
              && "M,U,X".Contains(x.Gender, StringComparison.OrdinalIgnoreCase)).Count();
        }
        public int GetAdultMalePassengersCountByDestination(string destinationAirport)
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Adult
              && !string.IsNullOrEmpty(x.Gender)
              && "M,U,X".Contains(x.Gender, StringComparison.OrdinalIgnoreCase)
              && x.Destination.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase)).Count();
        }
        public int GetAdultFemalePassengersCount()
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Adult
              && !string.IsNullOrEmpty(x.Gender)
              && "F".Contains(x.Gender, StringComparison.OrdinalIgnoreCase)).Count();
        }
        public int GetAdultFemalePassengersCountByDestination(string destinationAirport)
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Adult
              && !string.IsNullOrEmpty(x.Gender)
              && "F".Contains(x.Gender, StringComparison.OrdinalIgnoreCase)
              && x.Destination.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase)).Count();
        }
        public int GetChildrenPassengersCount()
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Child).Count();
        }
        public int GetChildrenPassengersCountByDestination(string destinationAirport)
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Child
              && x.Destination.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase)).Count();
        }
        public int GetInfantPassengersCount()
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Infant).Count();
        }
        public int GetInfantPassengersCountByDestination(string destinationAirport)
        {
            return this.Where(x => x.IsDeleted == false
              && x.Type == PassengerType.Infant
              && x.Destination.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase)).Count();
        }
        /// <summary>
        /// The PFS lists and counts do not filter out deleted records.
        /// </summary>
        public Passengers GetPfsOfflkPassengers()
        {
            return this.Where(x => x.IsPfsOfflk).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        public int GetPfsOfflkPassengersCount()
        {
            return this.Where(x => x.IsPfsOfflk).Count();
        }
        public Passengers GetPfsOfflnPassengers()
        {
            return this.Where(x => x.IsPfsOffln).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        public int PfsOfflnPassengersCount()
        {
            return this.Where(x => x.IsPfsOffln).Count();
        }
        /// <summary>
        /// Keeps live, checked-in passengers whose first onward flight is a valid itinerary and
        /// departs at most one day after this flight's scheduled arrival. For example, 20 hours
        /// after is 0.83 days and is kept; 30 hours after is 1.25 days and is dropped. A departure
        /// before the arrival gives a negative value and also passes. The result is ordered by
        /// onward flight number.
        /// </summary>
        public Passengers GetTransferBaggagePassengers(System.DateTime flightScheduledArrivalTime)
        {
            return this.Where(x => x.IsDeleted == false
               && x.CheckedIn
               && x.OntoFlight1.IsValidItinerary()
               && ((System.DateTime)x.OntoFlight1.ScheduledDepartureTime).Subtract(flightScheduledArrivalTime).TotalDays <= 1)
               .OrderBy(x => x.OntoFlight1.FlightNo).ToObjectList<Passenger, Passengers>();
        }
        /// <summary>
        /// In Average mode each live adult whose Gender is not "F" is weighted at the male average,
        /// each female adult at the female average, and each child at the child average. Infants
        /// add nothing. For example, 2 men, 1 woman and 1 child at 80, 70 and 35 give 160 + 70 + 35
        /// = 265. Any other mode sums each live passenger's own Weight.
        /// </summary>
        public int TotalWeight(WeightType weightType, int averageAdultMaleWeight, int averageAdultFemaleWeight, int averageChildWeight)
        {
            if (weightType == WeightType.Average)
            {
                return (
                    this.Where(x => x.IsDeleted == false && x.Type == PassengerType.Adult && !x.Gender.Equals("F", StringComparison.OrdinalIgnoreCase)).Sum(x => averageAdultMaleWeight) +
                    this.Where(x => x.IsDeleted == false && x.Type == PassengerType.Adult && x.Gender.Equals("F", StringComparison.OrdinalIgnoreCase)).Sum(x => averageAdultFemaleWeight) +
                    this.Where(x => x.IsDeleted == false && x.Type == PassengerType.Child).Sum(x => averageChildWeight));
            }
            else
            {
                return this.Where(x => x.IsDeleted == false).Sum(x => x.Weight);
            }
        }
        public void SetTypeFromDOB(byte childAge, byte adultAge)
        {
            this.ForEach(x => { x.SetTypeFromDOB(childAge, adultAge); });
        }
        public void MarkDeleted()
        {
            this.ForEach(x => { x.MarkDeleted(); });
        }
        /// <summary>
        /// Tries an exact PNR match, ignoring case, first. Only when that finds nothing does it
        /// compare both sides after StripLeadingChar("0"), so the looser match can never override
        /// an exact one.
        /// </summary>
        public Passengers GetPassengersByPnr(string pnr)
        {
            Passengers result = null;

            result = this.Where(x => x.PNR.Equals(pnr, StringComparison.OrdinalIgnoreCase) == true).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();

            if (result == null || result.Count == 0)
            {
                result = this.Where(x => x.PNR.StripLeadingChar("0").Equals(pnr.StripLeadingChar("0"), StringComparison.OrdinalIgnoreCase) == true).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
            }
            return result;
        }
        /// <summary>
        /// Writes to the console one header per PNR, in PNR order, with that PNR's passengers
        /// listed beneath it in LastName order. Deleted records are included.
        /// </summary>
        public void ListPnrPassengerGroups()
        {
            var pnrGroups =
            from p in this
            group p by p.PNR into pnrgroup
            orderby pnrgroup.Key
            select new
            {
                pnr = pnrgroup.Key,
                passengers = from x in pnrgroup
                             orderby x.LastName
                             select x
            };

            foreach (var grp in pnrGroups)
            {
                Console.WriteLine("PNR: {0}", grp.pnr);

                foreach (var passenger in grp.passengers)
                {
                    Console.WriteLine("ID: {0}, Name: {1}", passenger.ID.ToString(), passenger.FullName);
                }
            }
        }
        /// <summary>
        /// Lap infants are left out of this count, but deleted records are not.
        /// </summary>
        public int GetPnrPassengersCount(string pnr)
        {
            return this.Where(x => x.IsLapInfant == false && x.PNR.Equals(pnr, StringComparison.OrdinalIgnoreCase) == true).Count();
        }
        public bool HasLinkedPassengers()
        {
            return this.Any(x => x.HasPassengerLink);
        }
        /// <summary>
        /// True only when the list holds exactly one live adult and at least one live infant.
        /// </summary>
        public bool CanLinkParentToInfant
        {
            get
            {
                return (GetAdultPassengersCount() == 1 && GetInfantPassengersCount() > 0);
            }
        }
        /// <summary>
        /// Each dependent that has a parent is appended to its parent's Infants or Children by
        /// Type. Dependents whose ParentID matches no single record are skipped.
        /// </summary>
        public void LinkDependentsToParents()
        {
            Passenger parent = null;

            // Link dependents to their parents
            foreach (var passenger in this.Where(x => x.IsDependentWithParent))
            {
                parent = GetPassenger(new PassengerFilter
                {
                    PassengerID = passenger.ParentID
                });
                if (parent != null)
                {
                    if (passenger.Type == PassengerType.Infant)
                    {
                        parent.Infants.Add(passenger);
                    }
                    else
                    {
                        parent.Children.Add(passenger);
                    }
                }
            }
        }
        /// <summary>
        /// The parent is looked up before ParentID is cleared, because clearing it first would make
        /// the lookup miss. Only infants are also removed from the parent's Infants. Other
        /// dependents just lose their ParentID. The parent, or null, is returned so the caller can
        /// act on it.
        /// </summary>
        public Passenger UnlinkFromParent(Passenger dependent)
        {
            Passenger parent = null;
            Passenger infant = null;

            parent = GetPassenger(new PassengerFilter
            {
                PassengerID = dependent.ParentID
            });

            // remove children from their parents
            dependent.ParentID = System.Guid.Empty;

            // remove infants from their parents
            if (dependent.Type == PassengerType.Infant)
            {
                if (parent != null && parent.HasInfants)
                {
                    infant = parent.Infants.FirstOrDefault(x => x.ID == dependent.ID);
                    if (infant != null)
                    {
                        parent.Infants.Remove(infant);
                    }
                }
            }
            return parent;
        }
        /// <summary>
        /// Returns a new top-level list in which infants that have a parent are not listed on their
        /// own but are added to the parent's Infants. An infant whose parent is not in this list
        /// appears in neither the result nor any parent. Both passes use AddPassenger, so records
        /// that match one another by its duplicate rules are dropped.
        /// </summary>
        public Passengers GroupInfantsWithTheirParents()
        {
            Passengers infantFreeList = null;
            Passengers infantList = null;
            Passenger parent = null;

            infantFreeList = new Passengers();
            infantList = new Passengers();

            // seperate the infants from their parents
            foreach (var passenger in this)
            {
                if (passenger.Type == PassengerType.Infant && passenger.IsDependentWithParent)
                {
                    infantList.AddPassenger(passenger);
                }
                else
                {
                    infantFreeList.AddPassenger(passenger);
                }
            }

            // now link infants to their parents
            foreach (var infant in infantList)
            {
                // The parent is searched only among non-infant-with-parent records, which is where
                // the first pass put every possible parent.
                parent = infantFreeList.FirstOrDefault(x => x.ID.Equals(infant.ParentID));
                if (parent != null)
                {
                    parent.Infants.AddPassenger(infant);
                }
            }
            return infantFreeList;
        }
        /// <summary>
        /// Keeps live passengers with no interactive vet transaction for the country.
        /// HasInteractiveVetTransactionsForCountry is called on SecurityTransactions, which
        /// SetSecurityTransactions fills.
        /// </summary>
        public Passengers GetNotInteractiveVetPassengersByCountry(string countryEntity)
        {
            return this.Where(x => !x.IsDeleted
                        && x.SecurityTransactions.HasInteractiveVetTransactionsForCountry(countryEntity) == false
                        ).ToObjectList<Passenger, Passengers>();
        }
        public bool HasNotInteractiveVetPassengersByCountry(string countryEntity)
        {
            return GetNotInteractiveVetPassengersByCountry(countryEntity).Count > 0;
        }
        /// <summary>
        /// These counts do not filter out deleted records. A VetResult outside the five cases falls
        /// through to 0.
        /// </summary>
        public int GetInteractiveVetPassengersCount(string countryEntity, VetResult vetResult)
        {
            switch (vetResult)
            {
                case VetResult.Cleared:
                    {
                        return this.Count(x => x.IsInteractiveVetClearedForCountry(countryEntity));
                    }
                case VetResult.Known:
                    {
                        return this.Count(x => x.IsInteractiveVetKnownTravelerForCountry(countryEntity));
                    }
                case VetResult.Selectee:
                    {
                        return this.Count(x => x.IsInteractiveVetSelecteeForCountry(countryEntity));
                    }
                case VetResult.Inhibited:
                    {
                        return this.Count(x => x.IsInteractiveVetInhibitedForCountry(countryEntity));
                    }
                case VetResult.Insufficient:
                    {
                        return this.Count(x => x.IsInteractiveVetInsufficientForCountry(countryEntity));
                    }
                default:
                    {
                        break;
                    }
            }
            return 0;
        }
        /// <summary>
        /// Gathers the SsrCodes of live passengers that have an SSR, removes exact duplicates
        /// (Distinct here is case-sensitive) and sorts them.
        /// </summary>
        public List<string> GetPassengerSsrCodes()
        {
            List<string> ssrCodes = new List<string>();
            var flightPassengers = this.Where(x => x.IsDeleted == false && string.IsNullOrEmpty(x.SSR) == false).ToList();

            flightPassengers.ForEach(x =>
            {
                ssrCodes.AddRange(x.SsrCodes);
            });

            ssrCodes = (from x in ssrCodes.Distinct().ToList() orderby x select x).ToList();

            return ssrCodes;
        }
        /// <summary>
        /// Each passenger code is trimmed before it is looked up in ssrCodes. Unknown codes and
        /// codes with no category are skipped. A category already in the list is not added again,
        /// and the result is sorted.
        /// </summary>
        public List<string> GetPassengerSsrCategoryCodes(SsrCodes ssrCodes)
        {
            List<string> ssrCategoryCodes = new List<string>();
            SsrCode ssr = null;

            foreach (var passenger in this)
            {
                if (passenger.IsDeleted == false && string.IsNullOrEmpty(passenger.SSR) == false)
                {
                    foreach (var passengerSsrCode in passenger.SsrCodes)
                    {
                        ssr = ssrCodes.GetSsrByCode(passengerSsrCode.Trim());
                        if (ssr != null && ssr.Category != null && ssrCategoryCodes.Contains(ssr.Category.Code) == false)
                        {
                            ssrCategoryCodes.Add(ssr.Category.Code);
                        }
                    }
                }
            }

            ssrCategoryCodes.Sort();

            return ssrCategoryCodes;
        }
        /// <summary>
        /// SsrCodes.Contains is an exact match on ssrCode. Fare class follows the same
        /// empty-means-default rule as the seat counts.
        /// </summary>
        public int GetSsrCodeFareClassRecordsCount(string ssrCode, string fareClass, string defaultFareClass = "Y")
        {
            return this.Where(x => x.IsDeleted == false
                && string.IsNullOrEmpty(x.SSR) == false
                && (x.SsrCodes.Contains(ssrCode))
                && (x.FareClass.Equals(fareClass, StringComparison.OrdinalIgnoreCase) || (string.IsNullOrEmpty(x.FareClass) && fareClass.Equals(defaultFareClass, StringComparison.OrdinalIgnoreCase)))
                ).Count();
        }
        /// <summary>
        /// When ssrCodes is given, ContainsSsrCode decides the match. A passenger without any SSR
        /// is never returned, even when ssrCodes is empty.
        /// </summary>
        public Passengers GetPassengersByFareClassAndSSR(string fareClass, string defaultFareClass = "Y", List<string> ssrCodes = null)
        {
            // if the ssrCodes list is null or empty then include all SSR values
            return this.Where(x => x.IsDeleted == false
                && string.IsNullOrEmpty(x.SSR) == false
                && (ssrCodes == null || ssrCodes.Count == 0 || x.ContainsSsrCode(ssrCodes))
                && (x.FareClass.Equals(fareClass, StringComparison.OrdinalIgnoreCase) || (string.IsNullOrEmpty(x.FareClass) && fareClass.Equals(defaultFareClass, StringComparison.OrdinalIgnoreCase)))
                ).ToObjectList<Passenger, Passengers>();
        }
        public int GetMatchingSsrRecordsCount(List<string> ssrCodes)
        {
            return this.Where(x => x.IsDeleted == false
                && string.IsNullOrEmpty(x.SSR) == false
                && (x.ContainsSsrCode(ssrCodes))
                ).Count();
        }

        /// <summary>
        /// Flattens the bags of live passengers into one list. Whether a bag is deleted is not
        /// checked here.
        /// </summary>
        public Bags Bags
        {
            get
            {
                return this.Where(x => x.IsDeleted == false && x.HasBags).SelectMany(x => x.Bags).ToObjectList<Bag, Bags>();
            }
        }
        /// <summary>
        /// With includeNoShows, bags of deleted passengers are included as well. The bag filter is
        /// applied separately to each passenger's own bags before they are flattened.
        /// </summary>
        public Bags GetBags(BagFilter filter, bool includeNoShows = false)
        {
            return this.Where(x => (includeNoShows || x.IsDeleted == false) && x.HasBags).SelectMany(x => (x.Bags.GetBags(filter))).ToObjectList<Bag, Bags>();
        }
        public Bags GetNotLoadedBagsForOnBoardPassengers()
        {
            Bags prepBags = null;
            Bags lastLoadedBags = null;
            Bags result = null;

            // Takes the bags of on-board passengers and keeps only bags not marked deleted.
            // Passenger deletion is not checked here.
            var onBoardBags = this.Where(x => x.IsOnBoard && x.HasBags).SelectMany(x => x.Bags).ToObjectList<Bag, Bags>().Where(x => x.IsDeleted == false).ToObjectList<Bag, Bags>();

            prepBags = onBoardBags.GetBagsWithTrackingStatus(new BagFilter
            {
                TrackingStatus = BagTrackingStatus.AwaitingLoading
            });

            lastLoadedBags = onBoardBags.GetBagsWithTrackingStatus(new BagFilter
            {
                TrackingStatus = BagTrackingStatus.Offloaded
            });

            // Bags awaiting loading and bags offloaded are merged. Union removes duplicates under
            // Bag's default equality.
            result = prepBags.Union(lastLoadedBags).ToObjectList<Bag, Bags>();

            return result;
        }
        public Bags GetLoadedBagsForNotOnBoardPassengers()
        {
            // Uses the OB flag rather than IsOnBoard, and does not exclude deleted passengers. Of
            // their bags, only those tracked as Loaded are returned.
            return this.Where(x => x.OB == false && x.HasBags).SelectMany(x => x.Bags).ToObjectList<Bag, Bags>().GetBagsWithTrackingStatus(new BagFilter
            {
                TrackingStatus = BagTrackingStatus.Loaded
            });
        }
        /// <summary>
        /// Each passenger's ChangeRouting receives the same origin and destination.
        /// </summary>
        public void ChangeRouting(string origin, string destination)
        {
            this.ForEach(x => { x.ChangeRouting(origin, destination); });
        }
        /// <summary>
        /// The local and transit methods split the live passengers by IsInTransitAtDepartureAirport
        /// or IsInTransitAtArrivalAirport. For a given airport, the local and transit counts add up
        /// to the live total.
        /// </summary>
        public Passengers GetLocalDeparturePassengers(string flightOrigin)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtDepartureAirport(flightOrigin) == false).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        public int LocalDepartureRecords(string flightOrigin)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtDepartureAirport(flightOrigin) == false).Count();
        }
        public Passengers GetTransitDeparturePassengers(string flightOrigin)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtDepartureAirport(flightOrigin) == true).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        public int TransitDepartureRecordsCount(string flightOrigin)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtDepartureAirport(flightOrigin) == true).Count();
        }
        public Passengers GetLocalArrivalPassengers(string flightDestination)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtArrivalAirport(flightDestination) == false).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        public int LocalArrivalRecordsCount(string flightDestination)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtArrivalAirport(flightDestination) == false).Count();
        }
        public Passengers GetTransitArrivalPassengers(string flightDestination)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtArrivalAirport(flightDestination) == true).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        public int TransitArrivalRecordsCount(string flightDestination)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtArrivalAirport(flightDestination) == true).Count();
        }
        public Passengers GetPassengersByOrigin(string originAirport)
        {
            return this.Where(x => x.IsDeleted == false && x.Origin.Equals(originAirport, StringComparison.OrdinalIgnoreCase) == true).ToObjectList<Passenger, Passengers>();
        }
        public Passengers GetPassengersByDestination(string destinationAirport)
        {
            return this.Where(x => x.IsDeleted == false && x.Destination.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase) == true).ToObjectList<Passenger, Passengers>();
        }
        /// <summary>
        /// Distinct is case-sensitive, so "jfk" and "JFK" would both be listed. Empty values are
        /// skipped and the list is sorted.
        /// </summary>
        public List<string> GetPassengerOriginAirports()
        {
            return (from x in this where string.IsNullOrEmpty(x.Origin) == false select x.Origin).Distinct().OrderBy(x => x).ToList();
        }
        public List<string> GetPassengerDestinationAirports()
        {
            return (from x in this where string.IsNullOrEmpty(x.Destination) == false select x.Destination).Distinct().OrderBy(x => x).ToList();
        }
        public bool HasConnectingFlightPassengers()
        {
            // A passenger counts if it has a connecting flight or an ExternalIatciID. Deleted
            // records are not excluded.
            return this.Any(x => x.HasConnectingFlight || string.IsNullOrEmpty(x.ExternalIatciID) == false);
        }
        public bool HasThroughCheckInConnectingFlightPassengers(string fullFlightNo)
        {
            // A connecting flight counts only when its FullFlightNo differs from the given one,
            // which is compared with case-sensitive Equals.
            return this.Any(x => (x.HasConnectingFlight && x.ConnectingFlight.FullFlightNo.Equals(fullFlightNo) == false) || string.IsNullOrEmpty(x.ExternalIatciID) == false);
        }
        public Passengers GetConnectingFlightPassengers()
        {
            return this.Where(x => x.IsDeleted == false && x.HasConnectingFlight).OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();
        }
        /// <summary>
        /// Returns every passenger sharing the given passenger's PNR, that passenger included,
        /// through the same exact-then-loose PNR match. An unknown ID gives an empty list, not
        /// null.
        /// </summary>
        public Passengers GetConnectingFlightPassengersForThroughCheckIn(System.Guid passengerID)
        {
            Passenger thePassenger = this.FirstOrDefault(x => x.ID == passengerID);
            if (thePassenger != null)
            {
                return GetPassengersByPnr(thePassenger.PNR);
            }
            else
            {
                return new Passengers();
            }
        }
        /// <summary>
        /// Gathers the ancillary transactions of all passengers, deleted ones included. Passengers
        /// without an Ancillaries object or without transactions are skipped.
        /// </summary>
        public PassengerAncillaryTransactions GetAncillaryTransactions()
        {
            PassengerAncillaryTransactions results = new PassengerAncillaryTransactions();

            foreach (var passenger in this)
            {
                if (passenger.Ancillaries != null && passenger.Ancillaries.AncillaryTransactions != null)
                {
                    results.AddRange(passenger.Ancillaries.AncillaryTransactions);
                }
            }
            return results;
        }
        public PassengerAncillaryCharges GetUnpaidAncillaryCharges()
        {
            PassengerAncillaryCharges results = new PassengerAncillaryCharges();

            foreach (var passenger in this)
            {
                if (passenger.Ancillaries != null && passenger.Ancillaries.UnpaidAncillaryCharges != null)
                {
                    results.AddRange(passenger.Ancillaries.UnpaidAncillaryCharges);
                }
            }
            return results;
        }
        /// <summary>
        /// Sums each passenger's paid total in the default currency for every passenger with
        /// ancillary transactions, without checking IsDeleted.
        /// </summary>
        public decimal TotalAncillaryDefaultCurrencyPaidAmount
        {
            get
            {
                return this.Where(x => x.HasAncillaryTransactions).Sum(x => x.Ancillaries.AncillaryTransactions.PassengerTotalAncillaryDefaultCurrencyPaidAmount);
            }
        }
        /// <summary>
        /// A live passenger is included when any voucher in flightVoucher carries its ID. The
        /// method below takes the rest, so the two results split the live passengers between them.
        /// </summary>
        public Passengers GetPassengersIssuedVoucher(FlightSegmentVoucher flightVoucher)
        {
            Passengers passengers = new Passengers();

            foreach (var p in this)
            {
                if (flightVoucher.PassengerVouchers.Any(x => x.PassengerID == p.ID) && p.IsDeleted == false)
                {
                    passengers.Add(p);
                }
            }

            return passengers;
        }
        public Passengers GetPassengersNotIssuedVoucher(FlightSegmentVoucher flightVoucher)
        {
            Passengers passengers = new Passengers();

            foreach (var p in this)
            {
                if (flightVoucher.PassengerVouchers.Any(x => x.PassengerID == p.ID) == false && p.IsDeleted == false)
                {
                    passengers.Add(p);
                }
            }

            return passengers;
        }
        /// <summary>
        /// An empty securityNo is never reported as a duplicate. The passenger being checked is
        /// skipped by ID. Both the given and the stored numbers pass through StripLeadingChar("0")
        /// before the ordinal == comparison.
        /// </summary>
        public bool HasDuplicateSecurityNo(System.Guid passengerID, string securityNo)
        {
            bool hasDuplicateSecurityNo = false;

            if (string.IsNullOrEmpty(securityNo))
            {
                return false;
            }
            securityNo = securityNo.StripLeadingChar("0");

            foreach (var passenger in this)
            {
                if (passenger.ID != passengerID && passenger.SecurityNo.StripLeadingChar("0") == securityNo)
                {
                    hasDuplicateSecurityNo = true;
                    break;
                }
            }

            return hasDuplicateSecurityNo;
        }
        /// <summary>
        /// True only when two or more records, deleted ones included, hold the seat. A single
        /// holder is not a duplicate, so the passenger who already has the seat does not count
        /// against it.
        /// </summary>
        public bool HasDuplicateSeatAssignment(string seatNo)
        {
            if (string.IsNullOrEmpty(seatNo))
            {
                return false;
            }

            return this.LongCount(x => x.Seat.Equals(seatNo, StringComparison.OrdinalIgnoreCase)) > 1;
        }
        /// <summary>
        /// With a list of IDs, only IDs that resolve to exactly one record are stamped and
        /// returned. An empty list stamps nothing. With null, every record, deleted ones included,
        /// is stamped and returned.
        /// </summary>
        public Passengers SetBoardingPassPrintedStatus(CheckInType location, List<System.Guid> passengerIDs = null)
        {
            Passenger passenger = null;
            Passengers results = new Passengers();

            if (passengerIDs != null)
            {
                foreach (var passengerID in passengerIDs)
                {
                    passenger = GetPassenger(new PassengerFilter
                    {
                        PassengerID = passengerID
                    });
                    if (passenger != null)
                    {
                        passenger.SetBoardingPassPrintedStatus(location);
                        results.Add(passenger);
                    }
                }
            }
            else
            {
                foreach (var x in this)
                {
                    passenger = x;
                    x.SetBoardingPassPrintedStatus(location);
                    results.Add(x);
                }
            }
            return results;
        }
        /// <summary>
        /// Uses the same ID handling as above, but sets BT directly instead of calling a passenger
        /// method.
        /// </summary>
        public Passengers SetBagTagPrintedStatus(List<System.Guid> passengerIDs = null)
        {
            Passenger passenger = null;
            Passengers results = new Passengers();

            if (passengerIDs != null)
            {
                foreach (var passengerID in passengerIDs)
                {
                    passenger = GetPassenger(new PassengerFilter
                    {
                        PassengerID = passengerID
                    });
                    if (passenger != null)
                    {
                        passenger.BT = true;
                        results.Add(passenger);
                    }
                }
            }
            else
            {
                foreach (var x in this)
                {
                    passenger = x;
                    x.BT = true;
                    results.Add(x);
                }
            }
            return results;
        }
        /// <summary>
        /// Numbers passengers 1, 2, 3… in order of CheckInTimestamp. Records without a timestamp
        /// are left unchanged, and equal timestamps keep list order because OrderBy is stable. For
        /// example, if B checked in before A and C never did, B gets 1, A gets 2 and C is
        /// untouched. ToList fixes the order before any passenger is changed.
        /// </summary>
        public void SetCheckInSeqNo()
        {
            int seqNo = 0;
            foreach (var pax in this.Where(x => x.CheckInTimestamp != null).OrderBy(x => x.CheckInTimestamp).ToList())
            {
                seqNo += 1;
                pax.SetCheckInSeqNo(seqNo);
            }
        }
        /// <summary>
        /// Each flag that is false lifts its requirement. allowOpenSeating, or being a lap infant,
        /// also lifts the need for a seat. Deleted passengers and those already on board are always
        /// left out, and the result is ordered by LastName.
        /// </summary>
        public Passengers GetPassengersForBoarding(bool requireAPI, bool requireDCS, bool allowOpenSeating, bool requireScreeningStatus)
        {
            Passengers results = new Passengers();

            foreach (var passenger in this)
            {
                if (passenger.IsDeleted == false)
                {
                    if (requireAPI == false || passenger.IsClearedToBoard)
                    {
                        if (requireDCS == false || passenger.IsCheckedIn)
                        {
                            if (allowOpenSeating || passenger.IsLapInfant || string.IsNullOrEmpty(passenger.Seat) == false)
                            {
                                if (requireScreeningStatus == false || passenger.HasAssignedScreeningStatus)
                                {
                                    if (passenger.IsOnBoard == false)
                                    {
                                        results.Add(passenger);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            results = results.OrderBy(x => x.LastName).ToObjectList<Passenger, Passengers>();

            return results;
        }
        /// <summary>
        /// Uses the same numbering as SetCheckInSeqNo, driven by OBTimestamp.
        /// </summary>
        public void SetOnBoardSeqNo()
        {
            int seqNo = 0;
            foreach (var pax in this.Where(x => x.OBTimestamp != null).OrderBy(x => x.OBTimestamp).ToList())
            {
                seqNo += 1;
                pax.SetOnBoardSeqNo(seqNo);
            }
        }
        public List<System.Guid> PassengerIDs
        {
            get
            {
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }
        /// <summary>
        /// Lists the distinct FlightIDs found, including the empty Guid if any passenger lacks one.
        /// </summary>
        public List<System.Guid> FlightIDs
        {
            get
            {
                return this.Select(x => x.FlightID).Distinct().ToList();
            }
        }
        public void SetFlight(FlightSegment flightSegment)
        {
            this.ForEach(x => { x.Flight = flightSegment; });
        }
        /// <summary>
        /// A null or empty segment list leaves every Flight as it was. Otherwise each passenger
        /// gets the segment found by SingleOrNull on FlightID.
        /// </summary>
        public void SetFlights(FlightSegments flightSegments)
        {
            if (flightSegments != null && flightSegments.Count > 0)
            {
                foreach (var passenger in this)
                {
                    passenger.Flight = flightSegments.SingleOrNull(x => x.ID.Equals(passenger.FlightID));
                }
            }
        }
        /// <summary>
        /// A null or empty type list leaves documents untouched. Each existing document gets the
        /// type resolved by TypeID or DocCode. Only an empty DocCode is filled from the resolved
        /// type, so an existing code is kept.
        /// </summary>
        public void SetTravelDocumentTypes(TravelDocumentTypes travelDocumentTypes)
        {
            TravelDocumentType docType = null;

            if (travelDocumentTypes != null && travelDocumentTypes.Count > 0)
            {
                foreach (var passenger in this)
                {
                    // primary
                    if (passenger.TravelDocument1 != null)
                    {
                        docType = travelDocumentTypes.GetTravelDocumentTypeByIdOrCode(passenger.TravelDocument1.TypeID, passenger.TravelDocument1.DocCode);
                        passenger.TravelDocument1.TravelDocumentType = docType;
                        // IsDirty is cleared after the type is attached. The DocCode fill-in below
                        // comes after the clear.
                        passenger.TravelDocument1.IsDirty = false;
                        if (docType != null && string.IsNullOrEmpty(passenger.TravelDocument1.DocCode))
                        {
                            passenger.TravelDocument1.DocCode = docType.DocCode;
                        }
                    }
                    // secondary
                    if (passenger.TravelDocument2 != null)
                    {
                        docType = travelDocumentTypes.GetTravelDocumentTypeByIdOrCode(passenger.TravelDocument2.TypeID, passenger.TravelDocument2.DocCode);
                        passenger.TravelDocument2.TravelDocumentType = docType;
                        passenger.TravelDocument2.IsDirty = false;
                        if (docType != null && string.IsNullOrEmpty(passenger.TravelDocument2.DocCode))
                        {
                            passenger.TravelDocument2.DocCode = docType.DocCode;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gives each passenger its own list of the transactions carrying its ID. A passenger with
        /// none gets an empty list. A null or empty input leaves the existing lists in place rather
        /// than clearing them.
        /// </summary>
        public void SetSecurityTransactions(PassengerSecurityTransactions securityTransactions)
        {
            if (securityTransactions != null && securityTransactions.Count > 0)
            {
                foreach (var passenger in this)
                {
                    passenger.SecurityTransactions = securityTransactions.Where(x => x.PassengerID.Equals(passenger.ID)).ToObjectList<PassengerSecurityTransaction, PassengerSecurityTransactions>();
                }
            }
        }
        public void SetHealthCheckTransactions(PassengerHealthCheckTransactions healthCheckTransactions)
        {
            if (healthCheckTransactions != null && healthCheckTransactions.Count > 0)
            {
                foreach (var passenger in this)
                {
                    passenger.HealthCheckTransactions = healthCheckTransactions.Where(x => x.PassengerID.Equals(passenger.ID)).ToObjectList<PassengerHealthCheckTransaction, PassengerHealthCheckTransactions>();
                }
            }
        }
        /// <summary>
        /// Same pattern as SetFlights: each passenger's category is resolved by TravelCategoryID
        /// through SingleOrNull, and a null or empty input changes nothing.
        /// </summary>
        public void SetTravelCategories(PassengerTravelCategories travelCategories)
        {
            if (travelCategories != null && travelCategories.Count > 0)
            {
                foreach (var passenger in this)
                {
                    passenger.TravelCategory = travelCategories.SingleOrNull(x => x.ID.Equals(passenger.TravelCategoryID));
                }
            }
        }
        /// <summary>
        /// Resolves OfacCode from OfacCodeID in the same way, and an empty input leaves the current
        /// values as they are.
        /// </summary>
        public void SetOfacCodes(OfacCodes ofacCodes)
        {
            if (ofacCodes != null && ofacCodes.Count > 0)
            {
                foreach (var passenger in this)
                {
                    passenger.OfacCode = ofacCodes.SingleOrNull(x => x.ID.Equals(passenger.OfacCodeID));
                }
            }
        }
    }
}
