/*
 * Finds customers who received more than one qualifying outbound firearm within a business-day
 * window that ends on a generate date, with at least one of them on that date, and records one
 * Form3310 row per such customer. MultipleFirearmsByCustomer is the core query, and
 * CheckForFormsToGenerate, ConvertGroupingTo3310List and Get3310FormsToGenerate use its
 * per-customer groupings to decide whether forms are due and to save them. The window edges come
 * from the closed-day walkers GetBusinessDateOnOrBefore and GetBusinessDateOnOrAfter, which skip
 * the store's active closed days. Get3310Forms works the other way: it finds PDF files already
 * written on disk for a customer's disposition. Company and store scoping comes from the injected
 * settings, and each public method opens its own TALLARIOEntities context unless one is passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using Axis.Shared.Common.Helpers;
using Axis.WPF.Common.Helpers;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.Firearms;
using AxisConstantLibrary;
using TALLARIO.DataLayer;
using FenveNor.Services.Core.Configuration;

namespace AxisBusinessService.Implementation.FirearmServices
{
    /// <summary>
    /// MEF exports this class under IForm3310BusinessService, and composition supplies both
    /// settings objects to the constructor marked ImportingConstructor.
    /// </summary>
    [Export(typeof(IForm3310BusinessService))]
    public class Form3310BusinessService : IForm3310BusinessService
    {
        /// <summary>
        /// Its EmployeeId is stamped as UpdateUserID on every Form3310 this class creates.
        /// </summary>
        private readonly IEmployeeSettings _employeeSettings;
        /// <summary>
        /// CompanyId and StoreId scope the queries and are stamped on the forms that are created.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;

        /// <summary>
        /// The database query compares these entries against the trimmed, upper-cased
        /// TransactionType, so they must stay upper case and unpadded. Only transactions of these
        /// types count as outbound dispositions.
        /// </summary>
        private readonly List<string> _outboundTransactionTypes = new List<string>
        {
            "SALE",
            "TRADE",
            "XFEROUT",
            "LRELEASE"
        };
        
        [ImportingConstructor]
        public Form3310BusinessService(IEmployeeSettings employeeSettings, ICompanyStoreSettings companyStoreSettings)
        {
            _employeeSettings = employeeSettings;
            _companyStoreSettings = companyStoreSettings;
        }

        public bool CheckForFormsToGenerate(FirearmDocumentType documentType, DateTime generateDate)
        {
            // With alwaysGenerate false, only dispositions at or after the last saved form's
            // timestamp make forms due.
            return CheckForFormsToGenerate(documentType, generateDate, false);
        }

        public bool CheckForFormsToGenerate(FirearmDocumentType documentType, DateTime generateDate, bool alwaysGenerate)
        {
            using (var context = new TALLARIOEntities())
            {
                // Document33104 is stored as form number 4. Every other document type is stored as
                // 12.
                var formNumber = documentType == FirearmDocumentType.Document33104 ? 4 : 12;
                // The latest active form with the same number for this company and store, taken by
                // UpdateDateTime. Its timestamp marks the point up to which dispositions have
                // already been covered.
                var lastForm = context.Form3310
                    .Where(x => x.CompanyID == _companyStoreSettings.CompanyId && x.StoreID == _companyStoreSettings.StoreId && x.Active && x.FormNumber == formNumber)
                    .OrderByDescending(form => form.UpdateDateTime).FirstOrDefault();
                var multipleFirearmsPerCustomer = MultipleFirearmsByCustomer(documentType, generateDate, context);
                // When no earlier form exists, or generation is forced, any qualifying customer
                // group means forms are due.
                if (alwaysGenerate || lastForm == null)
                {
                    return multipleFirearmsPerCustomer.Any();
                }

                // Otherwise some firearm in some group must have been disposed at or after the
                // last form's UpdateDateTime. For example, if the last form was saved at 10:00 and
                // every disposition in the groups is at 09:30, the result is false. A null
                // DispositionDate never satisfies the comparison.
                return multipleFirearmsPerCustomer.Any(group => group.Any(outbound => outbound.DispositionDate >= lastForm.UpdateDateTime));
            }
        }

        /// <summary>
        /// Convert the grouping to list of Form3310.
        /// </summary>
        /// <param name="groups">     
        /// group by CustomerId    
        /// </param>
        /// <param name="generateDate"></param>
        /// <param name="formNumber"></param>
        /// <param name="saveToDatabase"></param>
        /// <returns></returns>
        public List<Form3310> ConvertGroupingTo3310List(IEnumerable<IGrouping<int, OutboundFirearm>> groups, DateTime generateDate, short formNumber, bool saveToDatabase)
        {
            // The groups are materialized once, so the same groups feed both the form projection
            // and the E4473Item update loop.
            var lstGroups = groups.ToList();
            // One form is built per customer group. UpdateDateTime is the local clock at
            // conversion, and a later CheckForFormsToGenerate measures new dispositions against
            // it.
            var form3310List = lstGroups.Select(group => new Form3310
            {
                Active = true,
                CompanyID = _companyStoreSettings.CompanyId,
                StoreID = _companyStoreSettings.StoreId,
                UpdateDateTime = DateTime.Now,
                UpdateMachineName = Environment.MachineName,
                UpdateUserID = _employeeSettings.EmployeeId,
                CustomerID = group.Key,
                FormNumber = formNumber,
                GenDate = generateDate
            }).ToList();
            
            // save 3310
            if (saveToDatabase)
            {
                using (var context = new TALLARIOEntities())
                {
                    // update E4473Items form name
                    foreach (var e4473Item in lstGroups.SelectMany(group => group.Where(x => x.E4473 != null).SelectMany(of => of.E4473.E4473Items.Where(e => e.InventoryNumber == of.InventoryNumber))))
                    {
                        // The short form number is narrowed to a byte, and 4 and 12 both fit. Only
                        // items whose InventoryNumber matches the outbound firearm are stamped.
                        // Get3310Forms later looks for these nonzero FormNumber values.
                        e4473Item.FormNumber = (byte)formNumber;
                        // The items were loaded through the eager Include in
                        // MultipleFirearmsByCustomer, by a different context. They must be
                        // attached here and flagged Modified before SaveChanges will write them,
                        // and the Modified state sends every column in the update.
                        context.E4473Items.Attach(e4473Item);
                        context.Entry(e4473Item).State = EntityState.Modified;
                    }

                    context.Form3310.AddRange(form3310List);
                    // The form inserts and the item updates are saved in a single SaveChanges
                    // call.
                    context.SaveChanges();
                }
            }
            
            return form3310List;
        }

        /// <summary>
        /// Unlike ConvertGroupingTo3310List, this method always saves the forms and never stamps
        /// E4473Items.
        /// </summary>
        public List<Form3310> Get3310FormsToGenerate(FirearmDocumentType documentType, DateTime generateDate, short formNumber)
        {
            using (var context = new TALLARIOEntities())
            {
                var multipleFirearms = MultipleFirearmsByCustomer(documentType, generateDate, context);
                var form3310List = multipleFirearms.Select(group => new Form3310
                {
                    Active = true,
                    CompanyID = _companyStoreSettings.CompanyId,
                    StoreID = _companyStoreSettings.StoreId,
                    UpdateDateTime = DateTime.Now,
                    UpdateMachineName = Environment.MachineName,
                    UpdateUserID = _employeeSettings.EmployeeId,
                    CustomerID = group.Key,
                    FormNumber = formNumber,
                    GenDate = generateDate
                }).ToList();
                
                context.Form3310.AddRange(form3310List);
                context.SaveChanges();

                return form3310List.ToList();
            }
        }

        /// <summary>
        /// Get outbound firearms per customer (for 3310).
        /// </summary>
        /// <param name="documentType"></param>
        /// <param name="generateDate"></param>
        /// <param name="customers">     
        /// if null get firearms per customer
        /// else get firearms per customerIds
        /// </param>
        /// <returns></returns>
        public IEnumerable<IGrouping<int, OutboundFirearm>> MultipleFirearmsByCustomer(FirearmDocumentType documentType, DateTime generateDate, List<int?> customers = null)
        {
            using (var context = new TALLARIOEntities())
            {
                // The context can be disposed on return because the inner overload materializes
                // its result with ToList and eager-loads the navigation properties that callers
                // read.
                return MultipleFirearmsByCustomer(documentType, generateDate, context, customers);
            }
        }

        /// <summary>
        /// Find customers with more than one outbound firearm between four business days before the generate date and the end of the generate date,
        /// at least one of them disposed on the generate date.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IGrouping<int, OutboundFirearm>> MultipleFirearmsByCustomer(FirearmDocumentType documentType, DateTime generateDate, TALLARIOEntities context, List<int?> customers = null)
        {
            // With no closed days and a generate date D, this is D-4 at midnight. A closed day
            // inside the span moves it one day earlier.
            var startDate = GetBusinessDateOnOrBefore(context, generateDate);
            // This is the last millisecond of the generate day. Combined with the strict less-than
            // test below, dispositions run from startDate at midnight up to just before that final
            // millisecond.
            var endDate = generateDate.Date.AddDays(1).AddMilliseconds(-1);
            
            // The display name of the document type is matched against AxisDocuments.DocumentName
            // to choose the firearm types.
            var formName = EnumUtilities<FirearmDocumentType>.GetDisplayValue(documentType);
            // This query is deferred, so it is composed into the main query as a subquery and does
            // not run on its own. The type names are upper-cased to match the trimmed, upper-cased
            // TypeOfAction.
            IQueryable<string> firearmTypes = context.FirearmTypes
                .Where(ft => ft.AxisDocuments.Any(ad => ad.DocumentName == formName))
                .Select(ft => ft.TypeName.ToUpper());

            // Document33112 selects firearms by the IsForm331012Firearm flag, and every other type
            // selects them through firearmTypes. A customer must be set and no transfer vendor may
            // be set. The Includes load what ConvertGroupingTo3310List reads after this context is
            // gone.
            var outboundFirearms = context.OutboundFirearms.Include("FirearmInventory")
                    .Include("FirearmTransaction")
                    .Include("E4473")
                    .Include("E4473.E4473Items")
                    .Where(of => 
                        of.StoreID == _companyStoreSettings.StoreId &&
                        of.Active &&
                        ((documentType == FirearmDocumentType.Document33112 && of.FirearmInventory.IsForm331012Firearm) || (documentType != FirearmDocumentType.Document33112 && firearmTypes.Contains(of.FirearmInventory.TypeOfAction.Trim().ToUpper()))) &&
                        _outboundTransactionTypes.Contains(of.FirearmTransaction.TransactionType.Trim().ToUpper()) &&
                        of.FirearmTransaction.CustomerID != null &&
                        of.FirearmTransaction.TransferVendorID == null &&
                        of.DispositionDate >= startDate &&
                        of.DispositionDate < endDate)
                    .OrderBy(outbound => outbound.FirearmTransaction.CustomerID)
                .ToList();

            // This filter runs in memory. A null list keeps all customers, and an empty list
            // removes every firearm.
            if (customers != null)
            {
                outboundFirearms = outboundFirearms.Where(of => of.FirearmTransaction.CustomerID != null && customers.Contains(of.FirearmTransaction.CustomerID)).ToList();
            }
            
            // Example: a customer with dispositions on D-2 and D-1 is dropped because neither
            // falls on D, while one with dispositions on D-3 and D is kept.
            return outboundFirearms
                .Where(x => x.FirearmTransaction.CustomerID != null)
                .GroupBy(ob => ob.FirearmTransaction.CustomerID.Value)
                .Where(group => group.Count() > 1)
                .Where(x => x.Any(y => y.DispositionDate.HasValue && y.DispositionDate.Value.Date == generateDate.Date))
                .ToList();
        }

        /// <summary>
        /// Get business date on or before a date.
        /// Steps back from the generate date until 4 days
        /// that are not store closed days have been counted.
        /// </summary>
        /// <param name="generateDate"></param>
        /// <returns></returns>
        public DateTime GetBusinessDateOnOrBefore(DateTime generateDate)
        {
            using (var context = new TALLARIOEntities())
            {
                return GetBusinessDateOnOrBefore(context, generateDate);
            }
        }

        /// <summary>
        /// Get business date on or before a date.
        /// Steps back from the generate date until 4 days
        /// that are not store closed days have been counted.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="generateDate"></param>
        /// <returns></returns>
        private DateTime GetBusinessDateOnOrBefore(TALLARIOEntities context, DateTime generateDate)
        {
            // The walk works on midnight dates, and closed days are matched by exact equality, so
            // a ClosedDate carrying a time component is never matched.
            var minDate = generateDate.Date;
            var closedDays = context.ClosedDays.Where(cd => cd.StoreID == _companyStoreSettings.StoreId && cd.Active)
                .Select(n => n.ClosedDate).ToList();
            // Trace with no closed days: D, D-1, D-2 and D-3 are counted, the loop steps once more
            // and returns D-4. If D-1 is closed, the result is D-5.
            var businessDays = 1;
            while (businessDays <= 4)
            {
                if (!closedDays.Contains(minDate))
                {
                    businessDays++;
                }
                minDate = minDate.AddDays(-1);
            }
            
            return minDate;
        }
        
        /// <summary>
        /// Get business date on or after a date.
        /// Steps forward from the generate date until 4 days
        /// that are not store closed days have been counted.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="generateDate"></param>
        /// <returns></returns>
        private DateTime GetBusinessDateOnOrAfter(TALLARIOEntities context, DateTime generateDate)
        {
            // This mirrors the backward walk. With no closed days it returns D+4, one day past the
            // fourth counted open day.
            var maxDate = generateDate.Date;
            var closedDays = context.ClosedDays.Where(cd => cd.StoreID == _companyStoreSettings.StoreId && cd.Active)
                .Select(n => n.ClosedDate).ToList();
            var businessDays = 1;
            while (businessDays <= 4)
            {
                if (!closedDays.Contains(maxDate))
                {
                    businessDays++;
                }
                maxDate = maxDate.AddDays(1);
            }
            
            return maxDate;
        }
        
        public IEnumerable<Form3310DialogModel> Get3310Forms(string formType, long e4473Id, int customerId, DateTime? dispositionDate)
        {
            using (var context = new TALLARIOEntities())
            {
                // The base path is resolved even when the method then returns null for a missing
                // date.
                var basePath = GetBasePathForForm3310(formType);

                // A missing date returns null, while a missing address record returns an empty
                // sequence, so callers must handle both.
                if (!dispositionDate.HasValue)
                {
                    return null;
                }

                // This deferred query selects the E4473 IDs for the customer on the same calendar
                // day that have at least one item stamped with a nonzero FormNumber.
                var currentDispositionAddressId = context.E4473.Where(x =>
                    x.CustomerID == customerId && x.DISPOSITIONDATE.Value.Year == dispositionDate.Value.Year && x.DISPOSITIONDATE.Value.Month == dispositionDate.Value.Month && x.DISPOSITIONDATE.Value.Day == dispositionDate.Value.Day && x.E4473Items.Any(y => y.FormNumber != 0)).Select(x => x.E4473ID);
                
                // The most recent outbound firearm comes first, so FirstOrDefault gives the latest
                // address. The query stays deferred and runs against the database again on each
                // pass of the loop below while the context is open.
                var dispositionAddressIds = context.OutboundFirearms.Where(x => currentDispositionAddressId.Contains((long)x.E4473ID)).OrderByDescending(x => x.UpdateDateTime).Select(x => x.DispositionAddressID);
                var currentDispositionAddress = dispositionAddressIds.FirstOrDefault();

                var currentDispositionAddressRecord = context.DispositionAddresses.FirstOrDefault(x => x.DispositionAddressID == currentDispositionAddress);
                if (currentDispositionAddressRecord == null)
                {
                    return Enumerable.Empty<Form3310DialogModel>();
                }

                // The trimmed names become part of the file name being searched for.
                var currentCustomerFirstName = currentDispositionAddressRecord.FirstName.Trim();
                var currentCustomerLastName = currentDispositionAddressRecord.LastName.Trim();

                var startDate = GetBusinessDateOnOrBefore(context, dispositionDate.Value);
                // With no closed days the folders from D-4 through D+4 are checked, which is nine
                // days.
                var endDate = GetBusinessDateOnOrAfter(context, dispositionDate.Value);

                IEnumerable<Form3310DialogModel> formList = Enumerable.Empty<Form3310DialogModel>();
                for (var date = startDate.Date; date <= endDate; date = date.AddDays(1))
                {
                    // Each day's files live in a subfolder named yyyyMMdd under the base path.
                    var generateDate = date.ToString("yyyyMMdd");
                    var dir = new System.IO.DirectoryInfo(basePath + "\\" + generateDate);
                    if (dir.Exists)
                    {
                        foreach (var item in dispositionAddressIds)
                        {
                            // The prefix is always 3310_4, whatever the formType. The resulting
                            // pattern is 3310_4-{yyyyMMdd}-{addressId}_{Last}_{First}.pdf. An
                            // address ID that appears twice produces two matches.
                            var fileName = $"3310_4-{generateDate}-{item}_{currentCustomerLastName}_{currentCustomerFirstName}.pdf";
                            if (System.IO.File.Exists(string.Concat(dir, "\\", fileName)))
                            {
                                // Date holds the disposition date, not the date of the folder
                                // where the file was found.
                                var form = new Form3310DialogModel { Date = dispositionDate, E4473Id = e4473Id, FormFileName = fileName, BasePath = basePath + "\\" + generateDate };

                                formList = formList.Concat(new[] { form });
                            }
                        }
                    }
                }
                return formList;
            }
        }

        private string GetBasePathForForm3310(string formType)
        {
            using (var tallarioEntities = new TALLARIOEntities())
            {
                // Only the exact string "Form33104" picks that subfolder; any other value,
                // including null, picks Form331012.
                var basePathSubFolder = formType == "Form33104" ? BasePathUtils.BasePathSubFolders.Form33104 : BasePathUtils.BasePathSubFolders.Form331012;
                return BasePathUtils.GetOrCreateBasePathSubFolder(tallarioEntities,
                    _companyStoreSettings.CompanyId,
                    _companyStoreSettings.StoreId,
                    basePathSubFolder);
            }
        }
    }
}
