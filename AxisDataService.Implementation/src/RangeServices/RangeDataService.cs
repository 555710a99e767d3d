/*
 * Reads and updates shooting range data through Entity Framework: lane reservations, the timing of
 * parties on lanes, customer waiver status and firearm rentals. Most methods open their own
 * TALLARIOEntities context and save before disposing it. ClosePartyLane instead edits a context
 * supplied by the caller and leaves saving to that caller. Many queries are limited to the
 * inherited StoreId. A rental counts as open while its CheckedIn equals CheckedOut, and
 * ReturnRental closes it by stamping CheckedIn. A party's lane timing is set by AssignPartyToLane,
 * closed by EndPartyLaneSession and cleared again by AssignPartyToQueue.
 */
using System;
using VALSAVEX.Common.Infrastructure.Resources;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using UIModels.Customer;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using Axis.Shared.Common.Helpers;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.RangeServices;

namespace AxisDataService.Implementation.RangeServices
{
    /// <summary>
    /// NonShared makes MEF create a new instance for each import instead of sharing one.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IRangeDataService))]
    public class RangeDataService : DataServiceBase, IRangeDataService
    {
        /// <summary>
        /// Local time is read again on every access, so several reads in one method can differ
        /// slightly.
        /// </summary>
        private static DateTime CurrentDateTime
        {
            get
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Goes through the inherited DataAccessService with no store filter and returns null when
        /// no reservation has that key.
        /// </summary>
        public RangeLaneReservation GetReservationByDataSyncKey(Guid reservationKey)
        {
            return DataAccessService.All<RangeLaneReservation>().FirstOrDefault(x => x.DataSyncKey == reservationKey);
        }

        public IEnumerable<RangeRentalModel> GetRentalsFromCustomerList(IEnumerable<Customer> customers)
        {
            using (var context = new TALLARIOEntities())
            {
                // Ids are copied to a list so the query compares the rentals against plain values.
                var customerIdList = customers.Select(x => x.CustomerID).ToList();
                // Only active, still-open rentals of this store are kept, and they are built into
                // a list before the context is disposed.
                return context.RangeFirearmUses.Where(rental => rental.Active &&
                    rental.CheckedOut == rental.CheckedIn &&
                    rental.StoreID == StoreId && customerIdList.Any(x=>x == rental.CustomerID))
                    .Select(rental => new RangeRentalModel {
                        CustomerID = rental.CustomerID,
                        FirearmInventory = rental.FirearmInventory,
                        RentedToName = rental.Customer.FirstName + " " + rental.Customer.LastName,
                        RentedToID = rental.CustomerID
                    }).ToList();
            }
        }

        public void AssignPartyToLane(long rangePartyId, int laneNumber)
        {
            using (var context = new TALLARIOEntities())
            {
                var range = context.RangeParties.Single(rp => rp.RangePartyID == rangePartyId && rp.StoreID == StoreId);
                // Start times are stamped only when the party had no lane yet, so moving a party
                // to another lane keeps its original start.
                bool shouldItResetTime = !range.LaneNumber.HasValue;

                range.StartTime = (shouldItResetTime) ? CurrentDateTime : range.StartTime;
                range.LaneNumber = laneNumber;
                // Each detail reads CurrentDateTime separately, so its start may differ slightly
                // from the party's.
                range.RangePartyDetails.ToList().ForEach(rpd => rpd.RangeStartTime = (shouldItResetTime) ? CurrentDateTime : rpd.RangeStartTime);

                context.SaveChanges();
            }
        }

        public void EndPartyLaneSession(long rangePartyId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Single throws if the party does not exist, and the details are loaded eagerly so
                // the loop below can update them.
                var range = context.RangeParties.Include("RangePartyDetails").Single(rp => rp.RangePartyID == rangePartyId);

                // A stop time never falls at or before its start. For a start of 10:05 and a
                // current time of 10:03, the stop becomes 10:06. A null start fails the comparison
                // and gets the current time.
                foreach (var rpd in range.RangePartyDetails)
                    rpd.RangeStopTime = (rpd.RangeStartTime >= CurrentDateTime) ? rpd.RangeStartTime.Value.AddMinutes(1) : CurrentDateTime;

                range.RangePartyDetails.ToList().ForEach(HelperFunctions.UpdateCommonFields);

                // The party's stop time follows the same rule as its details.
                range.StopTime = (range.StartTime >= CurrentDateTime) ? range.StartTime.Value.AddMinutes(1) : CurrentDateTime;
                range.CheckOutTime = CurrentDateTime;
                range.UpdateCommonFields();

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Changes are made only in the caller's context and are stored when the caller saves it.
        /// </summary>
        public void ClosePartyLane(TALLARIOEntities context, long customerId)
        {
            foreach (var rp in context.RangeParties.Where(x => x.Active && x.RangePartyDetails.Any(rpd => rpd.Active && rpd.CustomerID == customerId) &&
                x.StartTime != null && x.StopTime == null))
            {
                if (rp.StartTime != null)
                {
                    // An open session whose EndOfDay value has already passed is stopped one
                    // second before that value. A session still before it stays open.
                    var lastMinOfStartTime = rp.StartTime.Value.EndOfDay();
                    if (lastMinOfStartTime <= CurrentDateTime)
                        rp.StopTime = lastMinOfStartTime.AddSeconds(-1);
                }
            }
        }

        public void AssignPartyToQueue(long rangePartyId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Single throws if no party matches this id in this store.
                var range = context.RangeParties.Include("RangePartyDetails").Single(rp => rp.RangePartyID == rangePartyId && rp.StoreID == StoreId);
                // Clearing the lane and all times returns the party to an unassigned state, so a
                // later AssignPartyToLane stamps fresh start times.
                range.StartTime = null;
                range.StopTime = null;
                range.LaneNumber = null;
                range.RangePartyDetails.ToList().ForEach(rpd => rpd.RangeStartTime = null);
                range.RangePartyDetails.ToList().ForEach(rpd => rpd.RangeStopTime = null);

                range.UpdateCommonFields();

                context.SaveChanges();
            }
        }

        public Customer RefreshWaiverProperties(Customer customer)
        {
            using (var context = new TALLARIOEntities())
            {
                // Waivers flagged IsForceResign are left out, so they count as needing a new
                // signature.
                customer.RangeWaivers = context.RangeWaivers
                .Where(x => x.CustomerID == customer.CustomerID && x.Active && x.StoreID == StoreId && !x.IsForceResign).ToList();

                // With no active WAIVER signature-pad record the limit stays 0, so only a waiver
                // signed zero days ago counts as valid.
                var signWaiverMaxDays = 0;
                var smartWaiver = context.SignaturePadDatas.FirstOrDefault(spd => spd.TextType =="WAIVER" && spd.StoreID == StoreId && spd.Active);

                if (smartWaiver != null)
                {
                    signWaiverMaxDays = smartWaiver.NumberOfDaysValid;
                }

                // A comparison with a null day count is false, so a missing signature gives false.
                // With a limit of 365, 10 days gives true and 400 gives false.
                customer.IsPaperWaiverSigned = (customer.DaysSincePaperWaiverSigned <= signWaiverMaxDays) ? customer.DaysSincePaperWaiverSigned != null : false;
                customer.IsElectronicWaiverSigned = (customer.DaysSinceElectronicWaiverSigned <= signWaiverMaxDays) ? customer.DaysSinceElectronicWaiverSigned != null : false;
                customer.IsSmartwaiverSigned = (customer.DaysSinceSmartwaiverSigned <= signWaiverMaxDays) ? customer.DaysSinceSmartwaiverSigned != null : false;
                // Expired is true only when a Smartwaiver date exists and is past the limit. With
                // a limit of 365, 400 days gives true and null gives false.
                customer.IsSmartwaiverExpired = (customer.IsSmartwaiverSigned == false && customer.DaysSinceSmartwaiverSigned != null && customer.DaysSinceSmartwaiverSigned > signWaiverMaxDays) ? customer.DaysSinceSmartwaiverSigned != null : false;

                return customer;
            }
        }

        public void SignPaperWaiver(int customerId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Only the customer and the signing time are set here. SetCommonFields fills the
                // record's shared fields before it is added.
                var rangeWaiver = new RangeWaiver { CustomerID = customerId, DateSigned = CurrentDateTime };
                rangeWaiver.SetCommonFields();
                context.RangeWaivers.Add(rangeWaiver);
                context.SaveChanges();
            }
        }

        public void ReturnRental(FirearmInventory firearmInventory, int rentedToId, int? roundsFired)
        {
            using (var context = new TALLARIOEntities())
            {
                // The rental must match store, inventory number, serial number and customer, and
                // it must still be open. SingleOrDefault throws if more than one open rental
                // matches.
                var returnFromRental = context.RangeFirearmUses.SingleOrDefault(rfuse => rfuse.StoreID == StoreId && rfuse.Active &&
                    rfuse.InventoryNumber == firearmInventory.InventoryNumber && rfuse.FirearmInventory.SerialNumber == firearmInventory.SerialNumber &&
                    rfuse.CustomerID == rentedToId && rfuse.CheckedIn == rfuse.CheckedOut);

                // If no open rental matches, the method returns without saving anything.
                if (returnFromRental == null)
                    return;

                returnFromRental.CheckedIn = CurrentDateTime;
                returnFromRental.RoundsFired = roundsFired;
                context.SaveChanges();
            }
        }

        public RangeFirearmUse GetExistingRentals(int inventoryNumber)
        {
            using (var context = new TALLARIOEntities())
            {
                // Returns the newest open rental for this inventory number in any store, or null
                // if there is none.
                return context.RangeFirearmUses.OrderByDescending(f => f.RangeFirearmUseID).FirstOrDefault(f => f.Active && f.CheckedIn == f.CheckedOut &&
                    f.InventoryNumber == inventoryNumber);
            }
        }

        public void SaveNewFirearmRental(RangeFirearmUse newRangeFirearmUse)
        {
            using (var context = new TALLARIOEntities())
            {
                // The entity is stored exactly as the caller built it.
                context.RangeFirearmUses.Add(newRangeFirearmUse);
                context.SaveChanges();
            }
        }

        public IEnumerable<RangeRentalModel> GetRangeFirearm(long logNumber)
        {
            using (var context = new TALLARIOEntities())
            {
                // Keeps active range firearms of this store with this InvNbr whose uses are all
                // closed. A firearm with no uses passes, because All is true for an empty set.
                var rentalLoopup = context.RangeFirearms.Where(rental => rental.Active
                                                                         && rental.FirearmInventory.InvNbr == logNumber
                                                                         && rental.StoreID == StoreId
                                                                         && rental.FirearmInventory.RangeFirearmUses.All(x => x.CheckedIn != x.CheckedOut))
                                                                         .Select(rental => new
                                                                         {
                                                                             rental,
                                                                             rangeFirearm = rental.FirearmInventory.RangeFirearms.FirstOrDefault(x => x.Active)
                                                                         });

                // The cost comes from the inventory item's first active RangeFirearm, or 0 when it
                // has none.
                return rentalLoopup.Select(x => new RangeRentalModel
                {
                    FirearmInventory = x.rental.FirearmInventory,
                    RentalCost = x.rangeFirearm != null ? x.rangeFirearm.RentalCost : 0
                }).ToList();
            }
        }

        public bool HasRangeSessionEnded(long rangePartyId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Returns false when the party is not found. A party with no details counts as
                // ended, because All is true for an empty set.
                var range = context.RangeParties.Include("RangePartyDetails").SingleOrDefault(rp => rp.RangePartyID == rangePartyId && rp.StoreID == StoreId);

                return range != null && range.RangePartyDetails.All(x => x.RangeStopTime.HasValue);
            }
        }
    }
}
