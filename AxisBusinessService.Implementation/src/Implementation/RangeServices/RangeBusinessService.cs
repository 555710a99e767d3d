/*
 * Reads and writes a store's shooting-range data through the TALLARIO entity context: range hours
 * and lanes, waiver validity, upcoming lane reservations, lane products, overage charges, rental
 * firearms and each customer's shooting history. Every public method opens its own context in a
 * using block and builds its result inside it, so no entity context or tracked state is shared
 * between calls. Most queries are scoped by the company and store IDs held in the injected store
 * settings. Two write paths also call other services: the rental update asks the firearm inventory
 * service for a product ID, and a new lane product is tagged through an attribute service fetched
 * from the service locator.
 */
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Interfaces.InventoryManagement;
using AxisBusinessService.Interfaces.RangeServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Range;
using AxisCommonModel.Range;
using VALSAVEX.Common.Infrastructure.Resources;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.Windows;

namespace AxisBusinessService.Implementation.RangeServices
{
    /// <summary>
    /// Exported to MEF as the IRangeBusinessService implementation, so the container builds it
    /// through the importing constructor below.
    /// </summary>
    [Export(typeof(IRangeBusinessService))]
    public class RangeBusinessService : IRangeBusinessService
    {
        /// <summary>
        /// Supplies the company and store IDs that scope most queries here; the IDs are read from
        /// it each time a query is built.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        /// <summary>
        /// Used only by UpdateRentalControl, to turn a firearm's inventory number into its product
        /// ID.
        /// </summary>
        private IFirearmInventoryBusinessService FirearmBusinessService { get; }

        /// <summary>
        /// MEF passes both dependencies here; they are stored as given, with no null checks.
        /// </summary>
        [ImportingConstructor]
        public RangeBusinessService(IFirearmInventoryBusinessService firearmBusinessService, ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
            FirearmBusinessService = firearmBusinessService;
        }

        /// <summary>
        /// Returns the first range row for this store as a model, or null if the store has none.
        /// SESSIONMINUTES is copied as is, a missing lane count becomes 0, and each missing open or
        /// close time becomes a zero TimeSpan, so a day with no hours set reads as 00:00 to 00:00.
        /// </summary>
        public RangeInformationModel GetRangeInformation()
        {
            using (var context = new TALLARIOEntities())
            {
                return context.Ranges.Where(x => x.CompanyID == _companyStoreSettings.CompanyId
                                            && x.StoreID == _companyStoreSettings.StoreId)
                                    .Select(range => new RangeInformationModel()
                                    {
                                        SessionMinutes = range.SESSIONMINUTES,
                                        LaneCount = range.LANECOUNT ?? 0,
                                        MondayOpen = range.MONDAYOPEN ?? new TimeSpan(),
                                        MondayClose = range.MONDAYCLOSE ?? new TimeSpan(),
                                        TuesdayOpen = range.TUESDAYOPEN ?? new TimeSpan(),
                                        TuesdayClose = range.TUESDAYCLOSE ?? new TimeSpan(),
                                        WednesdayOpen = range.WEDNESDAYOPEN ?? new TimeSpan(),
                                        WednesdayClose = range.WEDNESDAYCLOSE ?? new TimeSpan(),
                                        ThursdayOpen = range.THURSDAYOPEN ?? new TimeSpan(),
                                        ThursdayClose = range.THURSDAYCLOSE ?? new TimeSpan(),
                                        FridayOpen = range.FRIDAYOPEN ?? new TimeSpan(),
                                        FridayClose = range.FRIDAYCLOSE ?? new TimeSpan(),
                                        SaturdayOpen = range.SATURDAYOPEN ?? new TimeSpan(),
                                        SaturdayClose = range.SATURDAYCLOSE ?? new TimeSpan(),
                                        SundayOpen = range.SUNDAYOPEN ?? new TimeSpan(),
                                        SundayClose = range.SUNDAYCLOSE ?? new TimeSpan()
                                    }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns this store's lanes ordered by lane number; ToList runs the query before the
        /// context is disposed, and a store with no lanes gets an empty list.
        /// </summary>
        public IEnumerable<LaneInformationModel> GetLaneInformation()
        {
            using (var context = new TALLARIOEntities())
                return context.RangeLanes
                    .Where(x => x.CompanyID == _companyStoreSettings.CompanyId
                        && x.StoreID == _companyStoreSettings.StoreId)
                        .Select(lane => new LaneInformationModel { LaneNumber = lane.LaneNumber, LaneName = lane.LaneName, LaneReservable = lane.LaneReservable, LaneOpened = lane.LaneOpened })
                        .OrderBy(rl => rl.LaneNumber)
                        .ToList();
        }

        /// <summary>
        /// Returns NumberOfDaysValid from the store's active WAIVER text row. DefaultIfEmpty(0)
        /// makes the answer 0 when no such row exists, so a store with no active waiver gets 0
        /// rather than an exception. With several matching rows, whichever row the database returns
        /// first is used.
        /// </summary>
        public int GetDaysWaiverValid()
        {
            using (var context = new TALLARIOEntities())
                return context.SignaturePadDatas
                                .Where(spd => spd.TextType == "WAIVER"
                                           && spd.CompanyID == _companyStoreSettings.CompanyId
                                           && spd.StoreID == _companyStoreSettings.StoreId
                                           && spd.Active == true)
                                .Select(x => x.NumberOfDaysValid)
                                .DefaultIfEmpty(0)
                                .FirstOrDefault();
        }

        public IEnumerable<RangeReservationModel> GetRangeReservations()
        {
            using (var context = new TALLARIOEntities())
            {
                // The window starts after today's midnight and ends two hours from now: at 14:30
                // it covers stamps after 00:00 today up to and including 16:30. Because the lower
                // bound is strict, a reservation stamped exactly at midnight is left out.
                DateTime midnight = DateTime.Now.Date;
                // Reservations are sorted by lane and then newest stamp first. A reservation with
                // no customer gets empty first and last names instead of failing the projection.
                DateTime twoHoursFromNow = DateTime.Now.AddHours(2);

                // Filtered by company and store like the other queries here; every active
                // unredeemed reservation of this store in the window is returned.
                return context.RangeLaneReservations
                                .Where(reservation => reservation.CompanyID == _companyStoreSettings.CompanyId && reservation.StoreID == _companyStoreSettings.StoreId && reservation.Active == true && reservation.RSVDTStamp > midnight && reservation.RSVDTStamp <= twoHoursFromNow && reservation.Redeemed == false)
                                .Select(
                                        x => new RangeReservationModel()
                                        {
                                            LaneNumber = x.LaneNumber,
                                            RangeLaneReservationID = x.RangeLaneReservationID,
                                            RSVDTStamp = x.RSVDTStamp,
                                            CustomerFirstName = x.Customer != null ? x.Customer.FirstName : string.Empty,
                                            CustomerLastName = x.Customer != null ? x.Customer.LastName : string.Empty
                                        })
                                .OrderBy(rpt => rpt.LaneNumber)
                                .ThenByDescending(rpt => rpt.RSVDTStamp)
                                .ToList();
            }
        }

        public void ToggleLaneOpened(int laneNumber)
        {
            using (var context = new TALLARIOEntities())
            {
                // Matches on lane number within this company and store, so that store's lane
                // is toggled; an unknown number does nothing.
                var rangeLane = context.RangeLanes.FirstOrDefault(x => x.CompanyID == _companyStoreSettings.CompanyId
                                                                    && x.StoreID == _companyStoreSettings.StoreId
                                                                    && x.LaneNumber == laneNumber);
                if (rangeLane == null)
                    return;

                // Flips the flag and saves it at once, so two calls with the same number put the
                // lane back in its first state.
                rangeLane.LaneOpened = !rangeLane.LaneOpened;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Lists this store's active lane products, with ID, description, receipt text and price
        /// taken from each linked product row.
        /// </summary>
        public ObservableCollection<RangeUseProductModel> GetRangeUseProducts()
        {
            using (var context = new TALLARIOEntities())
            {
                return context.LaneProducts.Where(lp => lp.Active == true
                                                     && lp.CompanyID == _companyStoreSettings.CompanyId
                                                     && lp.StoreID == _companyStoreSettings.StoreId)
                                           .Select(lp => new RangeUseProductModel
                                           {
                                               LaneProductID = lp.LaneProductID,
                                               ProductID = lp.Product.ProductID,
                                               Description = lp.Product.ProductDescription,
                                               ReceiptDescription = lp.Product.ShortDescription,
                                               Price = lp.Product.Price
                                           })
                                           .ToObservableCollection();
            }
        }

        /// <summary>
        /// Soft-deletes a lane product by clearing its Active flag and stamping its update fields,
        /// so the row stays in the database. The match is on the ID among active rows only, so an
        /// unknown or already inactive ID changes nothing.
        /// </summary>
        public void DeleteRangeUseProduct(int laneProductId)
        {
            using (var context = new TALLARIOEntities())
            {
                var laneProduct = context.LaneProducts.FirstOrDefault(lp => lp.Active == true && lp.LaneProductID == laneProductId);
                if (laneProduct != null)
                {
                    laneProduct.Active = false;
                    HelperFunctions.UpdateCommonFields(laneProduct);
                }
                // Runs whether or not a row matched; with no pending changes it writes nothing.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the active overage rows, taking the description and price from each overage's
        /// linked product while grace period, duration and the continual flag come from the overage
        /// row itself.
        /// </summary>
        public ObservableCollection<RangeOveragesModel> LoadRangeOverages()
        {
            using (var context = new TALLARIOEntities())
                return context.RangeOverages
                             .Where(overages => overages.Active == true)
                             .Select(overages => new RangeOveragesModel
                             {
                                 RangeOverageID = overages.RangeOverageID,
                                 RangeOverageGracePeriod = overages.GracePeriod,
                                 RangeOverageDescription = overages.Product.ProductDescription,
                                 RangeOverageDuration = overages.Duration,
                                 RangeOveragePrice = overages.Product.Price,
                                 IsContinual = overages.IsContinual
                             })
                             .ToObservableCollection();
        }

        #region Rental Controls
        public ObservableCollection<RentalControlModel> GetRentalControlModels()
        {
            using (var context = new TALLARIOEntities())
            {

                // Lists this store's active firearms with status "I" that are free to rent. A
                // firearm is left out when it has an active, non-voided layaway line with an
                // inventory number whose layaway is not completed or has active payments above 0;
                // a completed layaway whose active payments sum to 0 does not exclude it. It is
                // also left out when it sits on a received but undelivered line of an incomplete
                // special order or on any active sales order serial. At least one active inbound
                // record whose transaction status is not "P" is required.
                return (from n in context.FirearmInventories
                        where n.CompanyID == _companyStoreSettings.CompanyId
                              && n.StoreID == _companyStoreSettings.StoreId
                              && n.Active
                              && n.Status == "I"
                              && !n.LayawayDetails.Any(x => !(x.Voided ?? false) && x.Active
                                  && x.InventoryNumber.HasValue
                                  && (!x.Layaway.LayawayCompleted
                                      || x.Layaway.LayawayPayments.Where(lp => lp.Active).Sum(lp => lp.PaymentAmount) > 0))
                              && !n.SpecialOrderDetails.Any(sd => !(sd.Voided ?? false) && sd.Active
                                 && sd.Received && !sd.Delivered
                                 && sd.InventoryNumber.HasValue
                                 && sd.SpecialOrder.Completed == false)
                              && !n.SalesOrderDetailSerials.Any(sod => sod.Active)
                              && n.InboundFirearms.Any(ibf => ibf.FirearmTransaction.TransactionStatus != "P" && ibf.Active)
                        orderby n.InvNbr
                        select new { n, rangeFirearm = (from rf in n.RangeFirearms where rf.Active select rf).FirstOrDefault() })
                            .Select(h => new RentalControlModel
                            {
                                InventoryNumber = h.n.InventoryNumber,
                                InvNbr = h.n.InvNbr.Value,
                                Manufacturer = h.n.Manufacturer,
                                Model = h.n.Model,
                                BarrelLength = h.n.BarrelLength,
                                GaugeCaliber = h.n.GaugeCaliber,
                                SerialNumber = h.n.SerialNumber,
                                IsRental = h.rangeFirearm != null,
                                IsEnabled = !h.n.RangeFirearmUses.Any(rfu => rfu.CheckedIn == rfu.CheckedOut && rfu.Active),
                                RentalCost = h.rangeFirearm == null ? null : (decimal?)h.rangeFirearm.RentalCost,
                                RangeFirearmID = h.rangeFirearm == null ? 0 : h.rangeFirearm.RangeFirearmID,
                            })
                            .ToObservableCollection();
            }
        }

        /// <summary>
        /// Creates or updates the rental row for a firearm from the model, then can recalculate the
        /// product's committed quantity. Only an active rental row is looked up, so a firearm whose
        /// earlier row was set inactive gets a new row rather than a reused one.
        /// </summary>
        public void UpdateRentalControl(RentalControlModel model, bool updateCommittedQuantity = false)
        {
            using (var context = new TALLARIOEntities())
            {
                RangeFirearm rangeFirearm = context.RangeFirearms.Where(rf => rf.Active == true && rf.InventoryNumber == model.InventoryNumber).FirstOrDefault();
                model.RangeFirearmID = rangeFirearm != null ? rangeFirearm.RangeFirearmID : 0;
                // The cast throws if the firearm service returns a different model type, and First
                // on the next line throws if that product ID has no product row.
                var receivedSerialItemModel = (ReceivedSerialItemModel)FirearmBusinessService.GetFirearmInventoryByInventoryNumber(model.InventoryNumber);
                long productId = receivedSerialItemModel.ProductId;
                var product = context.Products.First(prod => prod.ProductID == productId);

                // The cost stored is the model's cost only for a rental: IsRental true with cost
                // 25 stores 25, with no cost stores 0, and IsRental false stores 0 whatever the
                // model holds.
                decimal rentalCost = model.IsRental ? model.RentalCost ?? 0.0m : 0.0m;
                // No active row was found above, so a new one is added with Active taken from
                // IsRental; unticking a firearm that never had a row still writes an inactive row
                // with cost 0.
                if (model.RangeFirearmID == 0)
                {
                    var rf = new RangeFirearm();
                    HelperFunctions.SetCommonFields(rf);
                    rf.InventoryNumber = model.InventoryNumber;
                    rf.Active = model.IsRental;
                    rf.RentalCost = rentalCost;
                    context.RangeFirearms.Add(rf);

                    model.RangeFirearmID = rf.RangeFirearmID;
                }
                else
                {
                    // Loads the row found above by its ID; the context returns the instance it
                    // already tracks, so the edits below land on that row.
                    var rf = context.RangeFirearms.FirstOrDefault(n => n.RangeFirearmID == model.RangeFirearmID);
                    HelperFunctions.SetCommonFields(rf);
                    rf.Active = model.IsRental;
                    rf.RentalCost = rentalCost;
                }
                // Writes the rental row before the optional committed-quantity step, which then
                // runs on the same context and is saved by the second call.
                context.SaveChanges();
                // Changes only the returned model, not the database, so a caller showing a
                // non-rental sees 0 instead of an empty cost.
                if (!model.IsRental && !model.RentalCost.HasValue)
                {
                    model.RentalCost = 0.0m;
                }

                // Runs only when the caller passes true; by default the committed quantity is left
                // alone.
                if (updateCommittedQuantity)
                    product.UpdateQuantityCommitted(context);

                context.SaveChanges();
            }
        }
        #endregion
        /// <summary>
        /// A positive ID loads the lane product with its product, overage and the overage's product
        /// eager-loaded, so they can be read after the context is disposed; an ID with no row gives
        /// null.
        /// </summary>
        public LaneProduct LoadRangeUseProduct(int laneProductId)
        {
            using (var context = new TALLARIOEntities())
                {
                    if (laneProductId > 0)
                    {
                        return context.LaneProducts.Include("Product")
                                                   .Include("RangeOverage")
                                                   .Include("RangeOverage.Product")
                                                   .SingleOrDefault(lp => lp.LaneProductID == laneProductId);
                    }
                    // For zero or a negative ID, returns a new unsaved lane product whose new
                    // product already carries the next available UPC for this store.
                    // SaveLaneProduct treats its LaneProductID of 0 as an insert.
                    var LaneProduct = new LaneProduct();
                    LaneProduct.Product = new Product();
                    LaneProduct.Product.ProductUPC = HelperFunctions.GetNextAvailableMembershipProductUPC(context, _companyStoreSettings.CompanyId, _companyStoreSettings.StoreId);
                    return LaneProduct;
                }
        }


        public void SaveLaneProduct(LaneProduct selectedLaneProduct)
        {
            using (var context = new TALLARIOEntities())
            {
                // Gets the product ID behind the lane product being edited, or 0 for a new or
                // unknown one, so the UPC checks below skip the product's own row. If lane product
                // 12 points at product 57, product 57 keeping its UPC is not treated as a
                // duplicate.
                long existingProductID = (context.LaneProducts.Where(l => l.Active == true && l.LaneProductID == selectedLaneProduct.LaneProductID)
                                        .Select(x => x.ProductID)
                                        .DefaultIfEmpty()
                                        .First());
                // An active product in this store with the same UPC stops the save: the user sees
                // a message box and nothing is written.
                if (context.Products.Where(p => p.ProductUPC == selectedLaneProduct.Product.ProductUPC
                                            && p.CompanyID == _companyStoreSettings.CompanyId
                                            && p.StoreID == _companyStoreSettings.StoreId
                                            && p.Active == true
                                            && p.ProductID != existingProductID).Any())
                {
                    MessageBox.Show("This product UPC already exists. Please enter a different UPC.");
                    return;
                }
                // The same check without the Active filter; active matches have already returned
                // above, so any match here is an inactive product holding the UPC.
                if (context.Products.Where(p => p.ProductUPC == selectedLaneProduct.Product.ProductUPC
                            && p.CompanyID == _companyStoreSettings.CompanyId
                            && p.StoreID == _companyStoreSettings.StoreId
                            && p.ProductID != existingProductID).Any())
                {
                    MessageBox.Show("This product UPC already exists. It is currently set to inactive.");
                    return;
                }
                int rangeOverID;
                // A LaneProductID of 0 means insert. The overage object is swapped for its ID
                // because adding the lane product would also mark an attached overage object as a
                // new row.
                if (selectedLaneProduct.LaneProductID == 0)
                {
                    if (selectedLaneProduct.RangeOverage != null)
                    {
                        rangeOverID = selectedLaneProduct.RangeOverage.RangeOverageID;
                        selectedLaneProduct.RangeOverage = null;
                        selectedLaneProduct.RangeOverageID = rangeOverID;
                    }
                    else
                    {
                        selectedLaneProduct.RangeOverageID = null;
                    }

                    // The lane product and its new product both get their create fields, and Add
                    // inserts both as one graph.
                    HelperFunctions.SetCommonFields(selectedLaneProduct);
                    HelperFunctions.SetCommonFields(selectedLaneProduct.Product);
                    context.LaneProducts.Add(selectedLaneProduct);
                    // Tags the new product with manufacturer, item and department attributes on
                    // the same context, so one SaveChanges commits the product, lane product and
                    // attributes together.
                    var systemAttributeBusinessService = ServiceLocator.Current.GetInstance<ISystemAttributeBusinessService>();
                    systemAttributeBusinessService.UpdateProduct(context, selectedLaneProduct.Product, AxisConstantLibrary.ProductAttributeName.MANUFACTURER, "STORE");
                    systemAttributeBusinessService.UpdateProduct(context, selectedLaneProduct.Product, AxisConstantLibrary.ProductAttributeName.ITEM, "RANGE PRODUCT");
                    systemAttributeBusinessService.UpdateProduct(context, selectedLaneProduct.Product, AxisConstantLibrary.ProductAttributeName.DEPARTMENT, "RANGE PRODUCTS");
                    context.SaveChanges();
                    return;
                }
                // Update path: loads the active lane product of this store with that ID and copies
                // the edited fields onto it and its product. SingleOrDefault throws if more than
                // one row matches.
                LaneProduct laneProduct = context.LaneProducts.SingleOrDefault(l => l.Active == true
                                                 && l.CompanyID == _companyStoreSettings.CompanyId
                                                 && l.StoreID == _companyStoreSettings.StoreId
                                                 && l.LaneProductID == selectedLaneProduct.LaneProductID);

                // Keeps the old flag so a change can be audited after the new value is set.
                bool isPrimaryOldValue = laneProduct.IsPrimary;
                laneProduct.IsPrimary = selectedLaneProduct.IsPrimary;
                laneProduct.RangeType = selectedLaneProduct.RangeType;

                laneProduct.Product.ShortDescription = selectedLaneProduct.Product.ShortDescription;
                laneProduct.Product.ProductDescription = selectedLaneProduct.Product.ProductDescription;
                laneProduct.Product.ProductUPC = selectedLaneProduct.Product.ProductUPC;
                laneProduct.Product.Price = selectedLaneProduct.Product.Price;
                laneProduct.RangeDuration = selectedLaneProduct.RangeDuration;
                // The overage is linked by ID only; clearing it on the edited model clears the
                // link.
                if (selectedLaneProduct.RangeOverage != null)
                    laneProduct.RangeOverageID = selectedLaneProduct.RangeOverage.RangeOverageID;
                else
                    laneProduct.RangeOverageID = null;

                // Writes an audit row only when IsPrimary changed: going from false to true
                // records OldValue "False" and NewValue "True".
                if (isPrimaryOldValue != selectedLaneProduct.IsPrimary)
                {
                    var auditModel = new Audit
                    {
                        TableName = "LaneProduct",
                        ColumnName = "IsPrimary",
                        RecordID = laneProduct.LaneProductID,
                        OldValue = isPrimaryOldValue.ToString(),
                        NewValue = selectedLaneProduct.IsPrimary.ToString(),
                        IsFirearmAudit = false
                    };
                    HelperFunctions.SetCommonFields(auditModel);
                    context.Audits.Add(auditModel);
                }

                // Stamps update fields on both rows, then one SaveChanges commits the lane
                // product, its product and any audit row together.
                HelperFunctions.UpdateCommonFields(laneProduct);
                HelperFunctions.UpdateCommonFields(laneProduct.Product);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns this store's active reservations stamped between the two dates, both bounds
        /// included, sorted by time and then lane. An endDate with no time part stops at the start
        /// of that day, leaving later reservations on it out. Customer names are trimmed.
        /// </summary>
        public ObservableCollection<RangeReservationStatsModel> GetRangeReservationStats(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RangeLaneReservations.Include(x => x.Customer)
                                                    .Where(rp => rp.CompanyID == _companyStoreSettings.CompanyId
                                                    && rp.StoreID == _companyStoreSettings.StoreId
                                                    && rp.RSVDTStamp >= startDate && rp.RSVDTStamp <= endDate
                                                    && rp.Active == true)
                                                    .Select(res => new RangeReservationStatsModel()
                                                    {
                                                        ReservationDateTime = res.RSVDTStamp,
                                                        LastName = res.Customer.LastName.ToString().Trim(),
                                                        FirstName = res.Customer.FirstName.ToString().Trim(),
                                                        LaneNumber = res.LaneNumber
                                                    })
                                                    .OrderBy(rpt => rpt.ReservationDateTime)
                                                    .ThenBy(rpt => rpt.LaneNumber)
                                                    .ToObservableCollection();
            }
        }

        /// <summary>
        /// Returns a customer's active range sessions at this store that have both start and stop
        /// times, newest start first; sessions still missing a time are left out.
        /// </summary>
        public ObservableCollection<RangeShooterDetailPartyModel> GetRangePartyDetails(int customerId)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RangePartyDetails.Where(rpd => rpd.CompanyID == _companyStoreSettings.CompanyId
                                                            && rpd.StoreID == _companyStoreSettings.StoreId
                                                            && rpd.CustomerID == customerId
                                                            && rpd.RangeStartTime.HasValue
                                                            && rpd.RangeStopTime.HasValue
                                                            && rpd.Active == true)
                                                        .Select(rpd => new RangeShooterDetailPartyModel()
                                                        {
                                                            RangeStartTime = rpd.RangeStartTime,
                                                            RangeStopTime = rpd.RangeStopTime
                                                        }
                                                        )
                                                        .OrderByDescending(x => x.RangeStartTime)
                                                        .ToObservableCollection();
            }
        }

        /// <summary>
        /// Returns every active firearm use by the customer at this store with the firearm's
        /// details and rounds fired, newest checkout first. Uses are not filtered on check-in, so
        /// the list may include firearms not yet checked back in.
        /// </summary>
        public ObservableCollection<RangeShooterDetailFirearmModel> GetRangeFirearmDetails(int customerId)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RangeFirearmUses.Where(rfu => rfu.Active == true
                                                            && rfu.CompanyID == _companyStoreSettings.CompanyId
                                                            && rfu.StoreID == _companyStoreSettings.StoreId
                                                            && rfu.CustomerID == customerId)
                                                .Select(rfu => new RangeShooterDetailFirearmModel()
                                                        {
                                                            CheckedOutDateTime = rfu.CheckedOut,
                                                            CheckedInDateTime = rfu.CheckedIn,
                                                            Manufacturer = rfu.FirearmInventory.Manufacturer,
                                                            Model = rfu.FirearmInventory.Model,
                                                            GaugeCaliber = rfu.FirearmInventory.GaugeCaliber,
                                                            SerialNumber = rfu.FirearmInventory.SerialNumber,
                                                            TypeOfAction = rfu.FirearmInventory.TypeOfAction,
                                                            RoundsFired = rfu.RoundsFired
                                                        }
                                                        )
                                                        .OrderByDescending(x => x.CheckedOutDateTime)
                                                        .ToObservableCollection();
            }
        }
    }
}
