/*
 * Declares range-session work on shooting lanes: placing a party on a lane or in the queue, ending
 * its session, firearm rentals, waiver updates, and finding a reservation by its sync key.
 */
using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;
using UIModels.Customer;

namespace AxisDataService.Interfaces.RangeServices
{
    /// <summary>
    /// Data service contract of RangeDataService: shooting lanes: party to lane/queue, end session, firearm rentals, paper waiver, reservation by key.
    /// </summary>
    public interface IRangeDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Keyed by a Guid rather than a numeric id.
        /// </summary>
        RangeLaneReservation GetReservationByDataSyncKey(Guid reservationKey);

        IEnumerable<RangeRentalModel> GetRentalsFromCustomerList(IEnumerable<Customer> customers);

        void AssignPartyToLane(long rangePartyId, int laneNumber);

        void EndPartyLaneSession(long rangePartyId);

        /// <summary>
        /// Takes the caller's TALLARIOEntities context, so the work runs in a context the caller
        /// supplies.
        /// </summary>
        void ClosePartyLane(TALLARIOEntities context, long customerId);

        void AssignPartyToQueue(long rangePartyId);

        /// <summary>
        /// Returns a Customer, so callers should use the returned object.
        /// </summary>
        Customer RefreshWaiverProperties(Customer customer);

        void SignPaperWaiver(int customerId);

        /// <summary>
        /// roundsFired is nullable, so a rental can be returned without a round count.
        /// </summary>
        void ReturnRental(FirearmInventory firearmInventory, int rentedToId, int? roundsFired);

        RangeFirearmUse GetExistingRentals(int inventoryNumber);

        void SaveNewFirearmRental(RangeFirearmUse newRangeFirearmUse);

        IEnumerable<RangeRentalModel> GetRangeFirearm(long logNumber);

        bool HasRangeSessionEnded(long rangePartyId);
    }
}
