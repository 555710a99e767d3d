/*
 * Reads and edits a shooting range's lanes, bays, firearm rental history and lane reservation
 * reminders. Every query except the one that marks a reminder as sent is limited to the company
 * and store from the injected settings. Each public method opens its own TALLARIOEntities context,
 * works inside it and disposes it before returning, so returned entities only carry what the query
 * loaded. Reminders take two calls: GetRangeReservationsForEmail picks reservations due for a
 * reminder, the caller sends the emails, and MarkRangeReservationEmailSet stores the sent email id
 * so that reservation is not picked again. Bays are never physically removed; they are deactivated
 * through their Active flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Interfaces.RangeServices;
using AxisBusinessService.Model.Emails;
using Microsoft.Practices.ServiceLocation;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Range;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.RangeServices
{
    /// <summary>
    /// Exported through MEF as IRangeReportBusinessService, and the importing constructor receives
    /// the store settings.
    /// </summary>
    [Export(typeof(IRangeReportBusinessService))]
    public class RangeReportBusinessService : IRangeReportBusinessService
    {
        /// <summary>
        /// Source of the CompanyId and StoreId that the queries filter on, so one instance only
        /// sees one store's data.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;

        [ImportingConstructor]
        public RangeReportBusinessService(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
        }

        /// <summary>
        /// Returns one firearm's active rental rows matched by inventory number and ordered by
        /// CheckedIn. Each row carries the customer's name, the CheckedOut time as DateRented, and
        /// the rounds fired.
        /// </summary>
        public ObservableCollection<RentalStatisticsDetailModel> GetRentalDetailStatistics(int inventoryNumber)
        {
            using (var context = new TALLARIOEntities())
            {
                // The projection runs inside the query, so only the customer names and the two
                // rental fields are read; an unknown inventory number yields an empty collection.
                return context.RangeFirearmUses
                             .Where(rf => rf.StoreID == _companyStoreSettings.StoreId && rf.CompanyID == _companyStoreSettings.CompanyId && rf.InventoryNumber == inventoryNumber && rf.Active)
                             .OrderBy(rfu => rfu.CheckedIn)
                             .Select(rental =>  new  RentalStatisticsDetailModel()
                             {
                                  LastName = rental.Customer.LastName,
                                  FirstName = rental.Customer.FirstName,
                                  DateRented = rental.CheckedOut,
                                  RoundsFired = rental.RoundsFired
                             })
                             .ToObservableCollection();
            }            
        }

        /// <summary>
        /// Lists every lane of the store with its bay id; unlike bays, lanes are not filtered on an
        /// Active flag and no ordering is applied.
        /// </summary>
        public ObservableCollection<RangeLanesModel> GetRangeLanes()
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RangeLanes
                             .Where(rl => rl.CompanyID == _companyStoreSettings.CompanyId && rl.StoreID == _companyStoreSettings.StoreId)
                             .Select(lane =>  new  RangeLanesModel()
                             {
                                 RangeLaneID = lane.RangeLaneID,
                                 LaneName = lane.LaneName, 
                                 LaneNumber = lane.LaneNumber, 
                                 LaneOpened = lane.LaneOpened, 
                                 LaneReservable = lane.LaneReservable, 
                                 LastCleaned = lane.LastCleaned,                                 
                                 RangeBayID = lane.RangeBay.RangeBayID
                             }) 
                             .ToObservableCollection();
            }
        }

        /// <summary>
        /// Include loads the lane's RangeBay in the same query so it is present after the context
        /// is disposed; returns null when the id is not a lane of this store.
        /// </summary>
        public RangeLane GetRangeLane(int rangeLaneId)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RangeLanes.Include(rl => rl.RangeBay)
                    .FirstOrDefault(rl => rl.StoreID == _companyStoreSettings.StoreId &&
                                          rl.CompanyID == _companyStoreSettings.CompanyId && rl.RangeLaneID == rangeLaneId);
            }
        }

        /// <summary>
        /// Copies the editable lane fields from the model and saves. LaneNumber is not copied, so
        /// it cannot change here. Returns false when no lane with that id exists in this store.
        /// </summary>
        public bool UpdateRangeLanes(RangeLanesModel model)
        {
            using (var context = new TALLARIOEntities())
            {
                var lane = context.RangeLanes
                    .FirstOrDefault(rl => rl.StoreID == _companyStoreSettings.StoreId && rl.CompanyID == _companyStoreSettings.CompanyId && rl.RangeLaneID == model.RangeLaneID);

                if (lane == null)
                {
                    return false;
                }

                lane.LaneName = model.LaneName;
                lane.LaneOpened = model.LaneOpened;
                lane.LaneReservable = model.LaneReservable;
                lane.LastCleaned = model.LastCleaned;
                lane.RangeBayID = model.RangeBayID;

                context.SaveChanges();

                return true;
            }
        }

        /// <summary>
        /// Only LastDateServiced is written from the model; returns false when the firearm id is
        /// not found in this store.
        /// </summary>
        public bool UpdateRangeFirearmRental(RentalStatisticsModel model)
        {
            using (var context = new TALLARIOEntities())
            {
                var firearm = context.RangeFirearms.FirstOrDefault(rf => rf.StoreID == _companyStoreSettings.StoreId && rf.CompanyID == _companyStoreSettings.CompanyId && rf.RangeFirearmID == model.RangeFirearmID);

                if (firearm == null)
                {
                    return false;
                }

                firearm.LastDateServiced = model.LastDateServiced;

                context.SaveChanges();

                return true;
            }
        }

        /// <summary>
        /// Active bays of the store sorted by name, reduced to id and name.
        /// </summary>
        public ObservableCollection<RangeBaysModel> GetRangeBays()
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RangeBays
                    .Where(rf => rf.StoreID == _companyStoreSettings.StoreId && rf.CompanyID == _companyStoreSettings.CompanyId && rf.Active)
                    .OrderBy(rb => rb.BayName)
                    .Select(bay => new RangeBaysModel()
                    {
                        RangeBayID = bay.RangeBayID,
                        BayName = bay.BayName
                    })
                    .ToObservableCollection();
            }
        }

        /// <summary>
        /// Soft delete: a bay id not found in this store is ignored silently; otherwise its lanes
        /// are unassigned and the bay is marked inactive, both saved in one SaveChanges.
        /// </summary>
        public void DeleteRangeBay(int rangeBayId)
        {
            using (var context = new TALLARIOEntities())
            {
                var bay = context.RangeBays.FirstOrDefault(rb => rb.StoreID == _companyStoreSettings.StoreId &&
                                                                 rb.CompanyID == _companyStoreSettings.CompanyId &&
                                                                 rb.RangeBayID == rangeBayId);

                if (bay == null)
                {
                    return;
                }

                // Unassigning lanes first means no lane keeps pointing at a bay that GetRangeBays
                // will no longer list.
                foreach (var lane in bay.RangeLanes)
                {
                    lane.RangeBayID = null;
                }

                bay.Active = false;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the bay entity whether or not it is active, unlike GetRangeBayByID, which
        /// requires Active and returns a model.
        /// </summary>
        public RangeBay GetRangeBay(int rangeBayId)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RangeBays.FirstOrDefault(rb => rb.StoreID == _companyStoreSettings.StoreId && 
                                                              rb.CompanyID == _companyStoreSettings.CompanyId && 
                                                              rb.RangeBayID == rangeBayId);
            }
        }

        /// <summary>
        /// Returns null both when the id is unknown and when the bay has been deactivated.
        /// </summary>
        public RangeBaysModel GetRangeBayByID(int rangeBayId)
        {
            using (var context = new TALLARIOEntities())
            {
                var rangeBay = context.RangeBays.FirstOrDefault(rb => 
                    rb.StoreID == _companyStoreSettings.StoreId &&
                    rb.CompanyID == _companyStoreSettings.CompanyId &&
                    rb.Active && rb.RangeBayID == rangeBayId);

                if (rangeBay == null)
                    return null;

                return new RangeBaysModel()
                {
                    RangeBayID = rangeBay.RangeBayID,
                    BayName = rangeBay.BayName
                };
            }
        }

        /// <summary>
        /// Upsert keyed on the model's RangeBayID. When no active bay of this store has that id
        /// (for example id 0, or a deactivated bay), a new bay is inserted. Otherwise only the name
        /// is changed; either way the bay's id is returned.
        /// </summary>
        public int UpdateRangeBayName(RangeBaysModel rangeBay)
        {
            using (var context = new TALLARIOEntities())
            {
                var existingBay = context.RangeBays.FirstOrDefault(rb =>
                    rb.StoreID == _companyStoreSettings.StoreId &&
                    rb.CompanyID == _companyStoreSettings.CompanyId &&
                    rb.Active &&
                    rb.RangeBayID == rangeBay.RangeBayID);

                if (existingBay == null)
                {
                    // Only BayName is set here; the remaining fields are left to
                    // HelperFunctions.SetCommonFields.
                    existingBay = new RangeBay
                    {
                        BayName = rangeBay.BayName 
                    };
                    HelperFunctions.SetCommonFields(existingBay);
                    context.RangeBays.Add(existingBay);
                    // Saving before reading RangeBayID lets the new bay's database-generated key
                    // be returned instead of its unsaved default.
                    context.SaveChanges();
                    return existingBay.RangeBayID;
                }

                existingBay.BayName = rangeBay.BayName;
                // Edits use UpdateCommonFields, while inserts above use SetCommonFields.
                HelperFunctions.UpdateCommonFields(existingBay);

                context.SaveChanges();
                return existingBay.RangeBayID;
            }
        }

        /// <summary>
        /// Determines whether [is range bay name duplicate] [the specified range bay].
        /// </summary>
        /// <param name="rangeBay">The range bay.</param>
        /// <returns>
        ///   <c>true</c> if [is range bay name duplicate] [the specified range bay]; otherwise, <c>false</c>..
        /// </returns>
        public bool IsRangeBayNameDuplicate(RangeBaysModel rangeBay)
        {
            using (var context = new TALLARIOEntities())
            {
                // The public overload only supplies a context; the private one takes a context so
                // a caller already holding one can reuse it.
                return IsRangeBayNameDuplicate(rangeBay, context);
            }
        }

        /// <summary>
        /// Compares trimmed, upper-cased names, so " bay a" clashes with "BAY A". Only active bays
        /// of this store count, and the bay's own id is excluded, so keeping a bay's current name
        /// is not a duplicate.
        /// </summary>
        private bool IsRangeBayNameDuplicate(RangeBaysModel rangeBay, TALLARIOEntities context)
        {
            return context.RangeBays.Any(rb =>
                rb.StoreID == _companyStoreSettings.StoreId &&
                rb.CompanyID == _companyStoreSettings.CompanyId &&
                rb.Active &&
                rb.RangeBayID != rangeBay.RangeBayID &&
                rb.BayName.Trim().ToUpper() == rangeBay.BayName.Trim().ToUpper());
        }

        /// <summary>
        /// The active lane reservations of the store not reminded yet whose time is within one of
        /// the reservation template's send times from now.
        /// </summary>
        public IEnumerable<RangeReservationEmailModel> GetRangeReservationsForEmail()
        {
            using (var context = new TALLARIOEntities())
            {
                // The send offsets configured on the range reservation email template, such as 24
                // hours or 2 hours before the reservation.
                var timeSpans = ServiceLocator.Current.GetInstance<IEmailTemplateBusinessService>()
                    .GetTimeSpans(context, ReservedEmailTemplateID.RangeReservation).ToList();
                var companyId = _companyStoreSettings.CompanyId;
                var storeId = _companyStoreSettings.StoreId;
                // Captured once so the database filter and the in-memory window test use the same
                // instant.
                var now = DateTime.Now;
                // Read once and copied into every model; null if the company row is missing.
                var companyName = context.Companies.Where(c => c.CompanyID == companyId).Select(c => c.CompanyName).FirstOrDefault();

                // The database filter keeps active, not yet reminded, future reservations of this
                // store. ToList then pulls them into memory, because the TimeSpan arithmetic below
                // runs on the loaded rows.
                return context.RangeLaneReservations
                    .Include(r => r.Customer.CustomerXEmails.Select(x => x.Email))
                    .Where(r => r.Active && r.EmailSentID == null && r.CompanyID == companyId && r.StoreID == storeId
                                && r.RSVDTStamp >= now)
                    .ToList()
                    .Where(r => timeSpans.Any(ts => (r.RSVDTStamp - now).TotalMinutes <= ts.TotalMinutes))
                    .Select(r => new RangeReservationEmailModel
                    {
                        RangeReservationID = r.RangeLaneReservationID,
                        CustomerID = r.CustomerID,
                        CompanyName = companyName,
                        CustomerFirstName = r.Customer.FirstName,
                        CustomerLastName = r.Customer.LastName,
                        RangeReservationDateTime = r.RSVDTStamp,
                        PreferredEmail = r.Customer.PreferredEmail?.EmailAddr
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Does nothing when no email id is supplied. Otherwise it stores the id, which makes
        /// GetRangeReservationsForEmail skip the reservation from then on, so each reservation is
        /// reminded once even when several offsets apply.
        /// </summary>
        public void MarkRangeReservationEmailSet(int? sentEmailId, long rangeReservationId)
        {
            if (!sentEmailId.HasValue)
                return;

            using (var context = new TALLARIOEntities())
            {
                // Looks the reservation up by id alone, without the store filter; First throws
                // when the id does not exist.
                context.RangeLaneReservations.First(x => x.RangeLaneReservationID == rangeReservationId).EmailSentID =
                    sentEmailId;
                context.SaveChanges();
            } 
        }
    }
}
