using System;
using System.Collections.Generic;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using Microsoft.Practices.ServiceLocation;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.Interfaces;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    /// <summary>
    /// Helpers the data services use to stamp, audit and look up store records.
    /// </summary>
    public static class HelperFunctions
    {
        /// <summary>
        /// Stamps company, store and the update fields on a new record. Records with standard
        /// fields keep a store already set; other records get whichever of these columns they have.
        /// </summary>
        public static void SetCommonFields(this object entity)
        {
            if (entity is IStandardFields standardFields)
            {
                StandardFieldsExtensions.SetCommonFields(standardFields);
                return;
            }
            if (entity is ICompanyStore companyStore)
            {
                CompanyStoreExtensions.SetCommonFields(companyStore);
            }
            else
            {
                var companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();
                SetIfPresent(entity, "CompanyID", companyStoreSettings.CompanyId);
                SetIfPresent(entity, "StoreID", companyStoreSettings.StoreId);
            }
            UpdateCommonFields(entity);
        }

        /// <summary>
        /// Stamps a record as new (isUpdate false: see SetCommonFields) or as changed (isUpdate
        /// true: the update fields only, its company and store kept); a record whose company was
        /// never set is stamped as new either way.
        /// </summary>
        public static void SetCommonFields(object entity, bool isUpdate)
        {
            if (isUpdate && !(entity is ICompanyStore companyStore && companyStore.CompanyID == 0))
            {
                UpdateCommonFields(entity);
                return;
            }
            SetCommonFields(entity);
        }

        /// <summary>
        /// Stamps the update time, machine and user on a changed record, on whichever of these
        /// columns it has.
        /// </summary>
        public static void UpdateCommonFields(this object entity)
        {
            if (entity is IStandardFields standardFields)
            {
                StandardFieldsExtensions.UpdateCommonFields(standardFields);
                return;
            }
            SetIfPresent(entity, "UpdateDateTime", DateTime.Now);
            SetIfPresent(entity, "UpdateMachineName", Environment.MachineName);
            SetIfPresent(entity, "UpdateUserID", ServiceLocator.Current.GetInstance<IEmployeeSettings>().EmployeeId);
        }

        /// <summary>
        /// Sets the column when the record has it, converted to the column's type (an int user id
        /// into a long column, for example).
        /// </summary>
        private static void SetIfPresent(object entity, string propertyName, object value)
        {
            var property = entity.GetType().GetProperty(propertyName);
            if (property != null && property.CanWrite)
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(entity, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            }
        }

        /// <summary>
        /// Adds an audit row for one column change to the context; it is written by the context's next SaveChanges.
        /// </summary>
        public static void AddAudit(string tableName, string columnName, long recordId, object oldValue, object newValue, bool isFirearmAudit, TALLARIOEntities context)
        {
            var audit = new Audit
            {
                TableName = tableName,
                ColumnName = columnName,
                RecordID = recordId,
                OldValue = oldValue?.ToString(),
                NewValue = newValue?.ToString(),
                IsFirearmAudit = isFirearmAudit,
                Active = true
            };
            audit.SetCommonFields();
            context.Audits.Add(audit);
        }

        /// <summary>
        /// Returns the logical (display) name mapped to a machine's system name for the given
        /// company and store, or null when no active mapping exists.
        /// </summary>
        public static string GetLogicalMachineName(string systemEnvironmentMachineName, int companyId, int storeId)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.PhysicalMachineMappings
                    .Where(x => x.CompanyID == companyId && x.StoreID == storeId && x.Active
                                && x.SystemEnvironmentMachineName == systemEnvironmentMachineName)
                    .Select(x => x.LogicalMachineName)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// The payment terminal device code set on the active mapping of this machine's system
        /// name in the current company and store; 0 when the machine has no mapping or no type.
        /// </summary>
        public static int GetPaymentTerminalType(string systemEnvironmentMachineName)
        {
            var companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();
            using (var context = new TALLARIOEntities())
            {
                return context.PhysicalMachineMappings
                    .Where(x => x.CompanyID == companyStoreSettings.CompanyId && x.StoreID == companyStoreSettings.StoreId
                                && x.Active && x.SystemEnvironmentMachineName == systemEnvironmentMachineName)
                    .Select(x => x.PaymentTerminalType)
                    .FirstOrDefault() ?? 0;
            }
        }

        /// <summary>
        /// The UPC for a new store-made product (membership, range use, class): the first of 1, 2,
        /// 3, ... that no product of this company and store, active or not, carries as its UPC.
        /// </summary>
        public static string GetNextAvailableMembershipProductUPC(TALLARIOEntities context, int companyId, int storeId)
        {
            var usedUpcs = new HashSet<string>(context.Products
                .Where(p => p.CompanyID == companyId && p.StoreID == storeId)
                .Select(p => p.ProductUPC));
            var next = 1;
            while (usedUpcs.Contains(next.ToString()))
            {
                next++;
            }
            return next.ToString();
        }

        /// <summary>
        /// Spreads a kit's charged price over its component rows in proportion to their regular
        /// prices (evenly when these are all 0), to the cent, the last row taking what rounding
        /// leaves, so that the rows add up to the kit's price: a kit of rows at 10.00 and 30.00
        /// charged 20.00 gives 5.00 and 15.00. A row charged less than its regular price carries
        /// the discount reason and, for a membership discount, a discount detail of its share.
        /// </summary>
        public static void CalculateKitDetailPrices(this ICollection<ProductKitDetail> kitDetails, decimal kitRegularPrice,
            decimal kitPriceCharged, string discountReason, int? membershipIncentiveId = null, int? membershipId = null)
        {
            var details = kitDetails.ToList();
            var regularTotal = details.Sum(d => d.RegularPrice);
            var remaining = kitPriceCharged;
            for (var i = 0; i < details.Count; i++)
            {
                var detail = details[i];
                detail.PriceCharged = i == details.Count - 1
                    ? remaining
                    : Math.Round(regularTotal == 0
                        ? kitPriceCharged / details.Count
                        : kitPriceCharged * detail.RegularPrice / regularTotal, 2);
                remaining -= detail.PriceCharged;

                var isDiscounted = kitPriceCharged < kitRegularPrice && detail.PriceCharged < detail.RegularPrice;
                detail.DiscountReason = isDiscounted ? discountReason : string.Empty;
                if (isDiscounted && (membershipIncentiveId.HasValue || membershipId.HasValue))
                {
                    var discountDetail = new DiscountDetail
                    {
                        Amount = detail.RegularPrice - detail.PriceCharged,
                        MembershipID = membershipId,
                        MembershipIncentiveID = membershipIncentiveId
                    };
                    SetCommonFields(discountDetail);
                    detail.DiscountDetail = discountDetail;
                }
            }
        }
    }
}
