// Stand-in for the LorneLio web API (not available here): the server's in-memory state, seeded from
// data.json, and every answer computed from it (credentials, flights, bag look-ups, scan
// validation and recording, reconciliation counts, rush bags, translations).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using TORVODEX.LorneLio.DTOs.BRS;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Filters;

namespace LorneLioServer
{
    /// <summary>
    /// Thrown for requests the server refuses; the endpoint answers with Success=false and this message.
    /// </summary>
    public class ApiRequestException : Exception
    {
        public ApiRequestException(string message) : base(message) { }
    }

    public partial class Store
    {
        private static readonly string[] Cultures = { "en-us", "es-es", "fr-ca" };
        private static readonly BagCategory[] BreakdownCategories = { BagCategory.Checked, BagCategory.Crew, BagCategory.Rush, BagCategory.Comat, BagCategory.Comail, BagCategory.Priority, BagCategory.GateChecked };
        private static readonly BagTrackingStatus[] BreakdownStatuses = { BagTrackingStatus.Sorted, BagTrackingStatus.NotSorted, BagTrackingStatus.Loaded, BagTrackingStatus.NotLoaded, BagTrackingStatus.Offloaded, BagTrackingStatus.Unloaded, BagTrackingStatus.NotUnloaded, BagTrackingStatus.Delivered, BagTrackingStatus.NotDelivered, BagTrackingStatus.Reconciled };

        private readonly object sync = new object();
        private readonly SeedData data;
        private readonly List<FlightState> flights = new List<FlightState>();

        public Store(string dataFile)
        {
            data = JsonConvert.DeserializeObject<SeedData>(File.ReadAllText(dataFile));
            DateTime today = DateTime.UtcNow.Date;

            foreach (var seedFlight in data.Flights)
            {
                var flight = new FlightState() { Seed = seedFlight };
                flight.ScheduledDepartureTime = DateTime.SpecifyKind(today + TimeSpan.Parse(seedFlight.DepartureTime, CultureInfo.InvariantCulture), DateTimeKind.Unspecified);
                flight.ScheduledArrivalTime = DateTime.SpecifyKind(today + TimeSpan.Parse(seedFlight.ArrivalTime, CultureInfo.InvariantCulture), DateTimeKind.Unspecified);
                if (flight.ScheduledArrivalTime < flight.ScheduledDepartureTime)
                    flight.ScheduledArrivalTime = flight.ScheduledArrivalTime.AddDays(1);

                var tail = data.Tails.FirstOrDefault(t => Same(t.TailNo, seedFlight.TailNo));
                if (tail != null)
                    flight.Holds = tail.Holds;

                foreach (var plannedLoad in seedFlight.PlannedLoads)
                    flight.PlannedLoadIDs[plannedLoad.Compartment] = Guid.NewGuid();

                foreach (var passenger in seedFlight.Passengers)
                {
                    foreach (var seedBag in passenger.Bags)
                    {
                        var bag = NewBag(seedFlight.ID, seedBag);
                        bag.OwnerType = BagOwnerType.Passenger;
                        bag.OwnerID = passenger.ID;
                        bag.Passenger = passenger;
                        bag.LastName = passenger.LastName;
                        bag.FirstName = passenger.FirstName;
                        bag.IsPriority = seedBag.IsPriority || passenger.IsPriority;
                        flight.Bags.Add(bag);
                    }
                }

                foreach (var seedBag in seedFlight.OtherBags)
                {
                    var bag = NewBag(seedFlight.ID, seedBag);
                    bag.OwnerID = seedBag.OwnerType == BagOwnerType.Rush ? seedFlight.ID : Guid.Empty;
                    flight.Bags.Add(bag);
                }

                foreach (var seedTracking in seedFlight.Trackings)
                {
                    var bag = flight.Bags.First(b => b.BagNo == seedTracking.BagNo);
                    bag.Trackings.Add(new TrackingState()
                    {
                        ID = Guid.NewGuid(),
                        Activity = seedTracking.Activity,
                        Airport = seedTracking.Airport,
                        Location = seedTracking.Location ?? string.Empty,
                        SubLocation = seedTracking.SubLocation ?? string.Empty,
                        TimestampUTC = DateTime.UtcNow.AddMinutes(-seedTracking.MinutesAgo),
                        EnteredBy = "seed"
                    });
                }

                flights.Add(flight);
            }
        }

        #region Credentials
        /// <summary>
        /// Checks a Basic authorization header "user:password:DATABASECODE"; throws
        /// UnauthorizedException with the message the app shows.
        /// </summary>
        public SeedUser Authenticate(string authorizationHeader)
        {
            if (string.IsNullOrEmpty(authorizationHeader) || !authorizationHeader.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedException("Authorization is required.");

            string key;
            try
            {
                key = Encoding.UTF8.GetString(Convert.FromBase64String(authorizationHeader.Substring(6).Trim()));
            }
            catch (FormatException)
            {
                throw new UnauthorizedException("Authorization header is invalid.");
            }

            var parts = key.Split(':');
            if (parts.Length < 3 || string.IsNullOrEmpty(parts[parts.Length - 1]))
                throw new UnauthorizedException("A database code is required.");

            string username = parts[0];
            string password = string.Join(":", parts.Skip(1).Take(parts.Length - 2));
            string databaseCode = parts[parts.Length - 1];

            lock (sync)
            {
                if (!data.Databases.Any(d => Same(d.Code, databaseCode)))
                    throw new UnauthorizedException("Invalid database code.");

                var user = data.Users.FirstOrDefault(u => Same(u.DatabaseCode, databaseCode) && Same(u.Username, username));
                if (user == null || user.Password != password)
                    throw new UnauthorizedException("Invalid username or password.");

                if (user.IsPasswordExpired)
                    throw new UnauthorizedException("Your password has expired. Please change it before logging in.");

                return user;
            }
        }

        public User GetUser(SeedUser user)
        {
            return new User() { Username = user.Username, Password = user.Password, IsActive = user.IsActive, IsBrsEnabled = user.IsBrsEnabled };
        }
        #endregion

        #region Airports and flights
        public Airports GetAirports()
        {
            lock (sync)
            {
                var airports = new Airports();
                airports.AddRange(data.Airports.Select(ToDTO));
                return airports;
            }
        }

        public Airport GetAirport(string iataCode)
        {
            lock (sync)
            {
                var airport = data.Airports.FirstOrDefault(a => Same(a.IATA, iataCode));
                return airport != null ? ToDTO(airport) : null;
            }
        }

        public Flights GetActiveFlightsWithOriginOrDestinationMatching(SeedUser user, string iata)
        {
            lock (sync)
            {
                var result = new Flights();
                result.AddRange(FlightsOf(user)
                    .Where(f => f.Seed.Status == FlightStatus.Active && (Same(f.Seed.OriginIATA, iata) || Same(f.Seed.DestinationIATA, iata)))
                    .OrderBy(f => f.ScheduledDepartureTime)
                    .Select(ToDTO));
                return result;
            }
        }

        public Flight GetFlightByID(SeedUser user, Guid flightID)
        {
            lock (sync)
            {
                var flight = FindFlight(user, flightID);
                return flight != null ? ToDTO(flight) : null;
            }
        }
        #endregion

        #region Containers and holds
        public BagContainer GetBagContainer(SeedUser user, Guid bagContainerID)
        {
            lock (sync)
            {
                foreach (var flight in FlightsOf(user))
                {
                    var container = flight.Seed.Containers.FirstOrDefault(c => c.ID == bagContainerID);
                    if (container != null)
                        return ToDTO(flight, container);
                }
                return null;
            }
        }

        public BagContainers GetBagContainers(SeedUser user, Guid flightID)
        {
            lock (sync)
            {
                var flight = RequireFlight(user, flightID);
                var result = new BagContainers();
                result.AddRange(flight.Seed.Containers.Select(c => ToDTO(flight, c)));
                return result;
            }
        }

        /// <summary>
        /// The holds of a tail, loaded as on the user's active flight flown by that tail (empty loads
        /// when none).
        /// </summary>
        public AircraftLoads GetAircraftLoads(SeedUser user, string tailNo)
        {
            lock (sync)
            {
                var tail = data.Tails.FirstOrDefault(t => Same(t.TailNo, tailNo));
                if (tail == null)
                    throw new ApiRequestException("Tail '" + tailNo + "' not found.");

                var flight = FlightsOf(user).FirstOrDefault(f => f.Seed.Status == FlightStatus.Active && Same(f.Seed.TailNo, tail.TailNo))
                    ?? new FlightState() { Seed = new SeedFlight() { TailNo = tail.TailNo }, Holds = tail.Holds };
                var result = new AircraftLoads();
                result.AddRange(flight.Holds.Select(h => ToDTO(flight, h)));
                return result;
            }
        }
        #endregion

        #region Bags
        public Bags GetBags(SeedUser user, BagFilter filter)
        {
            lock (sync)
            {
                filter = filter ?? new BagFilter();
                var result = new Bags();
                foreach (var flight in FlightsOf(user))
                {
                    foreach (var bag in flight.Bags)
                    {
                        if (Matches(flight, bag, filter))
                            result.Add(ToDTO(flight, bag, null));
                    }
                }
                return result;
            }
        }

        public Bags GetTrackedBags(SeedUser user, Guid flightID)
        {
            lock (sync)
            {
                var flight = RequireFlight(user, flightID);
                var result = new Bags();
                result.AddRange(flight.Bags.Where(b => !b.IsDeleted && b.Trackings.Count > 0).Select(b => ToDTO(flight, b, null)));
                return result;
            }
        }

        public Bags GetRushBags(SeedUser user, Guid flightID)
        {
            lock (sync)
            {
                var flight = RequireFlight(user, flightID);
                var result = new Bags();
                result.AddRange(flight.Bags.Where(b => !b.IsDeleted && b.OwnerType == BagOwnerType.Rush).Select(b => ToDTO(flight, b, null)));
                return result;
            }
        }

        /// <summary>
        /// Hands out the next unused 6-digit bag number of the carrier; a number is used up even
        /// when no bag is saved with it.
        /// </summary>
        public string GetNextBagTagNumber(SeedUser user, string carrierCode)
        {
            lock (sync)
            {
                var database = data.Databases.First(d => Same(d.Code, user.DatabaseCode));
                string carrier = database.CarrierCodes.FirstOrDefault(c => Same(c, carrierCode));
                if (carrier == null)
                    throw new ApiRequestException("Carrier '" + carrierCode + "' not found.");

                int counter;
                data.RushBagTagCounters.TryGetValue(carrier, out counter);
                string bagNo;
                do
                {
                    counter = counter >= 999999 ? 1 : counter + 1;
                    bagNo = counter.ToString("D6", CultureInfo.InvariantCulture);
                }
                while (flights.Any(f => Same(f.Seed.CarrierCode, carrier) && f.Bags.Any(b => b.BagNo == bagNo)));

                data.RushBagTagCounters[carrier] = counter;
                return bagNo;
            }
        }

        /// <summary>
        /// Inserts the bags whose ID is empty and updates the others; FlightSegmentID may carry
        /// the flight ID (as the app sends it) or the segment ID.
        /// </summary>
        public Bags SaveRushBags(SeedUser user, TORVODEX.LorneLio.DTOs.SaveBagsRequest request)
        {
            lock (sync)
            {
                if (request == null || request.Bags == null)
                    throw new ApiRequestException("No bags to save.");

                var flight = FlightsOf(user).FirstOrDefault(f => f.Seed.ID == request.FlightSegmentID || f.Seed.SegmentID == request.FlightSegmentID);
                if (flight == null)
                    throw new ApiRequestException("Flight not found.");

                var result = new Bags();
                foreach (var bagDTO in request.Bags.Where(b => b != null))
                {
                    BagState bag;
                    if (bagDTO.ID == Guid.Empty)
                    {
                        bag = new BagState() { ID = Guid.NewGuid(), FlightID = flight.Seed.ID };
                    }
                    else
                    {
                        bag = flight.Bags.FirstOrDefault(b => b.ID == bagDTO.ID);
                        if (bag == null)
                            throw new ApiRequestException("Bag not found.");
                    }

                    if (!string.IsNullOrEmpty(bagDTO.BagNo) && flight.Bags.Any(b => b != bag && !b.IsDeleted && b.BagNo == bagDTO.BagNo))
                        throw new ApiRequestException("Bag number " + bagDTO.BagNo + " already exists on this flight.");

                    bag.OwnerType = bagDTO.OwnerType == BagOwnerType.NotSet ? BagOwnerType.Rush : bagDTO.OwnerType;
                    bag.OwnerID = bagDTO.OwnerID != Guid.Empty ? bagDTO.OwnerID : flight.Seed.ID;
                    bag.LastName = bagDTO.LastName;
                    bag.FirstName = bagDTO.FirstName;
                    bag.BagNo = bagDTO.BagNo;
                    bag.Weight = bagDTO.Weight;
                    bag.IsHeavy = bagDTO.IsHeavy;
                    bag.IsOversized = bagDTO.IsOversized;
                    bag.IsPrinted = bagDTO.IsPrinted;
                    bag.IsGateCheck = bagDTO.IsGateCheck;
                    bag.IsActivated = bagDTO.IsActivated;
                    bag.Remarks = bagDTO.Remarks;

                    if (!flight.Bags.Contains(bag))
                        flight.Bags.Add(bag);

                    result.Add(ToDTO(flight, bag, null));
                }
                return result;
            }
        }
        #endregion

        #region Tracking and reconciliation
        public BagReconciliation GetBaggageReconciliationDetailsForFlight(SeedUser user, Guid flightID, string arrivalAirport, bool includeBags)
        {
            lock (sync)
            {
                var flight = RequireFlight(user, flightID);
                return BuildReconciliation(flight);
            }
        }

        /// <summary>
        /// Validates one scan; a refused scan comes back as LastTrackingActivityError (not as an API
        /// error), an accepted one is recorded. Either way the recomputed reconciliation is returned.
        /// </summary>
        public BagReconciliation SaveBagTracking(SeedUser user, TORVODEX.LorneLio.DTOs.BRS.BagTracking tracking, bool isOverrideLocationValidation)
        {
            lock (sync)
            {
                if (tracking == null)
                    throw new ApiRequestException("No bag tracking was sent.");

                var flight = FindFlight(user, tracking.FlightID);
                if (flight == null || flight.Seed.Status != FlightStatus.Active)
                {
                    return new BagReconciliation()
                    {
                        LastTrackingActivityError = BagTrackingActivityError.FlightNotFound,
                        LastScannedBag = new Bag() { BagNo = tracking.BagNo }
                    };
                }

                if (string.IsNullOrEmpty(tracking.BagNo) || !Regex.IsMatch(tracking.BagNo, @"^\d{6}$"))
                    return Refuse(flight, null, tracking, BagTrackingActivityError.InvalidBarcodeFormat, null);

                var bag = flight.Bags.FirstOrDefault(b => !b.IsDeleted && b.BagNo == tracking.BagNo);
                if (bag == null)
                    return Refuse(flight, null, tracking, BagTrackingActivityError.BagNotFound, null);

                if (!bag.IsActive)
                    return Refuse(flight, bag, tracking, BagTrackingActivityError.InactiveBag, null);

                string location = tracking.Location ?? string.Empty;
                string subLocation = tracking.SubLocation ?? string.Empty;
                bool isRemoval = tracking.Activity == BagTrackingActivity.Sorted && subLocation.Length == 0;

                if (bag.Weight <= 0 && tracking.Activity != BagTrackingActivity.Offloaded && !isRemoval)
                    return Refuse(flight, bag, tracking, BagTrackingActivityError.ZeroWeightBag, null);

                bool isDepartureActivity = tracking.Activity == BagTrackingActivity.Sorted || tracking.Activity == BagTrackingActivity.Loaded || tracking.Activity == BagTrackingActivity.Offloaded;
                bool isArrivalActivity = tracking.Activity == BagTrackingActivity.Unloaded || tracking.Activity == BagTrackingActivity.DeliveredToClaim;
                if (!isDepartureActivity && !isArrivalActivity)
                    return Refuse(flight, bag, tracking, BagTrackingActivityError.InvalidActivity, null);

                if (isArrivalActivity && !Same(tracking.Airport, flight.Seed.DestinationIATA))
                    return Refuse(flight, bag, tracking, BagTrackingActivityError.BagUnloadedAtWrongAirport, null);

                if (isDepartureActivity && !Same(tracking.Airport, flight.Seed.OriginIATA))
                    return Refuse(flight, bag, tracking, BagTrackingActivityError.InvalidActivity, null);

                var position = PositionOf(flight, bag);
                SeedContainer cart = null;
                SeedHold hold = null;

                if (tracking.Activity == BagTrackingActivity.Sorted && !isRemoval)
                {
                    cart = flight.Seed.Containers.FirstOrDefault(c => Same(c.Number, subLocation));
                    if (!isOverrideLocationValidation && position.Cart != null)
                        return Refuse(flight, bag, tracking, position.Cart == cart ? BagTrackingActivityError.BagAlreadyScannedAtLocation : BagTrackingActivityError.BagAlreadyScannedForActivity, BagTrackingActivity.Sorted);

                    if (cart == null)
                        return Refuse(flight, bag, tracking, BagTrackingActivityError.BagContainerNotFound, null);
                    if (cart.IsClosed)
                        return Refuse(flight, bag, tracking, BagTrackingActivityError.BagContainerClosed, null);
                    if (bag.OwnerType == BagOwnerType.Passenger && cart.IsPriority && !bag.IsPriority)
                        return Refuse(flight, bag, tracking, BagTrackingActivityError.BagContainerPriority, null);
                    if (bag.OwnerType == BagOwnerType.Passenger && !cart.IsPriority && bag.IsPriority)
                        return Refuse(flight, bag, tracking, BagTrackingActivityError.BagContainerNonPriority, null);

                    if (position.Cart != cart)
                    {
                        var onCart = flight.Bags.Where(b => b != bag && IsCounted(b) && PositionOf(flight, b).Cart == cart).ToList();
                        if (cart.MaxBagCount > 0 && onCart.Count + 1 > cart.MaxBagCount)
                            return Refuse(flight, bag, tracking, BagTrackingActivityError.MaximumBagCountExceeded, null);
                        if (cart.MaxWeight > 0 && onCart.Sum(b => b.Weight) + bag.Weight > cart.MaxWeight)
                            return Refuse(flight, bag, tracking, BagTrackingActivityError.MaximumWeightExceeded, null);
                    }
                }
                else if (isRemoval)
                {
                    if (!isOverrideLocationValidation)
                        return Refuse(flight, bag, tracking, BagTrackingActivityError.BagContainerNotFound, null);
                }
                else if (tracking.Activity == BagTrackingActivity.Loaded)
                {
                    hold = FindHold(flight, subLocation);
                    if (!isOverrideLocationValidation && position.Hold != null)
                        return Refuse(flight, bag, tracking, position.Hold == hold ? BagTrackingActivityError.BagAlreadyScannedAtLocation : BagTrackingActivityError.BagAlreadyScannedForActivity, BagTrackingActivity.Loaded);

                    if (hold == null)
                        return Refuse(flight, bag, tracking, BagTrackingActivityError.BagContainerNotFound, null);

                    if (position.Hold != hold)
                    {
                        var inHold = flight.Bags.Where(b => b != bag && IsCounted(b) && PositionOf(flight, b).Hold == hold).ToList();
                        if (hold.MaxBagCount > 0 && inHold.Count + 1 > hold.MaxBagCount)
                            return Refuse(flight, bag, tracking, BagTrackingActivityError.MaximumBagCountExceeded, null);
                        if (hold.MaxWeight > 0 && inHold.Sum(b => b.Weight) + bag.Weight > hold.MaxWeight)
                            return Refuse(flight, bag, tracking, BagTrackingActivityError.MaximumWeightExceeded, null);
                    }
                }
                else if (tracking.Activity == BagTrackingActivity.Offloaded)
                {
                    if (!isOverrideLocationValidation && position.Hold == null)
                        return Refuse(flight, bag, tracking, position.IsOffloaded ? BagTrackingActivityError.BagAlreadyScannedAtLocation : BagTrackingActivityError.InvalidActivity, position.IsOffloaded ? BagTrackingActivity.Offloaded : (BagTrackingActivity?)null);
                }
                else if (!isOverrideLocationValidation)
                {
                    bool isDone = tracking.Activity == BagTrackingActivity.Unloaded ? position.IsUnloaded : position.IsDelivered;
                    if (isDone)
                    {
                        var previous = bag.Trackings.Last(t => t.Activity == tracking.Activity);
                        bool isSameLocation = Same(previous.Location, location) && Same(previous.SubLocation, subLocation);
                        return Refuse(flight, bag, tracking, isSameLocation ? BagTrackingActivityError.BagAlreadyScannedAtLocation : BagTrackingActivityError.BagAlreadyScannedForActivity, tracking.Activity);
                    }
                }

                bag.Trackings.Add(new TrackingState()
                {
                    ID = Guid.NewGuid(),
                    Activity = tracking.Activity,
                    Airport = tracking.Airport,
                    Location = location,
                    SubLocation = subLocation,
                    TimestampUTC = tracking.TimestampUTC ?? DateTime.UtcNow,
                    EnteredBy = !string.IsNullOrEmpty(tracking.EnteredBy) ? tracking.EnteredBy : user.Username,
                    Remarks = tracking.Remarks
                });

                var reconciliation = BuildReconciliation(flight);
                reconciliation.LastTrackingActivityError = BagTrackingActivityError.NotSet;
                reconciliation.LastScannedBag = ToDTO(flight, bag, null);
                return reconciliation;
            }
        }

        /// <summary>
        /// A refused scan: nothing is recorded; the bag comes back with the tracking the scan
        /// collided with (duplicates) or its last tracking.
        /// </summary>
        private BagReconciliation Refuse(FlightState flight, BagState bag, TORVODEX.LorneLio.DTOs.BRS.BagTracking tracking, BagTrackingActivityError error, BagTrackingActivity? collidingActivity)
        {
            var reconciliation = BuildReconciliation(flight);
            reconciliation.LastTrackingActivityError = error;
            reconciliation.LastScannedBag = bag != null ? ToDTO(flight, bag, collidingActivity) : new Bag() { BagNo = tracking.BagNo };
            return reconciliation;
        }

        private BagReconciliation BuildReconciliation(FlightState flight)
        {
            var passengers = flight.Seed.Passengers;
            var reconciliation = new BagReconciliation()
            {
                CarrierCode = flight.Seed.CarrierCode,
                FlightNo = flight.Seed.FlightNo,
                TailNo = flight.Seed.TailNo,
                OriginIATA = flight.Seed.OriginIATA,
                DestinationIATA = flight.Seed.DestinationIATA,
                ScheduledDepartureTime = flight.ScheduledDepartureTime,
                ScheduledArrivalTime = flight.ScheduledArrivalTime,
                EstimatedDepartureTime = flight.ScheduledDepartureTime,
                EstimatedArrivalTime = flight.ScheduledArrivalTime,
                WeightUnits = flight.Seed.WeightUnits,
                CheckedInPassengersCount = passengers.Count(p => p.IsCheckedIn),
                NotCheckedInPassengersCount = passengers.Count(p => !p.IsCheckedIn),
                OnBoardPassengersCount = passengers.Count(p => p.IsOnBoard),
                NotOnBoardPassengersCount = passengers.Count(p => !p.IsOnBoard),
                DetailedBagLoadBreakdown = new List<BagLoadBreakdownItem>(),
                AircraftLoadBreakdown = new AircraftLoads(),
                SortationBagBreakdown = new BagContainers(),
                LastTrackingActivityError = BagTrackingActivityError.NotSet,
                NotLoadedBagsForOnBoardPassengers = new Bags(),
                LoadedBagsForNotOnBoardPassengers = new Bags()
            };

            var bags = flight.Bags.Where(IsCounted).ToList();
            var positions = bags.ToDictionary(b => b, b => PositionOf(flight, b));

            // One item per (category, status): NotSet holds the category's total, the others its
            // bags in that status (the Checked rows also serve as the per-status totals).
            foreach (var category in BreakdownCategories)
            {
                var inCategory = bags.Where(b => IsInCategory(b, category)).ToList();
                reconciliation.DetailedBagLoadBreakdown.Add(Item(category, BagTrackingStatus.NotSet, inCategory));
                foreach (var status in BreakdownStatuses)
                    reconciliation.DetailedBagLoadBreakdown.Add(Item(category, status, inCategory.Where(b => HasStatus(b, positions[b], status))));
            }

            reconciliation.AircraftLoadBreakdown.AddRange(flight.Holds.Select(h => ToDTO(flight, h)));
            reconciliation.SortationBagBreakdown.AddRange(flight.Seed.Containers.Select(c => ToDTO(flight, c)));

            foreach (var bag in bags.Where(b => b.Passenger != null))
            {
                bool isLoaded = positions[bag].Hold != null;
                if (bag.Passenger.IsOnBoard && !isLoaded)
                    reconciliation.NotLoadedBagsForOnBoardPassengers.Add(ToDTO(flight, bag, null));
                if (!bag.Passenger.IsOnBoard && isLoaded)
                    reconciliation.LoadedBagsForNotOnBoardPassengers.Add(ToDTO(flight, bag, null));
            }

            return reconciliation;
        }

        private static BagLoadBreakdownItem Item(BagCategory category, BagTrackingStatus status, IEnumerable<BagState> bags)
        {
            return new BagLoadBreakdownItem()
            {
                BagLoadCategory = new BagLoadBreakdownCategory() { BagCategory = category, BagTrackingStatus = status },
                BagLoad = Load(bags)
            };
        }

        private static BagLoad Load(IEnumerable<BagState> bags)
        {
            var list = bags.ToList();
            return new BagLoad() { BagsCount = list.Count, BagsWeight = (int)Math.Round(list.Sum(b => b.Weight)) };
        }

        private static bool IsCounted(BagState bag)
        {
            return bag.IsActive && !bag.IsDeleted;
        }

        /// <summary>
        /// Checked = passenger bags checked to the hold (not gate-checked); Priority is a subset of them.
        /// </summary>
        private static bool IsInCategory(BagState bag, BagCategory category)
        {
            switch (category)
            {
                case BagCategory.Checked: return bag.OwnerType == BagOwnerType.Passenger && !bag.IsGateCheck;
                case BagCategory.Priority: return bag.OwnerType == BagOwnerType.Passenger && !bag.IsGateCheck && bag.IsPriority;
                case BagCategory.GateChecked: return bag.OwnerType == BagOwnerType.Passenger && bag.IsGateCheck;
                case BagCategory.Crew: return bag.OwnerType == BagOwnerType.Crew;
                case BagCategory.Rush: return bag.OwnerType == BagOwnerType.Rush;
                case BagCategory.Comat: return bag.OwnerType == BagOwnerType.Comat;
                case BagCategory.Comail: return bag.OwnerType == BagOwnerType.Comail;
                default: return true;
            }
        }

        private static bool HasStatus(BagState bag, BagPosition position, BagTrackingStatus status)
        {
            switch (status)
            {
                case BagTrackingStatus.NotSet: return true;
                case BagTrackingStatus.CheckedIn: return bag.Passenger == null || bag.Passenger.IsCheckedIn;
                case BagTrackingStatus.NotCheckedIn: return bag.Passenger != null && !bag.Passenger.IsCheckedIn;
                case BagTrackingStatus.Sorted: return position.Cart != null;
                case BagTrackingStatus.NotSorted: return position.Cart == null;
                case BagTrackingStatus.Loaded: return position.Hold != null;
                case BagTrackingStatus.NotLoaded: return position.Hold == null;
                case BagTrackingStatus.Offloaded: return position.Hold == null && position.IsOffloaded;
                case BagTrackingStatus.Unloaded: return position.IsUnloaded;
                case BagTrackingStatus.NotUnloaded: return position.IsInUnloadingPhase && !position.IsUnloaded;
                case BagTrackingStatus.Delivered: return position.IsDelivered;
                case BagTrackingStatus.NotDelivered: return position.IsInUnloadingPhase && !position.IsDelivered;
                case BagTrackingStatus.Inactive: return !bag.IsActive;
                case BagTrackingStatus.Reconciled: return position.Hold != null && (bag.Passenger == null || bag.Passenger.IsOnBoard);
                default: return false;
            }
        }

        private static BagPosition PositionOf(FlightState flight, BagState bag)
        {
            var position = new BagPosition();
            foreach (var tracking in bag.Trackings)
            {
                switch (tracking.Activity)
                {
                    case BagTrackingActivity.Sorted:
                        position.Cart = string.IsNullOrEmpty(tracking.SubLocation) ? null : flight.Seed.Containers.FirstOrDefault(c => Same(c.Number, tracking.SubLocation));
                        break;
                    case BagTrackingActivity.Loaded:
                        position.Hold = FindHold(flight, tracking.SubLocation);
                        position.IsOffloaded = false;
                        break;
                    case BagTrackingActivity.Offloaded:
                        position.Hold = null;
                        position.IsOffloaded = true;
                        break;
                    case BagTrackingActivity.Unloaded:
                        position.IsUnloaded = true;
                        break;
                    case BagTrackingActivity.DeliveredToClaim:
                        position.IsDelivered = true;
                        break;
                }
            }
            return position;
        }

        private static SeedHold FindHold(FlightState flight, string subLocation)
        {
            if (string.IsNullOrEmpty(subLocation))
                return null;
            return flight.Holds.FirstOrDefault(h => !string.IsNullOrEmpty(h.Compartment) ? Same(h.Compartment, subLocation) : Same(h.Hold, subLocation));
        }
        #endregion

        #region Bag filter
        private bool Matches(FlightState flight, BagState bag, BagFilter filter)
        {
            var last = bag.Trackings.LastOrDefault();
            var seed = flight.Seed;

            if (filter.BagID.HasValue && bag.ID != filter.BagID.Value) return false;
            if (filter.BagIDs != null && !filter.BagIDs.Contains(bag.ID)) return false;
            if (filter.FlightID.HasValue && seed.ID != filter.FlightID.Value) return false;
            if (filter.FlightSegmentID.HasValue && seed.SegmentID != filter.FlightSegmentID.Value) return false;
            if (filter.CarrierCode != null && !Same(seed.CarrierCode, filter.CarrierCode)) return false;
            if (filter.FlightNo != null && !Same(seed.FlightNo, filter.FlightNo)) return false;
            if (filter.FlightDate.HasValue && flight.ScheduledDepartureTime.Date != filter.FlightDate.Value.Date) return false;
            if (filter.OriginAirport != null && !Same(seed.OriginIATA, filter.OriginAirport)) return false;
            if (filter.OwnerType.HasValue && bag.OwnerType != filter.OwnerType.Value) return false;
            if (filter.OwnerTypes != null && !filter.OwnerTypes.Contains(bag.OwnerType)) return false;
            if (filter.OwnerID.HasValue && bag.OwnerID != filter.OwnerID.Value) return false;
            if (filter.OwnerIDs != null && !filter.OwnerIDs.Contains(bag.OwnerID)) return false;
            if (filter.LastName != null && !(bag.LastName ?? string.Empty).StartsWith(filter.LastName, StringComparison.OrdinalIgnoreCase)) return false;
            if (filter.FirstName != null && !(bag.FirstName ?? string.Empty).StartsWith(filter.FirstName, StringComparison.OrdinalIgnoreCase)) return false;
            if (filter.IsPassengerOnBoard.HasValue && (bag.Passenger == null || bag.Passenger.IsOnBoard != filter.IsPassengerOnBoard.Value)) return false;
            if (filter.BagCategory.HasValue && filter.BagCategory.Value != BagCategory.Any && !IsInCategory(bag, filter.BagCategory.Value)) return false;
            if (filter.BagNo != null && (bag.BagNo ?? string.Empty).IndexOf(filter.BagNo, StringComparison.OrdinalIgnoreCase) < 0) return false;
            if (filter.IsHeavy.HasValue && bag.IsHeavy != filter.IsHeavy.Value) return false;
            if (filter.IsGateCheck.HasValue && bag.IsGateCheck != filter.IsGateCheck.Value) return false;
            if (filter.IsPriority.HasValue && bag.IsPriority != filter.IsPriority.Value) return false;
            if (filter.IsPrinted.HasValue && bag.IsPrinted != filter.IsPrinted.Value) return false;
            if (filter.IsActivated.HasValue && bag.IsActivated != filter.IsActivated.Value) return false;
            if (filter.IsDeleted.HasValue && bag.IsDeleted != filter.IsDeleted.Value) return false;
            if (filter.TrackingStatus.HasValue && filter.TrackingStatus.Value != BagTrackingStatus.NotSet && !HasStatus(bag, PositionOf(flight, bag), filter.TrackingStatus.Value)) return false;
            if (filter.HasTrackingActivity.HasValue && (bag.Trackings.Count > 0) != filter.HasTrackingActivity.Value) return false;
            if (filter.TrackingActivity.HasValue && !bag.Trackings.Any(t => t.Activity == filter.TrackingActivity.Value)) return false;
            if (filter.HasLastTrackingActivity.HasValue && (last != null) != filter.HasLastTrackingActivity.Value) return false;
            if (filter.LastTrackingActivity.HasValue && (last == null || last.Activity != filter.LastTrackingActivity.Value)) return false;
            if (filter.LastTrackingActivities != null && (last == null || !filter.LastTrackingActivities.Contains(last.Activity))) return false;
            if (filter.BagTrackingAirport != null && !bag.Trackings.Any(t => Same(t.Airport, filter.BagTrackingAirport))) return false;
            if (filter.Location != null && !bag.Trackings.Any(t => Same(t.Location, filter.Location))) return false;
            if (filter.SubLocation != null && !bag.Trackings.Any(t => Same(t.SubLocation, filter.SubLocation))) return false;
            if (filter.LastLocation != null && (last == null || !Same(last.Location, filter.LastLocation))) return false;
            if (filter.LastSubLocation != null && (last == null || !Same(last.SubLocation, filter.LastSubLocation))) return false;
            return true;
        }
        #endregion

        #region Translations
        /// <summary>
        /// Every translation key with its one value in the asked culture (none for an unknown culture).
        /// </summary>
        public Localizations GetLocalizations(LocalizationFilter filter)
        {
            lock (sync)
            {
                var result = new Localizations();
                string culture = Cultures.FirstOrDefault(c => Same(c, filter?.Culture));
                if (culture == null)
                    return result;

                foreach (var translation in data.Translations)
                {
                    string text;
                    if (!translation.Value.TryGetValue(culture, out text))
                        text = translation.Key;

                    result.Add(new Localization()
                    {
                        TranslationKey = translation.Key,
                        LocalizationValues = new LocalizationValues() { new LocalizationValue() { Culture = culture, Text = text } }
                    });
                }
                return result;
            }
        }
        #endregion

        #region Helpers and mapping
        private IEnumerable<FlightState> FlightsOf(SeedUser user)
        {
            return flights.Where(f => Same(f.Seed.DatabaseCode, user.DatabaseCode));
        }

        private FlightState FindFlight(SeedUser user, Guid flightID)
        {
            return FlightsOf(user).FirstOrDefault(f => f.Seed.ID == flightID);
        }

        private FlightState RequireFlight(SeedUser user, Guid flightID)
        {
            var flight = FindFlight(user, flightID);
            if (flight == null)
                throw new ApiRequestException("Flight not found.");
            return flight;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a ?? string.Empty, b ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }

        private static BagState NewBag(Guid flightID, SeedBag seedBag)
        {
            return new BagState()
            {
                ID = seedBag.ID != Guid.Empty ? seedBag.ID : Guid.NewGuid(),
                FlightID = flightID,
                OwnerType = seedBag.OwnerType,
                LastName = seedBag.LastName,
                FirstName = seedBag.FirstName,
                BagNo = seedBag.BagNo,
                Weight = seedBag.Weight,
                IsHeavy = seedBag.IsHeavy,
                IsOversized = seedBag.IsOversized,
                IsGateCheck = seedBag.IsGateCheck,
                IsPriority = seedBag.IsPriority,
                IsPrinted = seedBag.IsPrinted,
                IsActivated = seedBag.IsActivated,
                IsActive = seedBag.IsActive,
                Remarks = seedBag.Remarks
            };
        }

        private static Airport ToDTO(SeedAirport airport)
        {
            return new Airport() { IATA = airport.IATA, AirportName = airport.AirportName };
        }

        private static Flight ToDTO(FlightState flight)
        {
            return new Flight()
            {
                ID = flight.Seed.ID,
                CarrierCode = flight.Seed.CarrierCode,
                FlightNo = flight.Seed.FlightNo,
                OriginIATA = flight.Seed.OriginIATA,
                DestinationIATA = flight.Seed.DestinationIATA,
                ScheduledDepartureTime = flight.ScheduledDepartureTime,
                ScheduledArrivalTime = flight.ScheduledArrivalTime,
                TailNo = flight.Seed.TailNo,
                IsContainerized = flight.Seed.IsContainerized,
                Status = flight.Seed.Status.ToString(),
                WeightUnits = flight.Seed.WeightUnits
            };
        }

        private static BagContainer ToDTO(FlightState flight, SeedContainer container)
        {
            return new BagContainer()
            {
                ID = container.ID,
                FlightSegmentID = flight.Seed.SegmentID,
                Type = container.Type,
                Number = container.Number,
                IsPriority = container.IsPriority,
                BagLoad = Load(flight.Bags.Where(b => IsCounted(b) && PositionOf(flight, b).Cart == container))
            };
        }

        private static AircraftLoad ToDTO(FlightState flight, SeedHold hold)
        {
            var loaded = flight.Bags.Where(b => IsCounted(b) && PositionOf(flight, b).Hold == hold).ToList();
            var brsBagLoad = Load(loaded);
            int heavy = loaded.Count(b => b.IsHeavy && !b.IsGateCheck);
            int gate = loaded.Count(b => b.IsGateCheck);

            var planned = flight.Seed.PlannedLoads.FirstOrDefault(p => Same(p.Compartment, hold.Compartment));
            FlightSegmentAircraftLoad plannedAircraftLoad = null;
            if (planned != null)
            {
                plannedAircraftLoad = new FlightSegmentAircraftLoad()
                {
                    ID = flight.PlannedLoadIDs[planned.Compartment],
                    FlightSegmentID = flight.Seed.SegmentID,
                    AircraftLoadID = hold.ID,
                    AircraftHold = hold.Hold,
                    Type = BagLoadType.Planned,
                    StandardBagCount = planned.StandardBagCount,
                    HeavyBagCount = planned.HeavyBagCount,
                    GateCheckBagCount = planned.GateCheckBagCount,
                    Weight = planned.Weight,
                    MaxWeight = hold.MaxWeight
                };
            }

            return new AircraftLoad()
            {
                ID = hold.ID,
                Compartment = hold.Compartment,
                Hold = hold.Hold,
                Direction = hold.Direction,
                WeightUnits = flight.Seed.WeightUnits,
                MaxWeight = hold.MaxWeight,
                LoadPercentage = hold.MaxWeight > 0 ? Math.Round(loaded.Sum(b => b.Weight) * 100m / hold.MaxWeight, 1) : 0m,
                PlannedAircraftLoad = plannedAircraftLoad,
                BrsAircraftLoad = new FlightSegmentAircraftLoad()
                {
                    ID = hold.ID,
                    FlightSegmentID = flight.Seed.SegmentID,
                    AircraftLoadID = hold.ID,
                    AircraftHold = hold.Hold,
                    Type = BagLoadType.BRS,
                    StandardBagCount = loaded.Count - heavy - gate,
                    HeavyBagCount = heavy,
                    GateCheckBagCount = gate,
                    Weight = brsBagLoad.BagsWeight,
                    MaxWeight = hold.MaxWeight
                },
                PlannedBagLoad = planned != null
                    ? new BagLoad() { BagsCount = planned.StandardBagCount + planned.HeavyBagCount + planned.GateCheckBagCount, BagsWeight = planned.Weight }
                    : new BagLoad(),
                BrsBagLoad = brsBagLoad,
                FinalBagLoad = Load(loaded)
            };
        }

        /// <summary>
        /// The bag with its last tracking, or with its last tracking of collidingActivity when a
        /// scan collided with it.
        /// </summary>
        private static Bag ToDTO(FlightState flight, BagState bag, BagTrackingActivity? collidingActivity)
        {
            var last = collidingActivity.HasValue ? bag.Trackings.LastOrDefault(t => t.Activity == collidingActivity.Value) : bag.Trackings.LastOrDefault();
            return new Bag()
            {
                ID = bag.ID,
                OwnerID = bag.OwnerID,
                OwnerType = bag.OwnerType,
                LastName = bag.LastName,
                FirstName = bag.FirstName,
                SeqNo = bag.Passenger?.SeqNo,
                BagNo = bag.BagNo,
                Type = TypeOf(bag),
                Weight = bag.Weight,
                IsHeavy = bag.IsHeavy,
                IsOversized = bag.IsOversized,
                IsPrinted = bag.IsPrinted,
                IsGateCheck = bag.IsGateCheck,
                IsActivated = bag.IsActivated,
                LastTrackingActivity = last != null ? last.Activity : BagTrackingActivity.NotSet,
                LastTrackingLocation = last?.Location,
                LastTrackingSubLocation = last?.SubLocation,
                LastTrackingTimestampUTC = last?.TimestampUTC,
                Remarks = bag.Remarks
            };
        }

        private static string TypeOf(BagState bag)
        {
            if (bag.OwnerType == BagOwnerType.Passenger)
                return bag.IsGateCheck ? "Gate Checked" : bag.IsPriority ? "Priority" : "Checked";
            return bag.OwnerType.ToString();
        }
        #endregion
    }

    public class UnauthorizedException : Exception
    {
        public UnauthorizedException(string message) : base(message) { }
    }
}
