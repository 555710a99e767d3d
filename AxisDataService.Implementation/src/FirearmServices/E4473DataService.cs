/*
 * Reads and writes e4473 records and their related items, attachments, NICS e-check logs, audits,
 * layaways, special orders and firearm inventory, mostly scoped to the company and store in the
 * injected settings. Each public method opens its own TALLARIOEntities, runs its query or save,
 * and disposes it, so entities it returns are detached. Edits come back through Attach plus
 * EntityState.Modified (UpdateCurrentE4473, UpdateCurrentE4473Items) or through a fresh load and
 * change (UpdateDisposition, UpdateNics, MarkDealerUpdating). Audit rows are built in memory by
 * CreatE4473Audit and only stored when passed to AddE4473Audit. GetOriginal4473 only finds a row
 * after CreateOriginalE4473 has copied that record.
 */
using FenveNor.Services.Core.Configuration;
using UIRequestProcessorService.Interfaces.DataSync;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisBusinessService.Interfaces.KeyValueServices;

using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;

using AxisBusinessService.Model;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Firearms;


using AxisDataService.Interfaces.FirearmServices;

using Microsoft.Practices.ServiceLocation;

using AxisCommonModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Transactions;

using AxisDataService.Interfaces.DataSync;
using UIModels.Customer;
using UIModels.Firearms.E4473;
using System.ComponentModel.Composition;
using UITranslators.DataSync;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.Interfaces;

namespace AxisDataService.Implementation.FirearmServices
{
    /// <summary>
    /// MEF creates a new instance for each import because the part is NonShared. Each method opens
    /// and disposes its own TALLARIOEntities, so no entity tracking carries over between calls.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IE4473DataService))]
    public class E4473DataService : IE4473DataService

    {
        /// <summary>
        /// Supplies the CompanyId and StoreId that most queries here filter on; records, gun shows,
        /// FFLs and firearms of other stores are never returned by those queries.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        /// <summary>
        /// Used only by GetE4473sIoI to read the stored e4473 storage date lookup.
        /// </summary>
        private readonly IKeyValueBusinessService _keyValueBusinessService;
        /// <summary>
        /// Supplies the Is4473EStorageIOI flag that GetE4473sIoI copies onto every list row it
        /// returns.
        /// </summary>
        private readonly IUserContext _userContext;

        /// <summary>
        /// MEF supplies all three dependencies; the constructor only stores them and does no work,
        /// so a new instance is cheap for each import.
        /// </summary>
        [ImportingConstructor]
        public E4473DataService(

            ICompanyStoreSettings companyStoreSettings,
            IKeyValueBusinessService keyValueBusinessService,
            IUserContext userContext)

        {
            _companyStoreSettings = companyStoreSettings;
            _keyValueBusinessService = keyValueBusinessService;
            _userContext = userContext;
        }

        /// <summary>
        /// Builds the list for the request's date window from two sets taken from one base query:
        /// approved records whose DISPOSITIONDATE falls in the window and denied records whose
        /// DEALERSTARTTIME falls in it. Each set is run as its own database query, and the two are
        /// merged in memory.
        /// </summary>
        public IList<List4473UiModel> GetE4473sIoI(AxisBusinessService.Model.Requests.E4473Request request)
        {
            // storageDate stays null when the lookup list is empty or its first value is not a
            // parseable date; only the first lookup value is ever considered.
            DateTime? storageDate = null;
            var storageDateValue = _keyValueBusinessService.GetKeyValueLookupList(AxisConstantLibrary.KeyValueLookupName.E4473StorageDate).FirstOrDefault();
            DateTime parsedDate;
            if (storageDateValue != null && DateTime.TryParse(storageDateValue, out parsedDate))
            {
                storageDate = parsedDate;
            }

            // Both queries below run against this one context before it is disposed, because each
            // ends in ToList inside the using block.
            using (var axisEntity = new TALLARIOEntities())
            {
                // Read once into a local, so every row in both lists gets the same flag value from
                // the user context.
                var isStorageIoIEnabledUserContext = _userContext.Is4473EStorageIOI;

                //current
                var currentE4473s = from e4473 in axisEntity.E4473
                                    where e4473.StoreID == _companyStoreSettings.StoreId 
                                        && e4473.CompanyID == _companyStoreSettings.CompanyId
                                        && e4473.CurrentE4473Id == null
                                        && (e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.NicsDenied || e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.DealerDenied || e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.NicsApproved || e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.DealerApproved)
                                        && e4473.BUYERSTARTTIME >= storageDate
                                    select e4473;

                // currentE4473s is the shared base: this store and company, CurrentE4473Id null
                // (rows copied by CreateOriginalE4473 carry a non-null CurrentE4473Id and so are
                // left out), one of the four approved or denied dispositions, and BUYERSTARTTIME
                // on or after storageDate. Both the approved and the denied queries build on it.
                // The request window is inclusive at both ends here.
                var currentE4473sDateFilter = from e4473 in currentE4473s
                                              where e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.NicsApproved || e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.DealerApproved
                                              where e4473.DISPOSITIONDATE >= request.StartDateTime && e4473.DISPOSITIONDATE <= request.EndDateTime
                                              select new
                                              {
                                                  // Pairs each record with only its Active
                                                  // attachments, so inactive attachments never reach
                                                  // E4473Attachments in the list model.
                                                  e4473,
                                                  attachments = from e4473Attachments in e4473.E4473Attachment
                                                                where e4473Attachments.Active
                                                                select e4473Attachments
                                              };


                // Serials, Calibers and Logs each hold one entry per E4473Items row, in the same
                // item order. Form33104 is true when any item has FormNumber 4, and Form331012
                // when any has FormNumber 12. ReviewDate falls back to today only when review is
                // complete but no date was stored.
                var currentE4473List = currentE4473sDateFilter.Select(h => new List4473UiModel
                {
                    E4473Id = h.e4473.E4473ID,
                    CustomerId = h.e4473.CustomerID,
                    DealerStartTime = h.e4473.DEALERSTARTTIME,
                    LastName = h.e4473.LASTNAME,
                    Firstname = h.e4473.FIRSTNAME,
                    MiddleName = h.e4473.MIDDLENAME,
                    Suffix = (SuffixNameEnum)h.e4473.Suffix,
                    Birthdate = h.e4473.BIRTHDATE,
                    Disposition = h.e4473.DISPOSITION,
                    DispositionDate = h.e4473.DISPOSITIONDATE,
                    TransactionSerialNumber = h.e4473.XSERIALNUMBER,
                    Serials = h.e4473.E4473Items.Select(x => x.SerialNumber).ToList(),
                    Calibers = h.e4473.E4473Items.Select(x => x.GaCaliber).ToList(),
                    Logs = h.e4473.E4473Items.Select(x => x.FirearmInventory.InvNbr).ToList(),
                    E4473Attachments = h.attachments,
                    IsReviewComplete = h.e4473.IsReviewComplete,
                    IsReviewNeeded = h.e4473.IsReviewNeeded,
                    ReviewDate = h.e4473.IsReviewComplete && h.e4473.ReviewDate == null ? DateTime.Today : h.e4473.ReviewDate, //used for older records populates reviewdate to today
                    Version = h.e4473.Version,
                    IsStorageIOIEnabled = isStorageIoIEnabledUserContext,
                    Form33104 = h.e4473.E4473Items.Any(x => x.FormNumber == 4),
                    Form331012 = h.e4473.E4473Items.Any(x => x.FormNumber == 12)
                }).ToList();

                //pending
                var pendingE4473s = from e4473 in currentE4473s
                                    where e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.NicsDenied || e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.DealerDenied
                                    where e4473.DEALERSTARTTIME >= request.StartDateTime && e4473.DEALERSTARTTIME <= request.EndDateTime
                                    select new
                                    {
                                        // Same pairing as for the approved set: only Active
                                        // attachments are kept alongside each denied record.
                                        e4473,
                                        attachments = from e4473Attachments in e4473.E4473Attachment
                                                      where e4473Attachments.Active
                                                      select e4473Attachments
                                    };




                // Same projection as the approved list, so both lists can be concatenated as one
                // List4473UiModel sequence.
                var pendingE4473List = pendingE4473s.Select(h => new List4473UiModel
                {
                    E4473Id = h.e4473.E4473ID,
                    CustomerId = h.e4473.CustomerID,
                    DealerStartTime = h.e4473.DEALERSTARTTIME,
                    LastName = h.e4473.LASTNAME,
                    Firstname = h.e4473.FIRSTNAME,
                    MiddleName = h.e4473.MIDDLENAME,
                    Suffix = (SuffixNameEnum)h.e4473.Suffix,
                    Birthdate = h.e4473.BIRTHDATE,
                    Disposition = h.e4473.DISPOSITION,
                    DispositionDate = h.e4473.DISPOSITIONDATE,
                    TransactionSerialNumber = h.e4473.XSERIALNUMBER,
                    Serials = h.e4473.E4473Items.Select(x => x.SerialNumber).ToList(),
                    Calibers = h.e4473.E4473Items.Select(x => x.GaCaliber).ToList(),
                    Logs = h.e4473.E4473Items.Select(x => x.FirearmInventory.InvNbr).ToList(),
                    E4473Attachments = h.attachments,
                    IsReviewComplete = h.e4473.IsReviewComplete,
                    IsReviewNeeded = h.e4473.IsReviewNeeded,
                    ReviewDate = h.e4473.IsReviewComplete && h.e4473.ReviewDate == null ? DateTime.Today : h.e4473.ReviewDate, //used for older records populates reviewdate to today
                    Version = h.e4473.Version,
                    IsStorageIOIEnabled = isStorageIoIEnabledUserContext,
                    Form33104 = h.e4473.E4473Items.Any(x => x.FormNumber == 4),
                    Form331012 = h.e4473.E4473Items.Any(x => x.FormNumber == 12)

                }).ToList();



                // Sorting is in memory after both lists are loaded. Newest DispositionDate comes
                // first, and ties (including rows with equal or missing DispositionDate) are
                // broken by newest DealerStartTime.
                return currentE4473List.Concat(pendingE4473List).OrderByDescending(x => x.DispositionDate).ThenByDescending(x => x.DealerStartTime).ToList();

            }


        }

        /// <summary>
        /// Loads every pending disposition model for the store through the private overload, then
        /// picks the match in memory; returns null when the id is not among the DealerCompleted or
        /// NicsPending records.
        /// </summary>
        public E4473DispositionModel GetUpdate4473DispositionModel(long e4473Id)
        {
            using (var axisEntity = new TALLARIOEntities())
            {
                // The private overload has already called ToList, so this FirstOrDefault runs over
                // the loaded list, not the database.
                return GetUpdate4473DispositionModels(axisEntity).FirstOrDefault(x => x.E4473Id == e4473Id);
            }
        }

        /// <summary>
        /// Public entry that owns the context lifetime and hands it to the private overload.
        /// </summary>
        public List<E4473DispositionModel> GetUpdate4473DispositionModels()
        {
            using (var axisEntity = new TALLARIOEntities())
            {
                return GetUpdate4473DispositionModels(axisEntity);
            }
        }

        /// <summary>
        /// Takes the caller's context so both public variants share the same query while each
        /// controls when the context is disposed.
        /// </summary>
        private List<E4473DispositionModel> GetUpdate4473DispositionModels(TALLARIOEntities context)
        {
          
        
            // Base query for this company and store; nothing runs against the database until the
            // projection below calls ToList.
            var e4473s = from e4473 in context.E4473 where e4473.CompanyID == _companyStoreSettings.CompanyId && e4473.StoreID == _companyStoreSettings.StoreId select e4473;
            // Keeps records in DealerCompleted or NicsPending. For each record, lastSubmitted is
            // its NICS e-check log with RequestType Search and Result Success having the latest
            // DateSubmitted, chosen inside the same database query.
            var eCheckRequests = from e4473 in e4473s
                                 where e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.DealerCompleted || e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.NicsPending
                                 let lastSubmitted = (from echecklog in e4473.NicsECheckLogs
                                                      where echecklog.RequestType == (int) NicsECheckRequestTypeEnum.Search && echecklog.Result == (int) NicsECheckResultTypeEnum.Success
                                                      orderby echecklog.DateSubmitted descending
                                                      select echecklog).FirstOrDefault()

                                 select new { e4473, lastSubmitted };

            // ENICSSubmittedDate and ENicsSubmittedBy come from that latest successful search log.
            // DispositionDate is filled from BUYERTIMESTAMP, not DISPOSITIONDATE.
            return eCheckRequests.Select(h =>
                            new E4473DispositionModel
                            {
                                E4473Id = h.e4473.E4473ID,
                                FirstName = h.e4473.FIRSTNAME,
                                LastName = h.e4473.LASTNAME,
                                MiddleName = h.e4473.MIDDLENAME,
                                Suffix = (SuffixNameEnum)h.e4473.Suffix,
                                DateOfBirthString = h.e4473.BIRTHDATE,
                                Disposition = h.e4473.DISPOSITION,
                                DispositionDate = h.e4473.BUYERTIMESTAMP,
                                NICSCode = h.e4473.NICSCODE,
                                SerialNumber = h.e4473.XSERIALNUMBER,
                                FirstResponse = h.e4473.FirstResponse,
                                SecondResponse = h.e4473.SecondResponse,
                                ENICSSubmittedDate = h.lastSubmitted.DateSubmitted,
                                ENicsSubmittedBy = h.lastSubmitted.SubmittedBy,
                                TransmittedDate = h.e4473.TransmittedDate
                            }).ToList();
        }



        /// <summary>
        /// True when any firearm on the record's items has a special order detail, or has an
        /// active, unvoided layaway detail on an active layaway whose payments total more than
        /// zero.
        /// </summary>
        public bool IsOnOpenLayawayOrSpecialOrder(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                // Special order details count whatever their Active or Completed state; only their
                // existence on the item's firearm is tested.
                var specialOrders = context.E4473Items.Where(item => item.E4473ID == e4473Id).SelectMany(item => item.FirearmInventory.SpecialOrderDetails);

                // DefaultIfEmpty(0) lets a layaway with no payments sum to 0 instead of failing,
                // so it is excluded by the > 0 test. For example, a layaway with payments 25 and 0
                // totals 25 and counts, while one with none totals 0 and does not.
                var layaways = from item in context.E4473Items
                               where item.E4473ID == e4473Id && item.FirearmInventory.LayawayDetails.Any()
                               from layawayDetail in item.FirearmInventory.LayawayDetails
                               where layawayDetail.Active && layawayDetail.Voided == null && layawayDetail.Layaway.Active
                                    && layawayDetail.Layaway.LayawayPayments.Select(y => y.PaymentAmount).DefaultIfEmpty(0).Sum() > 0
                               select layawayDetail;

                // Two separate existence queries are sent; the layaway query is skipped when the
                // special order query already finds a row.
                return (specialOrders.Any() || layaways.Any());
            }
        }

        /// <summary>
        /// First throws when no record has model.E4473Id, so the caller must pass an existing id.
        /// </summary>
        public void UpdateDisposition(E4473DispositionModel model, string selectedDisposition)
        {
            using (var context = new TALLARIOEntities())
            {
                // Loads the tracked entity so that only the four assigned columns are marked
                // changed when SaveChanges runs.
                var current4473 = context.E4473.First(e4473 => e4473.E4473ID == model.E4473Id);

                current4473.TransmittedDate = model.TransmittedDate;
                current4473.NICSCODE = model.NICSCode;
                current4473.XSERIALNUMBER = model.SerialNumber;
                // The disposition comes from the argument, not from model.Disposition.
                current4473.DISPOSITION = selectedDisposition;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Writes only NICSCODE, FirstResponse and TransmittedDate; like UpdateDisposition, it
        /// throws when the id does not exist.
        /// </summary>
        public void UpdateNics(E4473DispositionModel model)
        {
            using (var context = new TALLARIOEntities())
            {
                var current4473 = context.E4473.First(e4473 => e4473.E4473ID == model.E4473Id);

                current4473.NICSCODE = model.NICSCode;
                // FirstResponse is stored as a byte, so the model value is cast on assignment.
                current4473.FirstResponse = (byte)model.FirstResponse;
                current4473.TransmittedDate = model.TransmittedDate;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Lists layaway details of one customer whose firearm is not yet on any e4473 item and has
        /// no outbound record that is active, dispositioned, not voided and not returned. There is
        /// no company or store filter here; the customer id alone selects the rows.
        /// </summary>
        public List<LayawayDetailModel> GetFirearmLayawayDetailsForCustomer(long customerId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Starts from the customer by id, so an unknown id yields an empty list rather
                // than an exception.
                var layaways = context.Customers.Where(cust => cust.CustomerID == customerId).SelectMany(cust => cust.Layaways);

                // A layaway qualifies only if it is active, has at least one active payment, and
                // all its payments (active or not) do not sum to zero. For example, payments 50
                // (active) and -50 (inactive) sum to 0 and drop it.
                var result = from la in layaways
                             where la.Active && la.LayawayPayments.Any(p => p.Active) && la.LayawayPayments.Sum(p => p.PaymentAmount) != 0
                             from ld in la.LayawayDetails
                             where ld.Active && ld.Voided == null
                             where ld.FirearmInventory != null && !ld.FirearmInventory.E4473Items.Any() && !ld.FirearmInventory.OutboundFirearms.Any(x => x.Active && x.DispositionDate != null && x.Voided == null && x.Returned == null)
                             select ld;

                // The null checks on FirearmInventory mirror the filter above, which already
                // requires a firearm, so SerialNumber and LogNumber come from the linked firearm.
                return result.Select(ld => new LayawayDetailModel
                {
                    Id = ld.LayawayDetailID,
                    LayawayTitle = ld.Layaway.LayawayTitle,
                    SerialNumber = ld.FirearmInventory == null ? string.Empty : ld.FirearmInventory.SerialNumber,
                    LogNumber = ld.FirearmInventory == null ? default(long?) : ld.FirearmInventory.InvNbr,
                    LayawayDate = ld.Layaway.LayawayTimeStamp
                }).ToList();
            }
        }

        /// <summary>
        /// Special order counterpart of GetFirearmLayawayDetailsForCustomer, with the same firearm
        /// conditions: not on any e4473 item and no active, dispositioned, unvoided, unreturned
        /// outbound record.
        /// </summary>
        public List<SpecialOrderDetailModel> GetFirearmSpecialOrderDetailsForCustomer(long customerId)
        {
            using (var context = new TALLARIOEntities())
            {
                // Orders must be active, not completed and have at least one active payment;
                // unlike layaways, the payment amounts are not summed. Details must themselves be
                // active.
                var specialOrders =
                    context.Customers.Where(cust => cust.CustomerID == customerId)
                        .SelectMany(cust => cust.SpecialOrders)
                        .Where(so => so.Active && !so.Completed && so.SpecialOrderPayments.Any(p => p.Active))
                        .SelectMany(so => so.SpecialOrderDetails)
                        .Where(sod => sod.Active)
                        .Where(sod => sod.FirearmInventory != null && !sod.FirearmInventory.E4473Items.Any() && !sod.FirearmInventory.OutboundFirearms.Any(x => x.Active && x.DispositionDate != null && x.Voided == null && x.Returned == null));

                // CustomerName is "LastName, FirstName" with each part trimmed, for example "  Lee
                // " and "Ana" give "Lee, Ana".
                return specialOrders.Select(sod => new SpecialOrderDetailModel
                {
                    CustomerName = sod.SpecialOrder.Customer.LastName.Trim() + ", " + sod.SpecialOrder.Customer.FirstName.Trim(),
                    Active = sod.Active,
                    CompanyId = sod.CompanyID,
                    Id = sod.SpecialOrderDetailID,
                    IsOrdered = sod.Ordered,
                    IsReceived = sod.Received,
                    ProductID = sod.ProductID,
                    PurchaseOrderDetailID = sod.PurchaseOrderDetailID,
                    SpecialOrderID = sod.SpecialOrderID,
                    StoreId = sod.StoreID,
                    UPC = sod.UPC,
                    SpecialOrderDate = sod.SpecialOrder.SpecialOrderDate,
                    SerialNumber = sod.FirearmInventory == null ? string.Empty : sod.FirearmInventory.SerialNumber,
                    LogNumber = sod.FirearmInventory == null ? default(long?) : sod.FirearmInventory.InvNbr
                }).ToList();
            }
        }

        /// <summary>
        /// Lists this store's active firearms with status "I" that are already on at least one
        /// e4473 item, sorted by buyer last name.
        /// </summary>
        public List<FirearmHoldsModel> GetFirearmHolds()
        {
            using (var context = new TALLARIOEntities())
            {
                // The FirearmHoldsModel projection is translated into SQL, so only the listed
                // columns are read.
                var firearms = from fi in context.FirearmInventories
                               where fi.CompanyID == _companyStoreSettings.CompanyId && fi.StoreID == _companyStoreSettings.StoreId
                               where fi.Status == "I" && fi.Active && fi.E4473Items.Any()
                               select new FirearmHoldsModel
                               {
                                   // FirstName and LastName come from the e4473 of one linked
                                   // item; when a firearm is on several records, only one buyer
                                   // name appears.
                                   InventoryNumber = fi.InventoryNumber,
                                   LogNumber = fi.InvNbr,
                                   Manufacturer = fi.Manufacturer,
                                   Model = fi.Model,
                                   SerialNumber = fi.SerialNumber,
                                   GaugeCaliber = fi.GaugeCaliber,
                                   TypeOfAction = fi.TypeOfAction,
                                   BarrelLength = fi.BarrelLength,
                                   FirstName = fi.E4473Items.FirstOrDefault().E4473.FIRSTNAME,
                                   LastName = fi.E4473Items.FirstOrDefault().E4473.LASTNAME
                               };
                // Ordering and loading happen in one query before the context is disposed.
                return firearms.OrderBy(f => f.LastName).ToList();
            }
        }

        /// <summary>
        /// Removes every e4473 item row linked to each selected hold's firearm, which takes the
        /// firearm out of GetFirearmHolds and makes it eligible again for the layaway and special
        /// order lists above.
        /// </summary>
        public void ClearFirearmHolds(IEnumerable<FirearmHoldsModel> firearmHolds)
        {
            using (var context = new TALLARIOEntities())
            {
                // Unselected holds are ignored; an empty or all-unselected input still calls
                // SaveChanges, which then writes nothing.
                foreach (var firearmHold in firearmHolds.Where(x => x.IsSelected))
                {
                    //fetch E4473items by inventory number
                    var itemsToDelete = from firearms in context.FirearmInventories
                                        where firearms.InventoryNumber == firearmHold.InventoryNumber
                                        from e4473items in firearms.E4473Items
                                        select e4473items;

                    // Matching is by InventoryNumber across all FirearmInventories, without a
                    // company or store filter, and RemoveRange loads the matching rows to mark
                    // them deleted.
                    context.E4473Items.RemoveRange(itemsToDelete);
                }
                // All removals for all selected holds are committed in one SaveChanges call.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Throws when the id does not exist. The customer's addresses and phones are loaded
        /// eagerly so they are available after the context is disposed.
        /// </summary>
        public E4473 Get4473(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                // Include paths are strings, so a renamed navigation property fails only at run
                // time.
                return context.E4473.Include("Customer.CustomerXAddresses.Address").Include("Customer.CustomerXPhones.Phone").First(e4 => e4.E4473ID == e4473Id);
            }
        }

        /// <summary>
        /// Claims a record for dealer editing; the DealerUpdating disposition keeps it in
        /// GetE4473ToProcess.
        /// </summary>
        public void MarkDealerUpdating(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                var e4 = context.E4473.First(e4 => e4.E4473ID == e4473Id);
                // DEALERSTARTTIME records the first time a dealer opened the record and is not
                // overwritten on later calls.
                if (!e4.DEALERSTARTTIME.HasValue) e4.DEALERSTARTTIME = DateTime.Now;
                e4.DEALERTIMESTAMP = DateTime.Now;
                // DEALERTIMESTAMP, by contrast, is refreshed on every call.
                e4.DISPOSITION = AxisConstantLibrary.E4473DispositionStatus.DealerUpdating;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Only active gun shows of this company and store are returned.
        /// </summary>
        public List<TALLARIO.DataLayer.GunShowInfo> GetGunShows()
        {
            using (var context = new TALLARIOEntities())
            {
                return context.GunShowInfoes.Where(gsi => gsi.CompanyID == _companyStoreSettings.CompanyId && gsi.StoreID == _companyStoreSettings.StoreId && gsi.Active).ToList();
            }
        }

        /// <summary>
        /// Returns whether any audit row exists for the record; it returns no audit data.
        /// </summary>
        public bool Get4473Audits(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.E4473Audits.Any(e4 => e4.E4473ID == e4473Id);
            }
        }

        /// <summary>
        /// Finds the snapshot row whose CurrentE4473Id points at the given record, as written by
        /// CreateOriginalE4473; null when none exists. When several match, the choice among them is
        /// not ordered.
        /// </summary>
        public E4473 GetOriginal4473(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.E4473.FirstOrDefault(e4 => e4.CurrentE4473Id == e4473Id);
            }
        }

        /// <summary>
        /// Adds all given audit rows and saves them in one call; an empty sequence saves nothing.
        /// </summary>
        public void AddE4473Audit(IEnumerable<E4473Audit> e4473Audit)
        {
            using (var context = new TALLARIOEntities())
            {
                context.E4473Audits.AddRange(e4473Audit);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Stores a copy of the record and its items as a new row whose CurrentE4473Id is the
        /// source id. An unknown id returns without writing anything.
        /// </summary>
        public void CreateOriginalE4473(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                // FirstOrDefault plus the null check makes a missing record a silent no-op instead
                // of an exception.
                var e4473 = context.E4473.FirstOrDefault(x => x.E4473ID == e4473Id);
                if (e4473 == null)
                {
                    return;
                }
                // Every listed column is copied as is, except that CurrentE4473Id is set to the
                // source's E4473ID. That value links the copy back for GetOriginal4473 and keeps
                // the copy out of GetE4473sIoI's current set.
                var newE4473 = new E4473
                {
                    CompanyID = e4473.CompanyID,
                    StoreID = e4473.StoreID,
                    SESSIONID = e4473.SESSIONID,
                    BUYERSTARTTIME = e4473.BUYERSTARTTIME,
                    BUYERTIMESTAMP = e4473.BUYERTIMESTAMP,
                    FIRSTNAME = e4473.FIRSTNAME,
                    MIDDLENAME = e4473.MIDDLENAME,
                    LASTNAME = e4473.LASTNAME,
                    SOCIAL = e4473.SOCIAL,
                    UPIN = e4473.UPIN,
                    STREETADDRESS = e4473.STREETADDRESS,
                    CITY = e4473.CITY,
                    COUNTY = e4473.COUNTY,
                    STATE = e4473.STATE,
                    ZIPCODE = e4473.ZIPCODE,
                    DUTYSTREETADDRESS = e4473.DUTYSTREETADDRESS,
                    DUTYCITY = e4473.DUTYCITY,
                    DUTYCOUNTY = e4473.DUTYCOUNTY,
                    DUTYSTATE = e4473.DUTYSTATE,
                    DUTYZIPCODE = e4473.DUTYZIPCODE,
                    BIRTHDATE = e4473.BIRTHDATE,
                    BIRTHSTATE = e4473.BIRTHSTATE,
                    BIRTHCITY = e4473.BIRTHCITY,
                    BIRTHCOUNTRY = e4473.BIRTHCOUNTRY,
                    GENDER = e4473.GENDER,
                    HEIGHTFT = e4473.HEIGHTFT,
                    HEIGHTIN = e4473.HEIGHTIN,
                    WEIGHT = e4473.WEIGHT,
                    INDIAN = e4473.INDIAN,
                    LATINO = e4473.LATINO,
                    AFRICAN = e4473.AFRICAN,
                    ASIAN = e4473.ASIAN,
                    HAWAIIAN = e4473.HAWAIIAN,
                    WHITEMAN = e4473.WHITEMAN,
                    TRANSFEREE = e4473.TRANSFEREE,
                    INDICTED = e4473.INDICTED,
                    FELON = e4473.FELON,
                    FUGITIVE = e4473.FUGITIVE,
                    ADDICT = e4473.ADDICT,
                    MENTAL = e4473.MENTAL,
                    DISHONORABLE = e4473.DISHONORABLE,
                    STALKER = e4473.STALKER,
                    DOMESTIC = e4473.DOMESTIC,
                    RENOUNCER = e4473.RENOUNCER,
                    ILLEGALALIEN = e4473.ILLEGALALIEN,
                    NONIMMIGRANTALIEN = e4473.NONIMMIGRANTALIEN,
                    ALIENEXCEPTION = e4473.ALIENEXCEPTION,
                    RESIDENCESTATE = e4473.RESIDENCESTATE,
                    USCITIZEN = e4473.USCITIZEN,
                    OTHERCITIZEN = e4473.OTHERCITIZEN,
                    OTHERCOUNTRY = e4473.OTHERCOUNTRY,
                    ALIENNUMBER = e4473.ALIENNUMBER,
                    DEALERSTARTTIME = e4473.DEALERSTARTTIME,
                    DEALERTIMESTAMP = e4473.DEALERTIMESTAMP,
                    HANDGUN = e4473.HANDGUN,
                    LONGGUN = e4473.LONGGUN,
                    OTHERGUN = e4473.OTHERGUN,
                    GSNAME = e4473.GSNAME,
                    GSSTATE = e4473.GSSTATE,
                    GSCITY = e4473.GSCITY,
                    ISSUEAUTHORITY = e4473.ISSUEAUTHORITY,
                    IDTYPE = e4473.IDTYPE,
                    IDNUMBER = e4473.IDNUMBER,
                    IDEXPIRATION = e4473.IDEXPIRATION,
                    ALTERNATEDOC = e4473.ALTERNATEDOC,
                    A90DOC1TYPE = e4473.A90DOC1TYPE,
                    A90DOC1DATES = e4473.A90DOC1DATES,
                    A90DOC2TYPE = e4473.A90DOC2TYPE,
                    A90DOC2DATES = e4473.A90DOC2DATES,
                    A90DOC3TYPE = e4473.A90DOC3TYPE,
                    A90DOC3DATES = e4473.A90DOC3DATES,
                    NONALIENEXCEPTION = e4473.NONALIENEXCEPTION,
                    NONICSNFA = e4473.NONICSNFA,
                    NONICSPERMIT = e4473.NONICSPERMIT,
                    PERMITSTATE = e4473.PERMITSTATE,
                    PERMITTYPE = e4473.PERMITTYPE,
                    PERMITNUMBER = e4473.PERMITNUMBER,
                    PERMITISSUANCE = e4473.PERMITISSUANCE,
                    PERMITEXPIRATION = e4473.PERMITEXPIRATION,
                    PAWN = e4473.PAWN,
                    FFLNOTE = e4473.FFLNOTE,
                    XSERIALNUMBER = e4473.XSERIALNUMBER,
                    XNAME = e4473.XNAME,
                    XTITLE = e4473.XTITLE,
                    DISPOSITION = e4473.DISPOSITION,
                    DISPOSITIONDATE = e4473.DISPOSITIONDATE,
                    NICSCODE = e4473.NICSCODE,
                    EMAILADDR = e4473.EMAILADDR,
                    PHONENO = e4473.PHONENO,
                    RESERVED1 = e4473.RESERVED1,
                    RESERVED2 = e4473.RESERVED2,
                    CustomerID = e4473.CustomerID,
                    Country = e4473.Country,
                    PrivateTransfer = e4473.PrivateTransfer,
                    Version = e4473.Version,
                    Suffix = e4473.Suffix,
                    CertificationSignature = e4473.CertificationSignature,
                    CertificationDate = e4473.CertificationDate,
                    TransmittedDate = e4473.TransmittedDate,
                    FirstResponse = e4473.FirstResponse,
                    FirstResponseDate = e4473.FirstResponseDate,
                    SecondResponse = e4473.SecondResponse,
                    SecondResponseDate = e4473.SecondResponseDate,
                    Overturned = e4473.Overturned,
                    ThirdResponse = e4473.ThirdResponse,
                    ThirdResponseDate = e4473.ThirdResponseDate,
                    FFLEmployee = e4473.FFLEmployee,
                    SellerSignature = e4473.SellerSignature,
                    NICSExaminerName = e4473.NICSExaminerName,
                    NICSExaminerNumber = e4473.NICSExaminerNumber,
                    RecertificationSignature = e4473.RecertificationSignature,
                    RecertificationDate = e4473.RecertificationDate,
                    IsReviewComplete = e4473.IsReviewComplete,
                    ReviewDate = e4473.ReviewDate,
                    AuditorName = e4473.AuditorName,
                    TradeName = e4473.TradeName,
                    FFLAddress = e4473.FFLAddress,
                    FFLCity = e4473.FFLCity,
                    FFLState = e4473.FFLState,
                    FFLZip = e4473.FFLZip,
                    FFLNumber = e4473.FFLNumber,
                    CurrentE4473Id = e4473.E4473ID
                };
                // Copies are gathered in a list first and then added together with the new header
                // below.
                var e4473items = new List<E4473Items>();
                foreach (var item in context.E4473Items.Where(x => x.E4473ID == e4473Id))
                {
                    // Linking through the E4473 navigation rather than E4473ID lets SaveChanges
                    // fill in the new record's generated id. Only the listed descriptive fields
                    // are copied.
                    e4473items.Add(new E4473Items
                    {
                        E4473 = newE4473,
                        InventoryNumber = item.InventoryNumber,
                        Manufacturer = item.Manufacturer,
                        Importer = item.Importer,
                        Model = item.Model,
                        SerialNumber = item.SerialNumber,
                        ItemType = item.ItemType,
                        GaCaliber = item.GaCaliber,
                        Pawn = item.Pawn
                    });
                }
                // The new record and its items are inserted in one SaveChanges call, so they are
                // written together or not at all.
                context.E4473.Add(newE4473);
                context.E4473Items.AddRange(e4473items);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Writes a detached record back. Marking it Modified sends every scalar column, so the
        /// entity must hold all current values, not just the changed ones.
        /// </summary>
        public void UpdateCurrentE4473(E4473 e4473, bool includeCustomer = false)
        {
            using (var context = new TALLARIOEntities())
            {
                // Attach fails if the record graph holds another entity with the same key as one
                // already attached.
                context.E4473.Attach(e4473);
                context.Entry(e4473).State = EntityState.Modified;

                // When includeCustomer is true, e4473.Customer must be set, because it is attached
                // and fully rewritten the same way.
                if (includeCustomer)
                {
                    context.Customers.Attach(e4473.Customer);
                    context.Entry(e4473.Customer).State = EntityState.Modified;
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Copies name, suffix and, when present, preferred address fields from the record to its
        /// customer, saves, and then sends a customer sync message.
        /// </summary>
        public void UpdateCustomerFrom4473(E4473 e4473)
        {
            using (var context = new TALLARIOEntities())
            {
                // Get the original customer
                var customer = context.Customers.Single(c => c.CompanyID == e4473.CompanyID && c.StoreID == e4473.StoreID && c.CustomerID == e4473.CustomerID);

                //update customer
                customer.FirstName = e4473.FIRSTNAME;
                customer.MiddleName = e4473.MIDDLENAME;
                customer.LastName = e4473.LASTNAME;
                // The stored suffix is parsed into SuffixNameEnum and the customer gets that
                // value's description text, not the raw stored value.
                customer.Suffix = Extensions.EnumParse<SuffixNameEnum>(e4473.Suffix).GetEnumDescription();
                // A customer without a preferred address keeps its address data; only names and
                // suffix change.
                if (customer.PreferredAddress != null)
                {
                    customer.PreferredAddress.Address1 = e4473.STREETADDRESS;
                    customer.PreferredAddress.AddressCity = e4473.CITY;
                    customer.PreferredAddress.AddressState = e4473.STATE;
                    customer.PreferredAddress.AddressZip = e4473.ZIPCODE;
                    customer.PreferredAddress.AddressCounty = e4473.COUNTY;
                }

                // The before and after log lines bracket the save and sync for the same CustomerID
                // and DataSyncKey.
                LogManager.WriteLog(LoggingKey.DataSync, LogSeverityEnum.Informational,
                   GetType().FullName + " - UpdateForm (1) - " + customer.CustomerID + " - DataSyncKey: " + customer.DataSyncKey);

                // SaveChanges runs inside the ambient transaction. If sending the message throws,
                // Complete is never reached and the customer update is rolled back.
                using (var scope = new TransactionScope())
                {
                    // The message is sent only when SaveChanges reports changed rows, so an update
                    // that changes nothing sends no sync message.
                    if (context.SaveChanges() > 0)
                    {
                        var messageProducer = ServiceLocator.Current.GetInstance<ICustomerDataSyncRequestProcessor>();
                        messageProducer.SendCustomerMessage(CustomerMessageTranslator.ToRequestModel(customer));
                    }
                    // Commits the transaction once both the save and the send have succeeded.
                    scope.Complete();
                }

                LogManager.WriteLog(LoggingKey.DataSync, LogSeverityEnum.Informational,
                    GetType().FullName + " - UpdateForm (2) - " + customer.CustomerID + " - DataSyncKey: " + customer.DataSyncKey);

            }
        }

        public FFL GetCurrentFFL()
        {
            using (var context = new TALLARIOEntities())
            {
                // Among this store's active FFL rows, the one with the latest DateActive wins;
                // null when there is none.
                return context.FFLs.Where(n => n.CompanyID == _companyStoreSettings.CompanyId && n.StoreID == _companyStoreSettings.StoreId && n.Active).OrderByDescending(n => n.DateActive).FirstOrDefault();
            }
        }

        /// <summary>
        /// Lists records waiting for dealer processing: CustomerCompleted or DealerUpdating, for
        /// this company and store.
        /// </summary>
        public ObservableCollection<E4473ListModel> GetE4473ToProcess(bool showHistorical)
        {
            // Midnight of the current local day. For example, at 15:30 it gives 00:00 of the same
            // day, so without showHistorical only records with BUYERTIMESTAMP from today onward
            // are listed.
            var time = DateTime.Now.Date;
            using (var context = new TALLARIOEntities())
            {
                // showHistorical is evaluated inside the query: when true, the date test is
                // skipped and all such records are returned.
                var e4473FromDataBase = from e4473 in context.E4473
                                        where (e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.CustomerCompleted ||
                                               e4473.DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.DealerUpdating) &&
                                              e4473.CompanyID == _companyStoreSettings.CompanyId && e4473.StoreID == _companyStoreSettings.StoreId && (showHistorical || e4473.BUYERTIMESTAMP >= time)
                                        select new E4473ListModel()
                                        {
                                            E4473Id = e4473.E4473ID,
                                            BirthDate = e4473.BIRTHDATE,
                                            FirstName = e4473.FIRSTNAME,
                                            LastName = e4473.LASTNAME,
                                            MiddleName = e4473.MIDDLENAME,
                                            Suffix = (SuffixNameEnum)e4473.Suffix,
                                            Disposition = e4473.DISPOSITION,
                                            FirstResponse = e4473.FirstResponse,
                                            SecondResponse = e4473.SecondResponse,
                                            DateSubmitted = e4473.TransmittedDate
                                        };
                return e4473FromDataBase.ToObservableCollection();
            }
        }

        /// <summary>
        /// Makes the record's items match the selected firearm options: it removes unselected ones
        /// and adds newly selected ones. For example, existing A and B with B and C selected
        /// removes A, keeps B and adds C.
        /// </summary>
        public void UpdateE4473Items(E4473 selectedE4473, IList<E4473FirearmModel> firearmOptions)
        {
            using (var context = new TALLARIOEntities())
            {
                // Both lists hold only options with IsSelected set; the second keeps just their
                // inventory numbers for the removal test.
                var selectedItems = firearmOptions.Where(x => x.IsSelected).ToList();
                var selectedInventoryNumbers = selectedItems.Where(option => option.IsSelected).Select(option => option.InventoryNumber).ToList();

                var e4473Items = context.E4473Items.Where(item => item.E4473ID == selectedE4473.E4473ID);

                // remove from e4473Items any firearms that are no longer selected
                foreach (var e4Item in e4473Items)
                {
                    // Items are matched by their own InventoryNumber column, and any item missing
                    // from the selection is marked for deletion.
                    if (!selectedInventoryNumbers.Contains(e4Item.InventoryNumber))
                    {
                        context.E4473Items.Remove(e4Item);
                    }
                }

                // add the newly selected firearms to the e4473Items collection
                foreach (var firearm in selectedItems)
                {
                    // An option already linked to the record is skipped. This test queries the
                    // database, where items removed above still exist until SaveChanges.
                    if (e4473Items.Any(item => item.FirearmInventory.InventoryNumber == firearm.InventoryNumber)) continue;
                    var e4473Item = new E4473Items
                                    {
                                        InventoryNumber = firearm.InventoryNumber,
                                        E4473ID = selectedE4473.E4473ID,
                                        Manufacturer = firearm.Manufacturer,
                                        Model = firearm.Model,
                                        SerialNumber = firearm.SerialNumber,
                                        GaCaliber = firearm.GaugeCaliber,
                                        Importer = firearm.Importer,
                                        ItemType = firearm.TypeOfAction
                                    };
                    // HelperFunctions.SetCommonFields is applied to each new item before it is
                    // added.
                    HelperFunctions.SetCommonFields(e4473Item);

                    context.E4473Items.Add(e4473Item);
                }

                // Removals and additions are committed together in one SaveChanges call.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns editable item models whose Correction fields start equal to the stored values,
        /// so any difference after editing marks a correction.
        /// </summary>
        public List<E4473ItemModel> GetE4473Items(long selectedE4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                var e4473Items = from item in context.E4473Items
                                 where item.E4473ID == selectedE4473Id
                                 select new E4473ItemModel()
                                 {
                                     // Each Correction field is filled from the same column as its
                                     // original field.
                                     Manufacturer = item.Manufacturer,
                                     Importer = item.Importer,
                                     Model = item.Model,
                                     SerialNumber = item.SerialNumber,
                                     TypeOfAction = item.ItemType,
                                     GaugeCaliber = item.GaCaliber,
                                     E4473ItemsId = item.E4473ItemsID,
                                     CorrectionManufacturer = item.Manufacturer,
                                     CorrectionImporter = item.Importer,
                                     CorrectionModel = item.Model,
                                     CorrectionSerialNumber = item.SerialNumber,
                                     CorrectionTypeOfAction = item.ItemType,
                                     CorrectionGaugeCaliber = item.GaCaliber
                                 };
                return e4473Items.ToList();
            }
        }

        /// <summary>
        /// Returns the item entities themselves, detached once the context is disposed;
        /// UpdateCurrentE4473Items can write them back.
        /// </summary>
        public List<E4473Items> Get4473Items(long selectedE4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                var e4473Items = from item in context.E4473Items
                                 where item.E4473ID == selectedE4473Id
                                 select item;

                // Navigation properties such as FirearmInventory are not loaded here and cannot be
                // lazily loaded after the context is gone.
                return e4473Items.ToList();
            }
        }

        /// <summary>
        /// Writes back detached items, for example ones from Get4473Items. Each one is marked
        /// Modified, so all its scalar columns are written and it must hold complete values.
        /// </summary>
        public void UpdateCurrentE4473Items(E4473 selectedE4473, List<E4473Items> e4473Items)
        {
            using (var context = new TALLARIOEntities())
            {
                foreach (var item in e4473Items)
                {
                    // Items are matched by their keys on attach; an item without a stored row
                    // fails when SaveChanges runs.
                    context.E4473Items.Attach(item);
                    context.Entry(item).State = EntityState.Modified;
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Builds an active audit row for one changed column without touching the database; pass it
        /// to AddE4473Audit to store it.
        /// </summary>
        public E4473Audit CreatE4473Audit(long e4473Id, string e4473Field, string oldValue, string newValue, string reason)
        {
            var e4473Audit = new E4473Audit
            {
                E4473ID = e4473Id,
                ColumnName = e4473Field,
                OldValue = oldValue,
                NewValue = newValue,
                Reason = reason,
                Active = true
            };
            // SetCommonFields is applied before the row is returned, so callers get it ready to
            // add.
            e4473Audit.SetCommonFields();

            return e4473Audit;
        }

        /// <summary>
        /// True when any item of the record in this store has ItemType PISTOL or REVOLVER, compared
        /// case-insensitively.
        /// </summary>
        public bool IsHandgun(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                // Exact matches only: a value such as "PISTOL GRIP" does not count here.
                return context.E4473Items.Any(e4 => e4.E4473ID == e4473Id && e4.CompanyID == _companyStoreSettings.CompanyId && e4.StoreID == _companyStoreSettings.StoreId && (e4.ItemType.Equals("PISTOL", StringComparison.OrdinalIgnoreCase) || e4.ItemType.Equals("REVOLVER", StringComparison.OrdinalIgnoreCase)));
            }
        }

        /// <summary>
        /// True when any item's ItemType contains SHOT, RIFLE or COMBINATION in upper case,
        /// excluding exact SHORTBARRELSHOTGUN and SHORTBARRELRIFLE. For example, "Shotgun" counts
        /// and "ShortBarrelShotgun" does not.
        /// </summary>
        public bool IsLonggun(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                // The short-barrel exclusions are exact, case-insensitive matches, so a value that
                // only contains those words still counts as a long gun.
                return context.E4473Items.Any(e4 => e4.E4473ID == e4473Id && e4.CompanyID == _companyStoreSettings.CompanyId && e4.StoreID == _companyStoreSettings.StoreId && ((e4.ItemType.ToUpper().Contains("SHOT") && !e4.ItemType.Equals("SHORTBARRELSHOTGUN", StringComparison.OrdinalIgnoreCase)) || (e4.ItemType.ToUpper().Contains("RIFLE") && !e4.ItemType.Equals("SHORTBARRELRIFLE", StringComparison.OrdinalIgnoreCase)) || (e4.ItemType.ToUpper().Contains("COMBINATION"))));
            }
        }

        /// <summary>
        /// True when any item is neither a handgun by IsHandgun's rule nor a long gun by
        /// IsLonggun's rule; for example, "ShortBarrelRifle" or "Receiver" counts.
        /// </summary>
        public bool IsOtherGun(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                // Each clause negates one IsHandgun or IsLonggun test, so an item type falls into
                // exactly one of the three checks when its ItemType is not null.
                return context.E4473Items.Any(e4 => e4.E4473ID == e4473Id && e4.CompanyID == _companyStoreSettings.CompanyId && e4.StoreID == _companyStoreSettings.StoreId && !e4.ItemType.Equals("PISTOL", StringComparison.OrdinalIgnoreCase)
                                                                                                                                  && !e4.ItemType.Equals("REVOLVER", StringComparison.OrdinalIgnoreCase)
                                                                                                                                  && (!e4.ItemType.ToUpper().Contains("RIFLE") || e4.ItemType.Equals("SHORTBARRELRIFLE", StringComparison.OrdinalIgnoreCase))
                                                                                                                                  &&
                                                                                                                                  (!e4.ItemType.ToUpper().Contains("SHOT") || e4.ItemType.Equals("SHORTBARRELSHOTGUN", StringComparison.OrdinalIgnoreCase))
                                                                                                                                  &&
                                                                                                                                  (!e4.ItemType.ToUpper().Contains("COMBINATION")));
            }
        }
    }
}
