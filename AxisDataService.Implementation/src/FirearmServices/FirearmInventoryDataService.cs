/*
 * Reads and updates firearm inventory data for the current company and store. It covers lookups by
 * UPC, log number and inventory number, serial-number lists for receiving, outbound document
 * queries, and bound-book, ATF used-gun, aging and count reports. Some methods go through the
 * inherited DataAccessService, while others open their own TALLARIOEntities context per call and
 * materialize results with ToList before that context is disposed. The bound-book queries share
 * GetFirearmInventoryQuery, and the outbound document queries share
 * GetOutboundFirearmsQueryByDocument, so callers can compose filters and includes into one
 * database query. CompanyId and StoreId are inherited and scope most queries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using Axis.Shared.Common.Helpers;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Firearms;
using AxisCommonModel.Firearms;
using AxisConstantLibrary;
using AxisDataService.Interfaces.FirearmServices;
using TALLARIO.DataLayer;
using LinqKit;

namespace AxisDataService.Implementation.FirearmServices
{
    /// <summary>
    /// Exported through MEF as IFirearmInventoryDataService with a NonShared policy, so each import
    /// receives its own instance.
    /// </summary>
    [Export(typeof(IFirearmInventoryDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FirearmInventoryDataService : DataServiceBase, IFirearmInventoryDataService
    {
        FirearmInventory IFirearmInventoryDataService.GetFirearmInventoryByUpc(string upc)
        {
            // Among active rows with exactly this UPC, returns the most recently updated one, or
            // null when none match; store and company are not filtered here.
            return DataAccessService.NoTracking<FirearmInventory>()
                .Where(x => x.Active && x.UPC == upc)
                .OrderByDescending(x => x.UpdateDateTime)
                .FirstOrDefault();
        }

        long IFirearmInventoryDataService.GetNextLogNumber(bool nfa)
        {
            // The stored procedure takes the store and the name of the counter to advance, which
            // is the NFA counter when nfa is true and the regular one otherwise; FirstOrDefault
            // yields 0 if the procedure returns no row.
            return DataAccessService.ExecuteStoredProc<long>("getNextLogNumber", new object[] { StoreId, (nfa ? "LastInvNbrNFA" : "LastInvNbr") }).FirstOrDefault();
        }


        public List<SerialTrack> GetAvailableSerialTracksByProductId(long productId)
        {
            // Returns serial tracks still in stock for this product: no DateOut, active, and
            // belonging to the current company and store.
            return DataAccessService.NoTracking<SerialTrack>()
                .Where(st => st.Product.ProductID == productId //filter by product
                      && st.DateOut == null // filter by out date = null
                      && st.CompanyID == CompanyId //filter by company
                      && st.StoreID == StoreId //filter by store
                      && st.Active == true)
                .ToList();
        }

        List<ReturnedFirearmModel> IFirearmInventoryDataService.GetReturnedFirearmsByReturnItemId(int returnItemId)
        {
            // ReturnedId is filled from the parameter rather than the row, and LogNumber comes
            // from the linked inventory's InvNbr, so every returned model shares the same
            // ReturnedId.
            return DataAccessService.NoTracking<ReturnedFirearm>().Where(x => x.Active && x.ReturnedItemID ==
                returnItemId).Select(x => new ReturnedFirearmModel
                {
                    ReturnedId = returnItemId,
                    InventoryNumber = x.InventoryNumber,
                    LogNumber = x.FirearmInventory.InvNbr
                }).ToList();
        }

        public List<int?> GetFirearmCheckCustomerIdByDocumentAndDate(int storeId, FirearmDocumentType documentType, DateTime startDate, DateTime endate)
        {
            // Yields one customer ID per matching outbound firearm, so a customer who bought three
            // qualifying firearms appears three times; no Distinct is applied.
            return GetOutboundFirearmsQueryByDocument(storeId, documentType, startDate, endate).Select(of => of.FirearmTransaction.CustomerID).ToList();
        }

        public List<OutboundFirearm> GetOutboundFirearmsByDocumentAndDate(int storeId,
            FirearmDocumentType documentType, DateTime startDate, DateTime endDate,
            List<int?> customers = null)
        {
            // Still an unexecuted IQueryable at this point, so the optional customer filter and
            // the includes below become part of one SQL statement.
            var query = GetOutboundFirearmsQueryByDocument(storeId, documentType, startDate, endDate);

            // A null list skips the filter entirely, but an empty list translates to an IN with no
            // values and returns no rows.
            if (customers != null)
            {
                query = query.Where(of => customers.Contains(of.FirearmTransaction.CustomerID));
            }

            // The string includes load both navigations eagerly for the caller, and ordering by
            // customer keeps each customer's firearms adjacent in the result.
            return query.Include("FirearmInventory")
                .Include("FirearmTransaction")
                .OrderBy(outbound => outbound.FirearmTransaction.CustomerID)
                .ToList();
        }

        /// <summary>
        /// Shared filter for outbound document reports: active outbound records of the given store
        /// whose transaction is a customer disposition, not a vendor transfer, within a half-open
        /// date range.
        /// </summary>
        private IQueryable<OutboundFirearm> GetOutboundFirearmsQueryByDocument(int storeId,
            FirearmDocumentType documentType, DateTime startDate, DateTime endDate)
        {
            // Built as a subquery, not loaded, so it is embedded in the outbound query's SQL.
            var validFirearmTypes = GetValidFirearmTypesQuery<string>(documentType);

            // The 3310.12 document is selected by the inventory's IsForm331012Firearm flag, while
            // every other document matches the trimmed, uppercased TypeOfAction against the
            // uppercased type names linked to that document. The range keeps startDate and
            // excludes endDate, so a range from one midnight to the midnight seven days later
            // covers exactly seven days.
            return DataAccessService.NoTracking<OutboundFirearm>().Where(of =>
                of.StoreID == storeId
                && of.Active
                && ((documentType == FirearmDocumentType.Document33112 &&
                     of.FirearmInventory.IsForm331012Firearm) ||
                    (documentType != FirearmDocumentType.Document33112 && validFirearmTypes.Contains(of.FirearmInventory.TypeOfAction.Trim().ToUpper())))
                
                && _outboundTransactionTypes.Contains(of.FirearmTransaction.TransactionType.Trim().ToUpper())
                && of.FirearmTransaction.CustomerID != null
                && of.FirearmTransaction.TransferVendorID == null
                && of.DispositionDate.Value >= startDate
                && of.DispositionDate.Value < endDate);
        }

        /// <summary>
        /// Returns the uppercased names of firearm types that have an associated document whose
        /// name equals the enum's display value.
        /// </summary>
        private IQueryable<T> GetValidFirearmTypesQuery<T>(FirearmDocumentType documentType)
        {
            // The document is looked up by its display text, not by the enum value, so it must
            // equal the DocumentName stored for the types.
            var formName = EnumUtilities<FirearmDocumentType>.GetDisplayValue(documentType);

            var query = DataAccessService.All<FirearmType>()
                .Where(ft => ft.AxisDocuments.Any(ad => ad.DocumentName == formName)).Select(ft => ft.TypeName.ToUpper());

            // The projection is IQueryable<string>, so the as-cast gives a usable query when T is
            // string, as in the only call here.
            return query as IQueryable<T>;
        }

        public FirearmType GetFirearmTypeByTypeName(string typeName)
        {
            // Matches TypeName exactly among active types; without an ordering, which row is
            // returned when several share the name is left to the database, and null is returned
            // when none match.
            return DataAccessService.NoTracking<FirearmType>().FirstOrDefault(x => x.Active && x.TypeName == typeName);
        }

        public long GetInventoryNumberByLogNumber(long logNumber, string typeOfAction)
        {
            // Matches on log number and type of action only, with no active, store or company
            // filter.
            var firearm = DataAccessService.NoTracking<FirearmInventory>().FirstOrDefault(x => x.InvNbr == logNumber && x.TypeOfAction == typeOfAction);

            // A missing firearm is reported as inventory number 0 rather than null.
            return firearm == null ? 0 : firearm.InventoryNumber;
        }

        /// <summary>
        /// Get the Firearm Inventory by InventoryNumber
        /// </summary>
        /// <param name="inventoryNumber">Inventory Number</param>
        /// <returns>Firearm Inventory</returns>
        public FirearmInventory GetFirearmInventoryByInventoryNumber(int inventoryNumber)
        {
            // Unlike the other lookups this uses First, so an unknown inventory number throws
            // InvalidOperationException instead of returning null.
            return DataAccessService.NoTracking<FirearmInventory>().First(fi => fi.InventoryNumber == inventoryNumber);

        }

        /// <summary>
        /// Changes the status that tells if a Firearm is a 3310.12
        /// </summary>
        /// <param name="FirearmID">The FirearmID</param>
        /// <param name="newStatus">the new status</param>
        public void SetFirearm3310_12Status(long FirearmID, bool newStatus)
        {
            // GetById returns a tracked entity, which is why the flag change below is persisted by
            // SaveChanges.
            var firearm = DataAccessService.GetById<FirearmInventory>(FirearmID);

            firearm.IsForm331012Firearm = newStatus;
            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Get a list of all Serial Number's that exist for any New firearm added
        /// based on the UPC.
        /// </summary>
        /// <param name="upc">The UPC to search by</param>
        /// <returns>A list of serial numbers that exist in the system.</returns>
        public List<string> GetAllExistingSerialNumbersForNewFirearms(string upc)
        {
            // Serial numbers of active inventory with this UPC that is marked NEW.
            var existingFirearms = DataAccessService.NoTracking<FirearmInventory>().Where(x => x.Active && x.UPC == upc && x.NewUsed == FirearmUsedStatus.NEW).Select(x => x.SerialNumber).ToList();

            // Adds serials received for the UPC but not yet turned into inventory (no
            // InventoryNumber) on an active received item; the union runs in memory and compares
            // strings case-sensitively, so "ab1" and "AB1" both remain.
            return DataAccessService.NoTracking<ReceivedSerialItem>().Where(x => x.Active && x.UPC == upc && x.InventoryNumber == null && x.Active && x.ReceivedItem.Active).Select(x => x.SerialNumber).ToList().Union(existingFirearms).Distinct().ToList();
        }

        /// <summary>
        /// Get a list of all Serial Number's that exist for any Non-Firearm
        /// based on the UPC.
        /// </summary>
        /// <param name="upc">The UPC to search by</param>
        /// <returns>A list of serial numbers that exist in the system.</returns>
        public List<string> GetAllExistingNonFirearmSerialNumbers(string upc)
        {
            // Left as a query, so each of the next two ToList calls runs its own database query
            // over the same filter.
            var acceptableItems = DataAccessService.NoTracking<ReceivedSerialItem>().Where(x => x.Active && x.UPC == upc && x.ReceivedItem.Active);
            // Items already linked to a serial track contribute the track's serial number.
            var existingSerialTracks = acceptableItems.Where(x => x.SerialTrack != null).Select(x => x.SerialTrack.SerialNumber).ToList();
            // Items without a track contribute the serial typed at receiving; together the two
            // lists cover every active item once.
            var receivedSerial = acceptableItems.Where(x => x.SerialTrackID == null).Select(x => x.SerialNumber).ToList();
            return existingSerialTracks.Union(receivedSerial).Distinct().ToList();
        }

        /// <summary>
        /// Gets the used firearms acquired under the current FFL within the reporting period
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Collection of ATFUsedGunReportModel</returns>
        public IEnumerable<ATFUsedGunReportModel> GetATFUsedGunReportData(DateTime startDate, DateTime endDate)
        {
            // Uses its own context instead of DataAccessService; the ToList inside the using block
            // is required because the query cannot run after the context is disposed.
            using (var context = new TALLARIOEntities())
            {
                var companyStoreInfo = context.CompanyStores.FirstOrDefault(
                    x => x.CompanyStoreID == StoreId && x.CompanyID == CompanyId);

                // The current FFL for this company and store decides which firearms belong to the
                // report and supplies the FFL number printed on each row.
                var fflInfo = context.FFLs.GetCurrentFFL(CompanyId, StoreId);

                // Pairs each firearm with its first active inbound record, taken without any
                // ordering, and keeps used firearms on the current FFL acquired inside the range
                // with both ends inclusive. Manufacturer and importer are joined with a slash, so
                // "Maker" and "Imp" become "Maker/Imp".
                return context.FirearmInventories.Select(
                    firearm => new {firearm, inbound = firearm.InboundFirearms.FirstOrDefault(x => x.Active)})
                    .Where(x =>
                        x.firearm.Active &&
                        x.firearm.NewUsed == FirearmUsedStatus.USED &&
                        x.inbound != null &&
                        x.inbound.AcquisitionDate >= startDate &&
                        x.inbound.AcquisitionDate <= endDate &&
                        x.firearm.FFLID == fflInfo.FFLID).Select(
                        x => new ATFUsedGunReportModel
                        {
                            AcquisitionDate = x.inbound.AcquisitionDate,
                            ManufacturerAndOrImporter = x.firearm.Manufacturer + "/" + x.firearm.Importer,
                            TypeOfFirearm = x.firearm.TypeOfAction,
                            ModelOfFirearm = x.firearm.Model,
                            FirearmSerialNumber = x.firearm.SerialNumber,
                            CaliberOrGaugeOfFirearm = x.firearm.GaugeCaliber,
                            TradeName = companyStoreInfo.StoreName,
                            FFLNumber = fflInfo.FFLNumber,
                            ReportingStartDate = startDate,
                            ReportingEndDate = endDate
                        })
                    .ToList();
            }
        }

        #region FirearmInventory
        /// <summary>
        /// Base query for bound-book lists: active, untracked firearms on the current FFL whose
        /// TypeOfAction exactly equals one of the type names for the chosen bound book.
        /// </summary>
        private IQueryable<FirearmInventory> GetFirearmInventoryQuery(TALLARIOEntities context, BoundBookTypeEnum boundBookType = BoundBookTypeEnum.Both)
        {
            var fflInfo = getCurrentFFL(context);
            // Loaded as a list in memory, so the Contains below is sent to SQL as an IN list of
            // those names.
            var validFirearmTypes = GetFirearmTypes(context, boundBookType);

            return context.FirearmInventories.AsNoTracking().Where(fi => fi.Active && fi.FFLID == fflInfo.FFLID
                && validFirearmTypes.Contains(fi.TypeOfAction));
        }

        /// <summary>
        /// Get a list of the New Firearm UpcNumber with Serial NumberInfo.
        /// </summary>
        /// <returns>List of the New Firearm UpcNumber with Serial NumberInfos</returns>
        public List<string> GetFirearmInventoryNewSerialUpcList()
        {
            using (var context = new TALLARIOEntities())
            {
                // NEW is compared case-insensitively and firearms without a UPC are skipped; UPC
                // and serial are trimmed, uppercased and joined, so " abc " and "s1 " give
                // "ABC|S1", and duplicate pairs collapse to one.
                return GetFirearmInventoryQuery(context).Where(fi => fi.NewUsed.Equals(FirearmUsedStatus.NEW, StringComparison.OrdinalIgnoreCase) && fi.UPC != null).Select(fi => fi.UPC.Trim().ToUpper() + "|" + fi.SerialNumber.Trim().ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Get a list of the Firearm Log Numbers for the given bound book type.
        /// </summary>
        /// <returns>List of the Firearm Log Numbers</returns>
        public List<long> GetFirearmInventoryLogNumberList(BoundBookTypeEnum boundBookType)
        {
            using (var context = new TALLARIOEntities())
            {
                // InvNbr is nullable, so firearms without a log number are excluded before the
                // value is read.
                return GetFirearmInventoryQuery(context, boundBookType).Where(fi => fi.InvNbr != null).Select(fi => fi.InvNbr.Value).ToList();
            }
        }

        /// <summary>
        /// Gets the gunsmith firearm inventory log number list.
        /// </summary>
        public List<long> GetGunsmithFirearmInventoryLogNumberList()
        {
            using (var context = new TALLARIOEntities())
            {
                // Gunsmith log numbers are filtered only by FFL and active flag; no firearm-type
                // filter applies here.
                var fflInfo = getCurrentFFL(context);

                return context.GunsmithFirearmInventories.AsNoTracking()
                    .Where(gfi => gfi.Active && gfi.FFLID == fflInfo.FFLID)
                    .Select(gfi => gfi.LogNumber)
                    .ToList();
            }
        }

        /// <summary>
        /// Public entry point that supplies a short-lived context to the private overload.
        /// </summary>
        public List<string> GetFirearmTypes(BoundBookTypeEnum boundBookType)
        {
            using (var context = new TALLARIOEntities())
            {
                return GetFirearmTypes(context, boundBookType);
            }
        }
        #endregion

        /// <summary> Get a Firearm Aging Report </summary>
        /// <param name="apr">APR applied to each row</param>
        /// <returns>Returns a list of Firearm Aging Model</returns>
        public ObservableCollection<FirearmAgingModel> GetFirearmAgingReport(decimal apr)
        {
            using (var context = new TALLARIOEntities())
            {
                // Selects inbound records of firearms with status "I" for the whole company, not
                // only the current store; the same APR is copied onto every row and the
                // acquisition date comes from the inbound's transaction.
                return
                    context.InboundFirearms.Where(
                        inbound =>
                            inbound.FirearmInventory.Status == "I" &&
                            inbound.CompanyID == CompanyId && inbound.Active).Select(
                                r => new FirearmAgingModel
                                {
                                    Manufacturer = r.FirearmInventory.Manufacturer,
                                    Model = r.FirearmInventory.Model,
                                    Cost = r.Cost,
                                    MarketValue = r.MarketValue,
                                    AcquisitionDate = r.FirearmTransaction.TransactionDate,
                                    APR = apr,
                                    InventoryNumber = r.InventoryNumber,
                                    LogNumber = (long) r.FirearmInventory.InvNbr
                                }).ToObservableCollection();
            }
        }

        /// <summary>Sets the LastCounted Date </summary>
        /// <param name="inventoryNumber">Inventory Number</param>
        /// <param name="lastCountedDate">Last Counted Date</param>
        public void UpdateLastCounted(long inventoryNumber, DateTime lastCountedDate)
        {
            // The query below runs without AsNoTracking, so the entity it returns is tracked and
            // the assignment is saved by SaveChanges.
            using (var context = new TALLARIOEntities())
            {
                //Find the FirearmInventory.
                var firearmInventory = context.FirearmInventories.Where(fa => fa.CompanyID == CompanyId && fa.StoreID == StoreId && fa.InventoryNumber == inventoryNumber).OrderByDescending(fa => fa.RevisionNumber).FirstOrDefault();

                //If the firearmInventory is not found, no work left to do.
                if (firearmInventory == null)
                {
                    // An unknown inventory number is ignored silently rather than reported.
                    return;
                }
                // Only the row with the highest RevisionNumber for this inventory number is
                // stamped.
                firearmInventory.LastScanDateTime = lastCountedDate;
                context.SaveChanges();
            }
        }

        /// <summary>Gets all of the Gunsmith Firearm Inventories.</summary>
        public ObservableCollection<FirearmInventoryCountModel> GetGunsmithFirearmInventoryCounts()
        {
            using (var context = new TALLARIOEntities())
            {
                // Computed outside the query so the "scanned today" test is a plain range from
                // today's midnight to tomorrow's midnight.
                var tomorrow = DateTime.Today.AddDays(1);
                // Lists open gunsmith firearms (status not "O", no DateOut, active) in ID order. A
                // row counts as Scanned when UpdateDateTime falls on today, so an update at 09:00
                // today gives Scanned while one at 23:59 yesterday gives Waiting for Scan;
                // LastScanDateTime does not affect Status.
                return context.GunsmithFirearmInventories.Where(n => n.CompanyID == CompanyId && n.StoreID == StoreId && n.Status != "O" && n.Active && n.DateOut == null).OrderBy(n=>n.GunsmithFirearmInventoryID).Select(firearmInventory => new FirearmInventoryCountModel
                {
                    LogNumber = firearmInventory.LogNumber,
                    Manufacturer = firearmInventory.Manufacturer,
                    Model = firearmInventory.Model,
                    SerialNumber = firearmInventory.SerialNumber,
                    TypeOfAction = firearmInventory.TypeOfAction,
                    GaugeCaliber = firearmInventory.GaugeCaliber,
                    Status = firearmInventory.UpdateDateTime >= DateTime.Today && firearmInventory.UpdateDateTime < tomorrow ? "Scanned" : "Waiting for Scan",
                    LastCounted = firearmInventory.LastScanDateTime
                }).ToObservableCollection();
            }
        }

        /// <summary>Sets the LastCounted Date for Gunsmith Firearms</summary>
        public void UpdateGunsmithLastCounted(long logNumber, DateTime lastCountedDate)
        {
            // Same flow as UpdateLastCounted, but gunsmith records are keyed by log number and the
            // highest revision is stamped.
            using (var context = new TALLARIOEntities())
            {
                //Find the FirearmInventory.
                var firearmInventory = context.GunsmithFirearmInventories.Where(fa => fa.CompanyID == CompanyId && fa.StoreID == StoreId && fa.LogNumber == logNumber).OrderByDescending(fa => fa.RevisionNumber).FirstOrDefault();

                //If the firearmInventory is not found, no work left to do.
                if (firearmInventory == null)
                {
                    // An unknown log number is ignored silently rather than reported.
                    return;
                }
                firearmInventory.LastScanDateTime = lastCountedDate;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// The firearms in stock (status "I") on the current FFL's bound book, NFA types only when
        /// includeNFA, and firearms on the store's active range rentals only when includeRental.
        /// Cost and retail price come from the firearm's latest active inbound record.
        /// </summary>
        public IEnumerable<UIModels.InventoryWithCostUIModel> GetFirearmInventoryWithCost(bool includeNFA, bool includeRental)
        {
            using (var context = new TALLARIOEntities())
            {
                // Not materialized, so the rental check becomes a subquery inside the inventory
                // query.
                var rentalInventoryNumbers = context.RangeFirearms
                    .Where(r => r.CompanyID == CompanyId && r.StoreID == StoreId && r.Active)
                    .Select(r => r.InventoryNumber);

                // When includeNFA is false only non-NFA types are kept. When includeRental is
                // false rental firearms are removed; when true they stay and are flagged through
                // IsRental. The latest inbound is the one with the highest InboundFirearmID, and
                // the casts to decimal? let a firearm without an active inbound report 0 for cost
                // and market value.
                return GetFirearmInventoryQuery(context, includeNFA ? BoundBookTypeEnum.Both : BoundBookTypeEnum.NonNFA)
                    .Where(fi => fi.Status == "I")
                    .Select(fi => new
                    {
                        firearm = fi,
                        inbound = fi.InboundFirearms.Where(i => i.Active).OrderByDescending(i => i.InboundFirearmID).FirstOrDefault(),
                        isRental = rentalInventoryNumbers.Contains(fi.InventoryNumber)
                    })
                    .Where(x => includeRental || !x.isRental)
                    .OrderBy(x => x.firearm.InvNbr)
                    .Select(x => new UIModels.InventoryWithCostUIModel
                    {
                        StoreID = x.firearm.StoreID,
                        InventoryNumber = x.firearm.InventoryNumber,
                        InvNbr = x.firearm.InvNbr,
                        NewUsed = x.firearm.NewUsed,
                        UPC = x.firearm.UPC,
                        ItemNmbr = x.firearm.Product.ItemNmbr,
                        Cost = (decimal?)x.inbound.Cost ?? 0,
                        MarketValue = (decimal?)x.inbound.MarketValue ?? 0,
                        Manufacturer = x.firearm.Manufacturer,
                        ManufacturerReference = x.firearm.ManufacturerNbr,
                        Importer = x.firearm.Importer,
                        Model = x.firearm.Model,
                        SerialNumber = x.firearm.SerialNumber,
                        BarrelLength = x.firearm.BarrelLength,
                        GaugeCaliber = x.firearm.GaugeCaliber,
                        TypeOfActionTemp = x.firearm.TypeOfAction,
                        IsRental = x.isRental,
                        Description = x.firearm.Description,
                        Condition = x.firearm.Condition
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The firearms of the active serial items received on the received item, each with the
        /// cost and retail price (as SalesPrice) of its latest active inbound record.
        /// </summary>
        public List<FirearmInventoryModel> GetInboundReceivedFirearmByReceivedItemId(long receivedItemId)
        {
            // Keeps active received serial items of this received item that have a linked firearm,
            // paired with that firearm's latest active inbound by highest InboundFirearmID.
            return DataAccessService.NoTracking<ReceivedSerialItem>()
                .Where(rsi => rsi.ReceivedItemID == receivedItemId && rsi.Active && rsi.FirearmInventory != null)
                .Select(rsi => new
                {
                    firearm = rsi.FirearmInventory,
                    inbound = rsi.FirearmInventory.InboundFirearms.Where(i => i.Active).OrderByDescending(i => i.InboundFirearmID).FirstOrDefault()
                })
                .ToList()
                .Select(x =>
                {
                    // Runs in memory after the first ToList, so the model conversion is not part
                    // of the database query.
                    var model = x.firearm.ConvertToModel();
                    // A firearm with no active inbound leaves Cost and SalesPrice null here,
                    // unlike the zero used by GetFirearmInventoryWithCost.
                    model.Cost = x.inbound?.Cost;
                    model.SalesPrice = x.inbound?.MarketValue;
                    return model;
                })
                .ToList();
        }

        private List<string> GetFirearmTypes(TALLARIOEntities context, BoundBookTypeEnum boundBookType)
        {
            // NFA gives nfa true and keeps NFA-flagged types; NonNFA gives nfa false and keeps the
            // others; Both sets anyType and keeps every active type.
            bool nfa = boundBookType == BoundBookTypeEnum.NFA, anyType = boundBookType == BoundBookTypeEnum.Both;

            return context.FirearmTypes.AsNoTracking().Where(ft => (anyType || ft.NFAind == nfa) && ft.Active).Select(ft => ft.TypeName).ToList();
        }

        /// <summary>
        /// Resolves the FFL from the inherited CompanyId and StoreId, the same way
        /// GetATFUsedGunReportData does.
        /// </summary>
        private FFL getCurrentFFL(TALLARIOEntities context)
        {
            return context.FFLs.GetCurrentFFL(CompanyId, StoreId);
        }

        /// <summary>
        /// Stored uppercase because the outbound query compares them with the trimmed, uppercased
        /// TransactionType; the list becomes an IN clause in SQL.
        /// </summary>
        private readonly List<string> _outboundTransactionTypes = new List<string>
        {
            "SALE",
            "TRADE",
            "XFEROUT",
            "LRELEASE"
        };

    }
}
